/*
 * Runs the upgrade shop screen for character 4, which has five tracks: wings, armor, jet, power
 * and fire power. Their levels are static, loaded from PlayerPrefs in Start and written back by
 * onBuy. Each frame, Update picks the panel from Menu2.Scroll and calls that track's next-level
 * onX method, which stages Price, Code, reqLevel and a preview stat. Update then redraws the
 * current and preview bars, the sprites, the texts and the buy button state. Awake must run before
 * any handler, because the handlers play the AudioSources that Awake creates.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Upgrade4 : MonoBehaviour {
	
	/// <summary>
	/// Panel roots, one per track; Update activates only the one whose index matches Menu2.Scroll
	/// (0 wings, 1 armor, 2 jet, 3 power, 4 fire power).
	/// </summary>
	public GameObject Wings4; public GameObject Armor4;
	public GameObject Jet4; public GameObject Power4;
	public GameObject FirePower4;
	/// <summary>
	/// Per-character objects; while character is 4, Update keeps only the fourth of each set
	/// active.
	/// </summary>
	public GameObject OneUp; public GameObject TwoUp;
	public GameObject ThreeUp; public GameObject FourUp;
	public GameObject FiveUp; public GameObject SixUp;
	
	public GameObject icon1; public GameObject icon2;
	public GameObject icon3; public GameObject icon4;
	public GameObject icon5; public GameObject icon6;
	public GameObject icon11; public GameObject icon22;
	public GameObject icon33; public GameObject icon44;
	public GameObject icon55; public GameObject icon66;
	
	
	/// <summary>
	/// Owned level per track, shared by every instance; wings, armor, jet and power map levels 0 to
	/// 3 in Update, fire power 0 to 4. dnLevel is compared with reqLevel to decide unlocked.
	/// </summary>
	public static  int currentWings4; public static int currentArmor4;
	public static int currentJet4; public static int currentPower4;
	public static int currentFP4; public static int dnLevel;
	
	
	
	
	
	
	/// <summary>
	/// Each stat uses four fields: X is the owned level's fill fraction, X0 its raw value, X1 the
	/// preview fill fraction and X10 the raw preview value staged by the onX methods, where 0 means
	/// no preview.
	/// </summary>
	public float speedStat;          public Text speedStatUI;
	public static float speedStat0;
	public float speedStat1;
	public float speedStat10;
	
	
	public float powerStat;			 public Text powerStatUI;
	public static float powerStat0;
	public float powerStat1;
	public float powerStat10;	
	
	
	public float healthStat;		 public Text healthStatUI;
	public static float healthStat0;
	public float healthStat1;
	public float healthStat10;	
	
	
	public float boostStat;		     public Text boostStatUI;
	public static float boostStat0;
	public float boostStat1;
	public float boostStat10;	
	
	
	public float fpStat;		     public Text fpStatUI;
	public static float fpStat0;
	public float fpStat1;
	public float fpStat10;
	
	
	
	
	/// <summary>
	/// Preview fraction minus owned fraction; its sign decides whether bar row 1 or bar row 2 shows
	/// the preview.
	/// </summary>
	public float speedAdd;           public Text speedAddUI;

	public float powerAdd;           public Text powerAddUI;

	public float healthAdd;          public Text healthAddUI;

	public float boostAdd;           public Text boostAddUI;
	
	public float fpAdd; public Text fpAddUI;
	
	
	
	/// <summary>
	/// Recomputed every Update from Menu1.MenuScore against Price; onBuy does nothing while it is
	/// false.
	/// </summary>
	public bool GotMoney;
	public int Price; public Text PriceUI;
	/// <summary>
	/// Code holds 4, a track digit (1 wings, 2 armor, 3 jet, 4 power, 5 fire power) and a target
	/// level, so 432 means jet level 2; onBuy dispatches on it and then resets it to 0.
	/// </summary>
	public int Code; public int character;
	/// <summary>
	/// Clamped to 0..4 in every Update.
	/// </summary>
	public float ScrollPlus;
	/// <summary>
	/// Minimum dnLevel for the staged purchase; Update turns this into unlocked.
	/// </summary>
	public int reqLevel;
	
	/// <summary>
	/// Row without a suffix shows the owned level, row 1 shows a preview that is not lower, row 2
	/// shows a preview that is lower; Update fills one preview row and zeroes the other.
	/// </summary>
	public Image speedBar; public Image powerBar; public Image healthBar; public Image boostBar; public Image fpBar;
	public Image speedBar1; public Image powerBar1; public Image healthBar1; public Image boostBar1; public Image fpBar1;
	public Image speedBar2; public Image powerBar2; public Image healthBar2; public Image boostBar2; public Image fpBar2;
	
	/// <summary>
	/// In each pair, the first image shows the owned level's sprite and the second shows the next
	/// level's; at max level both show the top sprite.
	/// </summary>
	public Image wingsImage; public Image wingsImage2;
	public Sprite wings0; public Sprite wings1; public Sprite wings2; public Sprite wings3;
	public Image armorImage; public Image armorImage2;
	public Sprite armor0; public Sprite armor1; public Sprite armor2; public Sprite armor3;
	public Image powerImage; public Image powerImage2;
	public Sprite power0; public Sprite power1; public Sprite power2; public Sprite power3;
	public Image jetImage; public Image jetImage2;
	public Sprite jet0; public Sprite jet1; public Sprite jet2; public Sprite jet3;
	public Image fpImage; public Image fpImage2;
	public Sprite fp0; public Sprite fp1; public Sprite fp2; public Sprite fp3; public Sprite fp4;
	
	
	
	/// <summary>
	/// Affordable and unaffordable indicators, toggled together with the buy button in Update.
	/// </summary>
	public GameObject buyGreen; public GameObject buyRed;
	
	
	
	public bool unlocked;
	
	/// <summary>
	/// Owned level of the panel on display, copied from the matching static in Update and used for
	/// the level texts.
	/// </summary>
	public int currentX4; public Text currentX4UI;
	
	public GameObject levelNeeded;
	public Text levelNeededUI;

	public GameObject buyButton;
	
	/// <summary>
	/// Set by the active panel branch in Update; it hides the buy button and switches the label to
	/// the max text.
	/// </summary>
	public bool maxLevelReached;
	public GameObject UpgradeToLevel;
	public Text UpgradeToLevelUI;
	
	/// <summary>
	/// Upgrade icons and stat selectors; the armor, jet, power and fire power branches each
	/// activate exactly one of them.
	/// </summary>
	public GameObject UpgradeIconArmor; public GameObject UpgradeIconPower;
	public GameObject UpgradeIconJet; public GameObject UpgradeIconFp;
	
	public GameObject HealthS;
	public GameObject PowerS; public GameObject BoostS;
	public GameObject FPS; 
	
	//Audio
	public AudioClip ClipArmorUp;
	public AudioClip ClipPowerUp;
	public AudioClip ClipJetUp;
	public AudioClip ClipFPUp;
	public AudioClip ClipClick;
	
	/// <summary>
	/// Created at runtime by Awake through AddAudio, so values assigned in the Inspector are
	/// replaced.
	/// </summary>
	public AudioSource AudioArmorUp;
	public AudioSource AudioPowerUp;
	public AudioSource AudioJetUp;
	public AudioSource AudioFPUp;
	public AudioSource AudioClick;
	
	
	
	/// <summary>
	/// Adds five AudioSources, none looping or playing on awake, at full volume.
	/// </summary>
	public void Awake()
	{	
		AudioArmorUp = AddAudio(ClipArmorUp,false,false,1.0f);
		AudioPowerUp = AddAudio(ClipPowerUp,false,false,1.0f);
		AudioJetUp = AddAudio(ClipJetUp,false,false,1.0f);
		 AudioFPUp = AddAudio(ClipFPUp,false,false,1.0f);
		 AudioClick = AddAudio(ClipClick,false,false,1.0f);
	}
	
	
	/// <summary>
	/// PlayerPrefs.GetInt returns 0 for a missing key, so a fresh save starts every track and
	/// dnLevel at 0.
	/// </summary>
	public void Start () {
		
			dnLevel =         PlayerPrefs.GetInt	("dnLevel");
			currentWings4 =    PlayerPrefs.GetInt	("currentWings4");
			currentPower4 =    PlayerPrefs.GetInt	("currentPower4");
			currentArmor4 =    PlayerPrefs.GetInt	("currentArmor4");
			currentJet4 =  PlayerPrefs.GetInt	("currentJet4");	
			currentFP4 =   PlayerPrefs.GetInt	("currentFP4");
	}
	
	
	
	/// <summary>
	/// Applies the purchase that Code describes; with no matching Code, only the preview clearing
	/// at the end runs.
	/// </summary>
	public void onBuy(){
	
		// The lock is not checked here; Update hides buyButton while unlocked is false.
		if (GotMoney){
		
			// Each branch sets the level, saves it, deducts Price and clears Code, so a second
			// call without a new Code matches no branch.
			if (Code == 410) {
				
				
				currentWings4 = 0;
				PlayerPrefs.SetInt("currentWings4" , currentWings4);
				PlayerPrefs.Save();
				
				Menu1.MenuScore -= Price;
				
				Code = 0;
			}
			if (Code == 411) {
					
				
				currentWings4 = 1;
				PlayerPrefs.SetInt("currentWings4" , currentWings4);
				PlayerPrefs.Save();
				
				// Example: with a score of 2500 and Price 2, the score becomes 2498 and is stored
				// under "TotalScore".
				Menu1.MenuScore -= Price;
				PlayerPrefs.SetInt	("TotalScore",Menu1.MenuScore);
				PlayerPrefs.Save();
				Code = 0;
			}
			if (Code == 412) {
				
				
				currentWings4 = 2;
				PlayerPrefs.SetInt("currentWings4" , currentWings4);
				PlayerPrefs.Save();
				
				Menu1.MenuScore -= Price;
				
				PlayerPrefs.SetInt	("TotalScore",Menu1.MenuScore);
				
				
				PlayerPrefs.Save();
				Code = 0;
			}
			if (Code == 413) {
				
				
				currentWings4 = 3;
				PlayerPrefs.SetInt("currentWings4" , currentWings4);
				PlayerPrefs.Save();
				
				Menu1.MenuScore -= Price;
				
				PlayerPrefs.SetInt	("TotalScore",Menu1.MenuScore);
				
				
				PlayerPrefs.Save();
				Code = 0;
			}
		
			
		
		
		
		
		
		
		
			// Armor purchases play their sound first, then persist the level and the new score in
			// two saves.
			if (Code == 420) {
					
				AudioArmorUp.Play();
				
				currentArmor4 = 0;
				PlayerPrefs.SetInt("currentArmor4" , currentArmor4);
				PlayerPrefs.Save();
				
				Menu1.MenuScore -= Price;
				
				PlayerPrefs.SetInt	("TotalScore",Menu1.MenuScore);
				
				
				PlayerPrefs.Save();
				Code = 0;
			}
			if (Code == 421) {
					
				AudioArmorUp.Play();
				
				currentArmor4 = 1;
				PlayerPrefs.SetInt("currentArmor4" , currentArmor4);
				PlayerPrefs.Save();
				
				Menu1.MenuScore -= Price;
				
				PlayerPrefs.SetInt	("TotalScore",Menu1.MenuScore);
				
				
				PlayerPrefs.Save();
				Code = 0;
			}
			if (Code == 422) {
					
				AudioArmorUp.Play();
				
				currentArmor4 = 2;
				PlayerPrefs.SetInt("currentArmor4" , currentArmor4);
				PlayerPrefs.Save();
				
				Menu1.MenuScore -= Price;
				
				PlayerPrefs.SetInt	("TotalScore",Menu1.MenuScore);
				
				
				PlayerPrefs.Save();
				Code = 0;
			}
			if (Code == 423) {
					
				AudioArmorUp.Play();
				
				currentArmor4 = 3;
				PlayerPrefs.SetInt("currentArmor4" , currentArmor4);
				PlayerPrefs.Save();
				
				Menu1.MenuScore -= Price;
				
				PlayerPrefs.SetInt	("TotalScore",Menu1.MenuScore);
				
				
				PlayerPrefs.Save();
				Code = 0;
			}
		
			
			
			
			
			
			
			// Jet branches follow the same sequence with the jet sound and key.
			if (Code == 430) {
					
				AudioJetUp.Play();
				
				currentJet4 = 0;
				PlayerPrefs.SetInt("currentJet4" , currentJet4);
				PlayerPrefs.Save();
				
				Menu1.MenuScore -= Price;
				
				PlayerPrefs.SetInt	("TotalScore",Menu1.MenuScore);
				
				
				PlayerPrefs.Save();
				Code = 0;
			}
			if (Code == 431) {
					
				AudioJetUp.Play();
				
				currentJet4 = 1;
				PlayerPrefs.SetInt("currentJet4" , currentJet4);
				PlayerPrefs.Save();
				
				Menu1.MenuScore -= Price;
				
				PlayerPrefs.SetInt	("TotalScore",Menu1.MenuScore);
				
				
				PlayerPrefs.Save();
				Code = 0;
			}
			if (Code == 432) {
					
				AudioJetUp.Play();
				
				currentJet4 = 2;
				PlayerPrefs.SetInt("currentJet4" , currentJet4);
				PlayerPrefs.Save();
				
				Menu1.MenuScore -= Price;
				
				PlayerPrefs.SetInt	("TotalScore",Menu1.MenuScore);
				
				
				PlayerPrefs.Save();
				Code = 0;
			}
			if (Code == 433) {
					
				AudioJetUp.Play();
				
				currentJet4 = 3;
				PlayerPrefs.SetInt("currentJet4" , currentJet4);
				PlayerPrefs.Save();
				
				Menu1.MenuScore -= Price;
				
				PlayerPrefs.SetInt	("TotalScore",Menu1.MenuScore);
				
				
				PlayerPrefs.Save();
				Code = 0;
			}
			
			
			
			
			
			
			
			
			// Power branches follow the same sequence with the power sound and key.
			if (Code == 440) {
					
				AudioPowerUp.Play();
				
				currentPower4 = 0;
				PlayerPrefs.SetInt("currentPower4" , currentPower4);
				PlayerPrefs.Save();
				
				Menu1.MenuScore -= Price;
				
				PlayerPrefs.SetInt	("TotalScore",Menu1.MenuScore);
				
				
				PlayerPrefs.Save();
				Code = 0;
			}
			if (Code == 441) {
					
				AudioPowerUp.Play();
				
				currentPower4 = 1;
				PlayerPrefs.SetInt("currentPower4" , currentPower4);
				PlayerPrefs.Save();
				
				Menu1.MenuScore -= Price;
				
				PlayerPrefs.SetInt	("TotalScore",Menu1.MenuScore);
				
				
				PlayerPrefs.Save();
				Code = 0;
			}
			if (Code == 442) {
					
				AudioPowerUp.Play();
				
				currentPower4 = 2;
				PlayerPrefs.SetInt("currentPower4" , currentPower4);
				PlayerPrefs.Save();
				
				Menu1.MenuScore -= Price;
				
				PlayerPrefs.SetInt	("TotalScore",Menu1.MenuScore);
				
				
				PlayerPrefs.Save();
				Code = 0;
			}
			if (Code == 443) {
					
				AudioPowerUp.Play();
				
				currentPower4 = 3;
				PlayerPrefs.SetInt("currentPower4" , currentPower4);
				PlayerPrefs.Save();
				
				Menu1.MenuScore -= Price;
				
				PlayerPrefs.SetInt	("TotalScore",Menu1.MenuScore);
				
				
				PlayerPrefs.Save();
				Code = 0;
			}
			
			
			
			
			
			
			
			// Fire power has one more branch than the other tracks because its levels run to 4.
			if (Code == 450) {
					
				AudioFPUp.Play();
				
				currentFP4 = 0;
				PlayerPrefs.SetInt("currentFP4" , currentFP4);
				PlayerPrefs.Save();
				
				Menu1.MenuScore -= Price;
				
				PlayerPrefs.SetInt	("TotalScore",Menu1.MenuScore);
				
				
				PlayerPrefs.Save();
				Code = 0;
			}
			if (Code == 451) {
					
				AudioFPUp.Play();
				
				currentFP4 = 1;
				PlayerPrefs.SetInt("currentFP4" , currentFP4);
				PlayerPrefs.Save();
				
				Menu1.MenuScore -= Price;
				
				PlayerPrefs.SetInt	("TotalScore",Menu1.MenuScore);
				
				
				PlayerPrefs.Save();
				Code = 0;
			}
			if (Code == 452) {
					
				AudioFPUp.Play();
				
				currentFP4 = 2;
				PlayerPrefs.SetInt("currentFP4" , currentFP4);
				PlayerPrefs.Save();
				
				Menu1.MenuScore -= Price;
				
				PlayerPrefs.SetInt	("TotalScore",Menu1.MenuScore);
				
				
				PlayerPrefs.Save();
				Code = 0;
			}
			if (Code == 453) {
					
				AudioFPUp.Play();
				
				currentFP4 = 3;
				PlayerPrefs.SetInt("currentFP4" , currentFP4);
				PlayerPrefs.Save();
				
				Menu1.MenuScore -= Price;
				
				PlayerPrefs.SetInt	("TotalScore",Menu1.MenuScore);
				
				
				PlayerPrefs.Save();
				Code = 0;
			}
			if (Code == 454) {
					
				AudioFPUp.Play();
				
				currentFP4 = 4;
				PlayerPrefs.SetInt("currentFP4" , currentFP4);
				PlayerPrefs.Save();
				
				Menu1.MenuScore -= Price;
				
				PlayerPrefs.SetInt	("TotalScore",Menu1.MenuScore);
				
				
				PlayerPrefs.Save();
				Code = 0;
			}
			
			// Clears the previews after a funded attempt; the next Update restages the step after
			// the new level, so the bars move ahead right away.
			speedStat10 = 0;
			powerStat10 = 0;
			healthStat10 = 0;
			boostStat10 = 0;
			fpStat10 = 0;
		}
	
	}

	
	/// <summary>
	/// Level-0 stagers have price 0 and requirement 0; Update only calls the stagers for levels 1
	/// and above.
	/// </summary>
	public void onWings40(){
		Price = 0;
		Code = 410;
		speedStat10 = 7;
		reqLevel = 0;
		
	}
	
	
	/// <summary>
	/// Each stager sets the price, the purchase code, the raw preview stat and the required level
	/// for one step; the preview values match the level table in Update.
	/// </summary>
	public void onWings41(){
		Price = 2;
		Code = 411;
		speedStat10 = 11;
		reqLevel = 2;
	}
	
	
	public void onWings42(){
		Price = 4;
		Code = 412;
		speedStat10 = 17;
		reqLevel = 4;
	}
	
	
	public void onWings43(){
		Price = 6;
		Code = 413;
		speedStat10 = 22;
		reqLevel = 11;
	}
	
	
	
	/// <summary>
	/// The armor preview raw values 3.5 to 7 become fills of 0.35 to 0.7 after the division by 10
	/// in Update.
	/// </summary>
	public void onArmor40(){
		Price = 0;
		Code = 420;
		healthStat10 = 3.5f;
		reqLevel = 0;
	}
	
	
	public void onArmor41(){
		Price = 1000;
		Code = 421;
		healthStat10 = 4.5f;
		reqLevel = 1;
	}
	
	
	public void onArmor42(){
		Price = 4000;
		Code = 422;
		healthStat10 = 5.5f;
		reqLevel = 3;
	}
	
	
	public void onArmor43(){
		Price = 10000;
		Code = 423;
		healthStat10 = 7f;
		reqLevel = 5;
	}
	
	
	
	
	/// <summary>
	/// Jet previews from 9 to 18 become boost fills of 0.45 to 0.9 after the division by 20.
	/// </summary>
	public void onJet40(){
		Price = 0;
		Code = 430;
		boostStat10 = 9;
		reqLevel = 0;
	}
	
	
	public void onJet41(){
		Price = 400;
		Code = 431;
		boostStat10 = 12;
		reqLevel = 2;
	}
	
	
	public void onJet42(){
		Price = 1000;
		Code = 432;
		boostStat10 = 15;
		reqLevel = 4;
	}
	
	
	public void onJet43(){
		Price = 4000;
		Code = 433;
		boostStat10 = 18;
		reqLevel = 6;
	}
	
	
	
	
	/// <summary>
	/// Power previews from 19 to 24 become fills of about 0.70 to 0.89 after the division by 27.
	/// </summary>
	public void onPower40(){
		Price = 0;
		Code = 440;
		powerStat10 = 19;
		reqLevel = 0;
	}
	
	
	public void onPower41(){
		Price =   2000; 
		Code = 441;
		powerStat10 = 21;
		reqLevel = 1;
	}
	
	
	public void onPower42(){
		Price =   6000; 
		Code = 442;
		powerStat10 = 23;
		reqLevel = 4;
	}
	
	
	public void onPower43(){
		Price =   9000; 
		Code = 443;
		powerStat10 = 24;
		reqLevel = 5;
	}
	
	
	
	
	
	
	
	
	/// <summary>
	/// Fire power previews from 0.1 to 0.5 become fills of 0.125 to 0.625 after the division by
	/// 0.8.
	/// </summary>
	public void onFP40(){
		Price = 0;
		Code = 450;
		fpStat10 = 0.1f;
		reqLevel = 0;
	}
	
	
	public void onFP41(){
		Price =   500;
		Code = 451;
		fpStat10 = 0.2f;
		reqLevel = 0;
	}
	
	
	public void onFP42(){
		Price =  2000;
		Code = 452;
		fpStat10 = 0.3f;
		reqLevel = 3;
	}
	
	
	public void onFP43(){
		Price =   5000;
		Code = 453;
		fpStat10 = 0.4f;
		reqLevel = 5;
	}
	
	/// <summary>
	/// Only fire power has a fifth step; staging it requires dnLevel 7.
	/// </summary>
	public void onFP44(){
		Price =   8000;
		Code = 454;
		fpStat10 = 0.5f;
		reqLevel = 7;
	}
	
	
	
	
	/// <summary>
	/// Plays the click and clears every preview and the price; when character is 4, the next Update
	/// restages from Menu2.Scroll.
	/// </summary>
	public void onRight(){
		
		AudioClick.Play();
		
		speedStat10 = 0;
			powerStat10 = 0;
			healthStat10 = 0;
			boostStat10 = 0;
			fpStat10 = 0;
			Price = 0;
	}
	public void onLeft(){
		
		AudioClick.Play();
		
		speedStat10 = 0;
		powerStat10 = 0;
		healthStat10 = 0;
		boostStat10 = 0;
		fpStat10 = 0;
		Price = 0;
	}
	
	
	
	
	
	
	
	
	
	/// <summary>
	/// Reads the selected character from PlayerPrefs every frame; everything except the ScrollPlus
	/// clamp, GotMoney and unlocked runs only for character 4.
	/// </summary>
	public void Update(){
		character = PlayerPrefs.GetInt("character");
		
		if (character == 4)
		{
		
		// Maps owned levels to raw stats using the same numbers as the stagers; a level outside
		// the table leaves the previous static value in place.
		if (currentWings4 == 0)        speedStat0 = 7;
		if (currentWings4 == 1)        speedStat0 = 11;
		if (currentWings4 == 2)        speedStat0 = 17;
		if (currentWings4 == 3)        speedStat0 = 22;
		
		
		
		if (currentPower4 == 0)        powerStat0 = 19;
		if (currentPower4 == 1)        powerStat0 = 21;
		if (currentPower4 == 2)        powerStat0 = 23;
		if (currentPower4 == 3)        powerStat0 = 24;
		
		
		
		if (currentArmor4 == 0)        healthStat0 = 3.5f;
		if (currentArmor4 == 1)        healthStat0 = 4.5f;
		if (currentArmor4 == 2)        healthStat0 = 5.5f;
		if (currentArmor4 == 3)        healthStat0 = 7;
		
		
		
		if (currentJet4 == 0)          boostStat0 = 9;
		if (currentJet4 == 1)          boostStat0 = 12;
		if (currentJet4 == 2)          boostStat0 = 15;
		if (currentJet4 == 3)          boostStat0 = 18;
		
		
		
		if (currentFP4 == 0)          fpStat0 = .1f;
		if (currentFP4 == 1)          fpStat0 = .2f;
		if (currentFP4 == 2)          fpStat0 = .3f;
		if (currentFP4 == 3)          fpStat0 = .4f;
		if (currentFP4 == 4)          fpStat0 = .5f;
		
		
		
		
		// Divisors turn raw stats into fill fractions, for example wings level 3 gives 22 / 25 =
		// 0.88.
		speedStat = speedStat0 / 25;
		powerStat = powerStat0 / 27;
		healthStat = healthStat0 / 10;
		boostStat = boostStat0 / 20;
		fpStat = fpStat0 / .8f;
		
		     // A cleared preview (0) gives a preview fraction of 0.
		     speedStat1 = speedStat10 / 25;
		    
		    powerStat1 = powerStat10 / 27;
		    
		    healthStat1 = healthStat10 / 10;
		    
		    boostStat1 = boostStat10 / 20;
			
			fpStat1 = fpStat10 / .8f;
		    
		   
		
		   // Example: armor owned level 1 (0.45) with level 2 staged (0.55) gives healthAdd 0.10,
		   // so healthBar1 fills 0.55 and healthBar2 0. A cleared preview gives a negative Add and
		   // 0 in both rows.
		   speedAdd = speedStat1 - speedStat;
		    
		   powerAdd = powerStat1 - powerStat;
		
		  healthAdd = healthStat1 - healthStat;
		 
		  boostAdd= boostStat1 - boostStat;
		   
		   fpAdd= fpStat1 - fpStat;
		   
		   
		   speedBar.fillAmount = speedStat;
		   powerBar.fillAmount = powerStat;
		   healthBar.fillAmount = healthStat;
		   boostBar.fillAmount = boostStat;
		   fpBar.fillAmount = fpStat;
		   
		   if (speedAdd >= 0) speedBar1.fillAmount = speedStat1;
		   else speedBar1.fillAmount = 0;
		   if (powerAdd >= 0) powerBar1.fillAmount = powerStat1;
		   else powerBar1.fillAmount = 0;
		   if (healthAdd >= 0) healthBar1.fillAmount = healthStat1;
		   else healthBar1.fillAmount = 0;
		   if (boostAdd >= 0) boostBar1.fillAmount = boostStat1;
		   else boostBar1.fillAmount = 0;
		   if (fpAdd >= 0) fpBar1.fillAmount = fpStat1;
		   else fpBar1.fillAmount = 0;
		   
		   if (speedAdd < 0) speedBar2.fillAmount = speedStat1;
		   else speedBar2.fillAmount = 0;
		   if (powerAdd < 0) powerBar2.fillAmount = powerStat1;
		   else powerBar2.fillAmount = 0;
		   if (healthAdd < 0) healthBar2.fillAmount = healthStat1;
		   else healthBar2.fillAmount = 0;
		   if (boostAdd < 0) boostBar2.fillAmount = boostStat1;
		   else boostBar2.fillAmount = 0;
		   if (fpAdd < 0) fpBar2.fillAmount = fpStat1;
		   else fpBar2.fillAmount = 0;
		   
		   
		   
		
		
		
		
		
		
		
		
			// The character-specific objects are set again on every frame, not only when the
			// character changes.
			OneUp.SetActive(false);
			TwoUp.SetActive(false);
			ThreeUp.SetActive(false);
			FourUp.SetActive(true);
			FiveUp.SetActive(false);
			SixUp.SetActive(false);
			
			icon1.SetActive(false);
			icon2.SetActive(false);
			icon3.SetActive(false);
			icon4.SetActive(true);
			icon5.SetActive(false);
			icon6.SetActive(false);
			
			
			icon11.SetActive(false);
			icon22.SetActive(false);
			icon33.SetActive(false);
			icon44.SetActive(true);
			icon55.SetActive(false);
			icon66.SetActive(false);
			
			
			
			// The wings branch stages the next step but sets no sprites, upgrade icons or stat
			// selectors.
			if (Menu2.Scroll == 0){
				Wings4.SetActive(true);
				Armor4.SetActive(false);
				Jet4.SetActive(false);
				Power4.SetActive(false);
				FirePower4.SetActive(false);
				
				currentX4 = currentWings4;
				if (currentWings4 == 0) onWings41();
				if (currentWings4 == 1) onWings42();
				if (currentWings4 == 2) onWings43();
				// Wings level 3 counts as max; every other value clears the flag.
				if (currentWings4 != 3) maxLevelReached = false;
				else maxLevelReached = true;
				
				
			}
			
			if (Menu2.Scroll == 1) {
				Wings4.SetActive(false);
				Armor4.SetActive(true);
				Jet4.SetActive(false);
				Power4.SetActive(false);
				FirePower4.SetActive(false);
				
				
				UpgradeIconArmor.SetActive(true);
				UpgradeIconPower.SetActive(false);
				UpgradeIconJet.SetActive(false);
				UpgradeIconFp.SetActive(false);
				
				HealthS.SetActive(true);
				BoostS.SetActive(false);
				PowerS.SetActive(false);
				FPS.SetActive(false);
				
				// Exactly one of the level checks matches and stages the next step with matching
				// sprites; the last if/else alone sets maxLevelReached.
				currentX4 = currentArmor4;
				if (currentArmor4 == 0) {
					onArmor41();
					armorImage.sprite = armor0;
					armorImage2.sprite = armor1;
				}
				if (currentArmor4 == 1) {
					onArmor42();
					armorImage.sprite = armor1;
					armorImage2.sprite = armor2;
				}
				if (currentArmor4 == 2) {
					onArmor43();
					armorImage.sprite = armor2;
					armorImage2.sprite = armor3;
				}
				// The else pairs only with this check, so levels 0 to 2 give false and level 3
				// gives true without staging anything.
				if (currentArmor4 == 3){
					armorImage.sprite = armor3;
					armorImage2.sprite = armor3;
					maxLevelReached = true;
				}
				else maxLevelReached = false;
			}
			
			if (Menu2.Scroll == 2) {
				Wings4.SetActive(false);
				Armor4.SetActive(false);
				Jet4.SetActive(true);
				Power4.SetActive(false);
				FirePower4.SetActive(false);
				
				
				UpgradeIconArmor.SetActive(false);
				UpgradeIconPower.SetActive(false);
				UpgradeIconJet.SetActive(true);
				UpgradeIconFp.SetActive(false);
				
				HealthS.SetActive(false);
				BoostS.SetActive(true);
				PowerS.SetActive(false);
				FPS.SetActive(false);
				
				
				// Same pattern as armor, with jet stagers and sprites.
				currentX4 = currentJet4;
				if (currentJet4 == 0)  {
					onJet41();
					jetImage.sprite = jet0;
					jetImage2.sprite = jet1;
				}
				if (currentJet4 == 1)  {
					onJet42();
					jetImage.sprite = jet1;
					jetImage2.sprite = jet2;
				}
				if (currentJet4 == 2)  {
					onJet43();
					jetImage.sprite = jet2;
					jetImage2.sprite = jet3;
				}
				
				if (currentJet4 == 3){
					jetImage.sprite = jet3;
					jetImage2.sprite = jet3;
					maxLevelReached = true;
				}
				else maxLevelReached = false;
			}
			
			if (Menu2.Scroll == 3) {
				Wings4.SetActive(false);
				Armor4.SetActive(false);
				Jet4.SetActive(false);
				Power4.SetActive(true);
				FirePower4.SetActive(false);
				
				
				UpgradeIconArmor.SetActive(false);
				UpgradeIconPower.SetActive(true);
				UpgradeIconJet.SetActive(false);
				UpgradeIconFp.SetActive(false);
				
				HealthS.SetActive(false);
				BoostS.SetActive(false);
				PowerS.SetActive(true);
				FPS.SetActive(false);
				
				
				// Same pattern as armor, with power stagers and sprites.
				currentX4 = currentPower4;
				if (currentPower4 == 0) {
					onPower41();
					powerImage.sprite = power0;
					powerImage2.sprite = power1;
				}
				if (currentPower4 == 1) {
					onPower42();
					powerImage.sprite = power1;
					powerImage2.sprite = power2;
				}
				if (currentPower4 == 2) {
					onPower43();
					powerImage.sprite = power2;
					powerImage2.sprite = power3;
				}
				if (currentPower4 == 3){
					powerImage.sprite = power3;
					powerImage2.sprite = power3;
					maxLevelReached = true;
				}
				else maxLevelReached = false;
			}
			
			if (Menu2.Scroll == 4) {
				Wings4.SetActive(false);
				Armor4.SetActive(false);
				Jet4.SetActive(false);
				Power4.SetActive(false);
				FirePower4.SetActive(true);
				
				
				UpgradeIconArmor.SetActive(false);
				UpgradeIconPower.SetActive(false);
				UpgradeIconJet.SetActive(false);
				UpgradeIconFp.SetActive(true);
				
				HealthS.SetActive(false);
				BoostS.SetActive(false);
				PowerS.SetActive(false);
				FPS.SetActive(true);
				
				
				// Same pattern, but with five levels, so level 3 stages onFP44 and only level 4
				// counts as max.
				currentX4 = currentFP4;
				if (currentFP4 == 0) {
					onFP41();
					fpImage.sprite = fp0;
					fpImage2.sprite = fp1;}
				if (currentFP4 == 1) {
					onFP42();
					fpImage.sprite = fp1;
					fpImage2.sprite = fp2;
				}
				if (currentFP4 == 2) {
					onFP43();
					fpImage.sprite = fp2;
					fpImage2.sprite = fp3;
					
				}
				if (currentFP4 == 3) {
					onFP44();
					fpImage.sprite = fp3;
					fpImage2.sprite = fp4;
				}
				
				if (currentFP4 == 4) {
					fpImage.sprite = fp4;
					fpImage2.sprite = fp4;
					
					maxLevelReached = true;
				}
				else maxLevelReached = false;
			}
			
			
			
			
			
			
			//Texts
			PriceUI.text = Price.ToString();
			// Shows the owned level, and the next level when not at max, for example "Level 2" for
			// level 1.
			currentX4UI.text =  "Level " + currentX4.ToString();
			
			// The button is hidden here and shown again only by the affordability block below,
			// which checks the max flag.
			if (maxLevelReached){
				buyButton.SetActive(false);
				UpgradeToLevelUI.text = "Max Level Reached";
			}
			if (maxLevelReached == false)
			UpgradeToLevelUI.text = "Level " + (currentX4+1).ToString();
		}
		
		
		
		
		
		
		// Keeps ScrollPlus within 0..4, the same range as the Menu2.Scroll panel indices.
		if (ScrollPlus < 0) ScrollPlus = 0; if (ScrollPlus > 4) ScrollPlus = 4;
		
		
		// Example: a score of 3999 against Price 4000 clears GotMoney, which shows the red
		// indicator and stops onBuy.
		if (Menu1.MenuScore >= Price)
			GotMoney = true;
		else if (Menu1.MenuScore < Price)
			GotMoney = false;
		
		
		// The two checks cover every case, so unlocked always reflects the current reqLevel.
		if (dnLevel < reqLevel)
		  unlocked = false;
		if (dnLevel >= reqLevel)
		  unlocked = true;				
			
		
		
		// Three cases: affordable and unlocked, unaffordable and unlocked, or locked. The locked
		// case hides the button and shows the required level, for example "Unlocked at Lv. 5".
		if (character == 4) {
		
		if (GotMoney && unlocked) {
			if (maxLevelReached == false)
			buyButton.SetActive(true);
			buyGreen.SetActive(true);
			buyRed.SetActive(false);
			levelNeeded.SetActive(false);
		}
		if (GotMoney == false && unlocked){
			if (maxLevelReached == false)
			buyButton.SetActive(true);
			buyGreen.SetActive(false);
			buyRed.SetActive(true);
			levelNeeded.SetActive(false);
		}
		if (unlocked == false) {
			buyButton.SetActive(false);
			levelNeeded.SetActive(true);
			levelNeededUI.text = "Unlocked at Lv. " + reqLevel.ToString();
		}
		}
	}
	
	public void onBuyRed(){
	
	}
	/// <summary>
	/// Adds 1000 to the shared score and stores it under "TotalScore".
	/// </summary>
	public void onBuyGrey(){
		
		Menu1.MenuScore +=1000;
		PlayerPrefs.SetInt	("TotalScore",Menu1.MenuScore);
		
		
		PlayerPrefs.Save();
	}
	
	    /// <summary>
	    /// Adds a new AudioSource component to this GameObject on each call and configures it from
	    /// the arguments; Awake calls it five times.
	    /// </summary>
	    public AudioSource AddAudio(AudioClip clip, bool loop, bool playAwake, float vol) {
        AudioSource newAudio = (AudioSource) gameObject.AddComponent(typeof(AudioSource));
        newAudio.clip = clip;
        newAudio.loop = loop;
        newAudio.playOnAwake = playAwake;
        newAudio.volume = vol;
        return newAudio;
    } 
	
}
