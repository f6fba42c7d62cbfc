/*
 * Handles mode selection among three modes. The choice is saved as "Mode" in PlayerPrefs, and the
 * matching highlight, title and extra-item offer are shown. The class also drives Heyzap rewarded
 * ads. Update shows the offer block while a "PreDash" ad is ready and no extra has been claimed.
 * Once Main registers the display listener ps, a completed ad grants the extra for the current
 * mode or adds 250 menu coins.
 */
using UnityEngine;
using Heyzap;

public class Modes : MonoBehaviour
{
	public GameObject trans1;
	public GameObject trans2;
	public GameObject trans3;
	
	public GameObject ClassicText;
	public GameObject TAText;
	public GameObject SurvivalText;
	
	public int Mode;
	
	public AudioClip ClipButton ;
	public AudioClip ClipDeposit ;
	public AudioSource AudioButton ;
	public AudioSource AudioDeposit ;
	public GameObject ExtraBlock ;
	public bool showExtraBlock ;
	
	
	public GameObject ExtraBoost ;
	public GameObject ExtraFP ;
	public GameObject ExtraArmor ;
	
	public int hasExtraBoost ;
	public int hasExtraFP ;
	public int hasExtraArmor ;
	
	public GameObject ExtraAvalBlock ;
	public GameObject BoostAval ;
	public GameObject ArmorAval ;
	public GameObject FPAval ;
	
	public virtual void Awake(){
	
		AudioButton = AddAudio(ClipButton,false,false, 1);
		AudioDeposit = AddAudio(ClipDeposit,false,false, 1);
		
		
		
	}
	public virtual void Start(){
		
		// The ad SDK is started here, before Update begins asking whether ads are available.
		HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS); 



 
		// The offer stays visible until an extra is granted in this session.
		showExtraBlock = true;
		
		Mode = PlayerPrefs.GetInt("Mode");
		
		ExtraAvalBlock.SetActive(false);
		
		
		
		// An unset Mode reads as 0 and is treated as mode 1. These calls also play the button
		// sound and save the mode.
		if (Mode == 1 || Mode == 0){
			onClassic();
		}
		if (Mode == 2){
			onTA();
		}
		if (Mode == 3){
			onSurvival();
		}
	}
	
	
	
	public virtual void Update(){
		
		
		// The check runs every frame, so the block appears as soon as an ad becomes available.
		if (HZIncentivizedAd.IsAvailable("PreDash") && showExtraBlock){
			ExtraBlock.SetActive(true);
		}else{
			ExtraBlock.SetActive(false);
		}
		
		
		
	}
	
	/// <summary>
	/// Each mode handler activates exactly one highlight, one text and one extra-item object. Mode
	/// 1 shows the boost, mode 2 shows FP and mode 3 shows armor.
	/// </summary>
	public virtual void  onClassic  (){
		AudioButton.Play();
		Mode = 1;
		PlayerPrefs.SetInt("Mode",Mode);
		PlayerPrefs.Save();
		trans1.SetActive(true);
		trans2.SetActive(false);
		trans3.SetActive(false);
		
		ClassicText.SetActive(true);
		TAText.SetActive(false);
		SurvivalText.SetActive(false);
		
		ExtraBoost.SetActive(true);
		ExtraFP.SetActive(false);
		ExtraArmor.SetActive(false);

		
	}
	
	public virtual void  onTA  (){
		AudioButton.Play();
		Mode = 2;
		PlayerPrefs.SetInt("Mode",Mode);
		PlayerPrefs.Save();
		trans1.SetActive(false);
		trans2.SetActive(true);
		trans3.SetActive(false);
		
		ClassicText.SetActive(false);
		TAText.SetActive(true);
		SurvivalText.SetActive(false);
		
		ExtraBoost.SetActive(false);
		ExtraFP.SetActive(true);
		ExtraArmor.SetActive(false);
	}
	
	public virtual void  onSurvival  (){
		AudioButton.Play();
		Mode = 3;
		PlayerPrefs.SetInt("Mode",Mode);
		PlayerPrefs.Save();
		trans1.SetActive(false);
		trans2.SetActive(false);
		trans3.SetActive(true);
		
		ClassicText.SetActive(false);
		TAText.SetActive(false);
		SurvivalText.SetActive(true);
		
		ExtraBoost.SetActive(false);
		ExtraFP.SetActive(false);
		ExtraArmor.SetActive(true);
		
	}
	
	public virtual AudioSource AddAudio  (AudioClip clip ,bool  loop ,bool  playAwake ,float  vol ){
		AudioSource newAudio = (AudioSource) gameObject.AddComponent(typeof(AudioSource));
		newAudio.clip = clip;
		newAudio.loop = loop;
		newAudio.playOnAwake = playAwake;
		newAudio.volume = vol;
		return newAudio;
		
	}
	
	public virtual void  ShowAd  (){
		if (HZIncentivizedAd.IsAvailable("PreDash")){
			HZIncentivizedShowOptions options = new HZIncentivizedShowOptions();
			options.Tag = "PreDash";
			HZIncentivizedAd.ShowWithOptions(options);
		}
		// Fetch runs whether or not an ad was shown, so another ad is requested for the tag either
		// way.
		HZIncentivizedAd.Fetch("PreDash");
		
	}
	
	public virtual void  ShowAdMenu  (){
		if (HZIncentivizedAd.IsAvailable("MenuCoins")){
			HZIncentivizedShowOptions options = new HZIncentivizedShowOptions();
			options.Tag = "MenuCoins";
			HZIncentivizedAd.ShowWithOptions(options);
		}
		HZIncentivizedAd.Fetch("MenuCoins");
		
		
		
	}
	
	public virtual void  GetExtraBoost  (){
		AudioDeposit.Play();
		// Saving the flag and clearing showExtraBlock hides the offer for the rest of the session.
		// The available block then shows only the boost icon.
		hasExtraBoost = 1;
		PlayerPrefs.SetInt("hasExtraBoost",hasExtraBoost);
		PlayerPrefs.Save();
		showExtraBlock = false;
		ExtraAvalBlock.SetActive(true);
		BoostAval.SetActive(true);
		ArmorAval.SetActive(false);
		FPAval.SetActive(false);
	
	}
	
	public virtual void  GetExtraArmor  (){
		AudioDeposit.Play();
		hasExtraArmor = 1;
		PlayerPrefs.SetInt("hasExtraArmor",hasExtraArmor);
		PlayerPrefs.Save();
		showExtraBlock = false;
		ExtraAvalBlock.SetActive(true);
		BoostAval.SetActive(false);
		ArmorAval.SetActive(true);
		FPAval.SetActive(false);

	}
	
	public virtual void  GetExtraFP  (){
		AudioDeposit.Play();
		hasExtraFP = 1;
		PlayerPrefs.SetInt("hasExtraFP",hasExtraFP);
		PlayerPrefs.Save();
		showExtraBlock = false;
		ExtraAvalBlock.SetActive(true);
		BoostAval.SetActive(false);
		ArmorAval.SetActive(false);
		FPAval.SetActive(true);

	}
	
	public virtual void Main  (){
		
		
		// ps receives no ad callbacks until this line registers it, and no other method in this
		// class sets the listener.
		HZIncentivizedAd.SetDisplayListener(ps);
	}
	
	private void ps (string adState, string adTag){
		
		// The reward follows Mode: a boost for 1, FP for 2 and armor for 3.
		if (adState == "incentivized_result_complete" && adTag == "PreDash"){
			
			if (Mode == 1){
				GetExtraBoost();
			}
			
			if (Mode == 2){
				GetExtraFP();
			}
			
			if (Mode == 3){
				GetExtraArmor();
			}
			
		}
		
		if (adState == "incentivized_result_complete" && adTag == "MenuCoins"){
			// MenuScore is a static field on Menu1. The new total is written to "TotalScore" so it
			// persists.
			Menu1.MenuScore += 250;
			PlayerPrefs.SetInt("TotalScore",Menu1.MenuScore);
			PlayerPrefs.Save();
			AudioDeposit.Play();
		}
		
	} 

}
