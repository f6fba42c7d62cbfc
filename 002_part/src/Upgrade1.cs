/*
 * Runs a shop for five upgrade categories, each with a tier kept both in static fields and in
 * PlayerPrefs. Start loads the saved tiers and gdLevel. While the saved character is 1, Update
 * does three things every frame: it turns each tier into a base stat, calls the next-tier method
 * for the category picked by Menu2.Scroll so that Price, Code, reqLevel and a preview stat
 * describe the next purchase, and draws bars and labels from both values. Update then compares
 * Menu1.MenuScore with Price and gdLevel with reqLevel to choose the buy state shown. onBuy
 * applies the pending Code, deducts Price from the shared score and saves.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Upgrade1 : MonoBehaviour
{
	/// <summary>
	/// Category panels; Update activates only the one matching Menu2.Scroll (0 wings, 1 armor, 2
	/// jet, 3 power, 4 FirePower1) and deactivates the rest.
	/// </summary>
	public GameObject Wings1;
	public GameObject Armor1;
	public GameObject Jet1;
	public GameObject Power1;
	public GameObject FirePower1;

	/// <summary>
	/// While character is 1, Update activates OneUp and deactivates the other five every frame;
	/// icon1 to icon6 and icon11 to icon66 get the same treatment.
	/// </summary>
	public GameObject OneUp;
	public GameObject TwoUp;
	public GameObject ThreeUp;
	public GameObject FourUp;
	public GameObject FiveUp;
	public GameObject SixUp;

	public GameObject icon1;
	public GameObject icon2;
	public GameObject icon3;
	public GameObject icon4;
	public GameObject icon5;
	public GameObject icon6;

	public GameObject icon11;
	public GameObject icon22;
	public GameObject icon33;
	public GameObject icon44;
	public GameObject icon55;
	public GameObject icon66;

	[NonSerialized]
	public static int currentWings1 = 0;
	[NonSerialized]
	public static int currentArmor1 = 0;
	[NonSerialized]
	public static int currentJet1 = 0;
	[NonSerialized]
	public static int currentPower1 = 0;
	[NonSerialized]
	public static int currentFP1 = 0;
	[NonSerialized]
	public static int gdLevel = 0;

	/// <summary>
	/// Normalized fill in 0..1 for the owned tier, computed in Update as speedStat0 divided by 25;
	/// the other stat fields use 27, 10, 20 and 0.8.
	/// </summary>
	public float speedStat;
	public Text speedStatUI;

    [NonSerialized]
    public static float speedStat0;

    /// <summary>
    /// speedStat10 is the raw preview for the tier on offer, set by the onWings methods and zeroed
    /// by onRight, onLeft and onBuy; speedStat1 is its normalized form, so the pair mirrors
    /// speedStat0 and speedStat.
    /// </summary>
    public float speedStat1;
    public float speedStat10;

    public float powerStat;
	public Text powerStatUI;

    [NonSerialized]
    public static float powerStat0;

    public float powerStat1;
    public float powerStat10;

    public float healthStat;
	public Text healthStatUI;

    [NonSerialized]
    public static float healthStat0;

    public float healthStat1;
    public float healthStat10;

    public float boostStat;
	public Text boostStatUI;

    [NonSerialized]
    public static float boostStat0;

    public float boostStat1;
    public float boostStat10;

    public float fpStat;
	public Text fpStatUI;

    [NonSerialized]
    public static float fpStat0;

    public float fpStat1;
    public float fpStat10;

    /// <summary>
    /// Preview minus owned, both normalized; zero or more sends the preview to the Bar1 image and a
    /// negative value sends it to the Bar2 image.
    /// </summary>
    public float speedAdd;
	public Text speedAddUI;

	public float powerAdd;
	public Text powerAddUI;

	public float healthAdd;
	public Text healthAddUI;

	public float boostAdd;
	public Text boostAddUI;

	public float fpAdd;
	public Text fpAddUI;



    /// <summary>
    /// True when Menu1.MenuScore covers Price, refreshed every Update; onBuy acts only when it is
    /// true.
    /// </summary>
    public bool GotMoney = false;


    /// <summary>
    /// Cost of the pending tier, set by the tier methods and cleared by onRight and onLeft.
    /// </summary>
    public int Price;
	public Text PriceUI;

	/// <summary>
	/// Pending purchase id of the form 1XY. X picks the category (1 wings, 2 armor, 3 jet, 4 power,
	/// 5 FP) and Y the tier to set; onBuy matches it and resets it to 0.
	/// </summary>
	public int Code;
	/// <summary>
	/// Read from PlayerPrefs every Update; the stat and shop logic runs only when it equals 1.
	/// </summary>
	public int character = 0;
	/// <summary>
	/// Clamped into 0..4 every Update.
	/// </summary>
	public float ScrollPlus = 0;

	/// <summary>
	/// gdLevel needed for the pending tier; Update sets unlocked when gdLevel &gt;= reqLevel.
	/// </summary>
	public int reqLevel = 0;

	/// <summary>
	/// Three bar sets per stat. The first shows the owned tier, Bar1 shows the preview when it is
	/// not lower, and Bar2 shows it when it is lower; each frame one of Bar1 and Bar2 is set to 0.
	/// </summary>
	public Image speedBar;
	public Image powerBar;
	public Image healthBar;
	public Image boostBar;
	public Image fpBar;

	public Image speedBar1;
	public Image powerBar1;
	public Image healthBar1;
	public Image boostBar1;
	public Image fpBar1;

	public Image speedBar2;
	public Image powerBar2;
	public Image healthBar2;
	public Image boostBar2;
	public Image fpBar2;


	/// <summary>
	/// Current and next-tier images. Update assigns the armor, jet, power and FP pairs with the
	/// owned tier's sprite and the next one, both set to the top sprite at max; wingsImage and
	/// wingsImage2 are not assigned in this class.
	/// </summary>
	public Image wingsImage;
	public Image wingsImage2;

	public Sprite wings0;
	public Sprite wings1;
	public Sprite wings2;
	public Sprite wings3;


	public Image armorImage;
	public Image armorImage2;


	public Sprite armor0;
	public Sprite armor1;
	public Sprite armor2;
	public Sprite armor3;


	public Image powerImage;
	public Image powerImage2;

	public Sprite power0;
	public Sprite power1;
	public Sprite power2;
	public Sprite power3;


	public Image jetImage;
	public Image jetImage2;

	public Sprite jet0;
	public Sprite jet1;
	public Sprite jet2;
	public Sprite jet3;


	public Image fpImage;
	public Image fpImage2;

	public Sprite fp0;
	public Sprite fp1;
	public Sprite fp2;
	public Sprite fp3;
	public Sprite fp4;

	/// <summary>
	/// buyGreen shows when the score covers Price and the tier is unlocked, buyRed when the tier is
	/// unlocked but not affordable.
	/// </summary>
	public GameObject buyGreen;
	public GameObject buyRed;
	public bool unlocked;

	/// <summary>
	/// Tier of the category on screen, copied from the matching current field and shown as "Level
	/// N".
	/// </summary>
	public int currentX1;
	public Text currentX1UI;


	public GameObject levelNeeded;
	public Text levelNeededUI;
	public GameObject buyButton;

	/// <summary>
	/// Set by Update when the on-screen category is at its top tier; it hides buyButton, and both
	/// paths that re-show the button check it first.
	/// </summary>
	public bool maxLevelReached = false;

	public GameObject UpgradeToLevel;
	public Text UpgradeToLevelUI;

	/// <summary>
	/// Category markers and stat labels, toggled per scroll position; only the armor, jet, power
	/// and FP branches set them.
	/// </summary>
	public GameObject UpgradeIconArmor;
	public GameObject UpgradeIconPower;
	public GameObject UpgradeIconJet;
	public GameObject UpgradeIconFp;

	public GameObject HealthS;
	public GameObject PowerS;
	public GameObject BoostS;
	public GameObject FPS;

	public AudioClip ClipArmorUp;
	public AudioClip ClipPowerUp;
	public AudioClip ClipJetUp;
	public AudioClip ClipFPUp;
	public AudioClip ClipClick;

	/// <summary>
	/// Created at runtime by AddAudio in Awake, so anything assigned in the Inspector is replaced.
	/// </summary>
	public AudioSource AudioArmorUp;
	public AudioSource AudioPowerUp;
	public AudioSource AudioJetUp;
	public AudioSource AudioFPUp;
	public AudioSource AudioClick;



	/// <summary>
	/// Builds one non-looping, full-volume AudioSource per clip. onBuy, onRight and onLeft call
	/// Play on these, so Awake has to run before any of those handlers.
	/// </summary>
	public virtual void  Awake (){
		AudioArmorUp = AddAudio (ClipArmorUp, false, false, 1.0f);
		AudioPowerUp = AddAudio (ClipPowerUp, false, false, 1.0f);
		AudioJetUp = AddAudio (ClipJetUp, false, false, 1.0f);
		AudioFPUp = AddAudio (ClipFPUp, false, false, 1.0f);
		AudioClick = AddAudio (ClipClick, false, false, 1.0f);
	}

	public virtual void  Start (){
		// GetInt returns 0 for a missing key, so a fresh save starts every tier and the level at
		// 0. The statics are read from PlayerPrefs only here; after that, onBuy writes both copies
		// together.
		gdLevel = PlayerPrefs.GetInt ("gdLevel");
		currentWings1 = PlayerPrefs.GetInt ("currentWings1");
		currentPower1 = PlayerPrefs.GetInt ("currentPower1");
		currentArmor1 = PlayerPrefs.GetInt ("currentArmor1");
		currentJet1 = PlayerPrefs.GetInt ("currentJet1");
		currentFP1 = PlayerPrefs.GetInt ("currentFP1");

    



	}
	/// <summary>
	/// Applies the pending Code only if GotMoney is true, as Update computed it on the last frame
	/// from Menu1.MenuScore and Price. Each branch sets one tier, saves it, deducts Price and
	/// resets Code to 0, so a repeat call matches nothing until a tier method sets Code again.
	/// Level requirements are applied through Update, which hides buyButton while the tier is
	/// locked.
	/// </summary>
	public virtual void  onBuy (){
		if (GotMoney) {
			if (Code == 110) {
				currentWings1 = 0;
				PlayerPrefs.SetInt ("currentWings1", currentWings1);
				PlayerPrefs.Save ();

				Menu1.MenuScore -= Price;

				    

				Code = 0;

			}
			if (Code == 111) {
				currentWings1 = 1;
				PlayerPrefs.SetInt ("currentWings1", currentWings1);
				PlayerPrefs.Save ();

                        Menu1.MenuScore -= Price;
                        PlayerPrefs.SetInt ("TotalScore", Menu1.MenuScore);
                        PlayerPrefs.Save ();
                        Code = 0;
                    }
			if (Code == 112) {
				currentWings1 = 2;
				PlayerPrefs.SetInt ("currentWings1", currentWings1);
				PlayerPrefs.Save ();

                        Menu1.MenuScore -= Price;
                        PlayerPrefs.SetInt ("TotalScore", Menu1.MenuScore);
                        PlayerPrefs.Save ();
                        Code = 0;
                    }
			if (Code == 113) {
				currentWings1 = 3;
				PlayerPrefs.SetInt ("currentWings1", currentWings1);
				PlayerPrefs.Save ();

                        Menu1.MenuScore -= Price;
                        PlayerPrefs.SetInt ("TotalScore", Menu1.MenuScore);
                        PlayerPrefs.Save ();
                        Code = 0;
                    }
			if (Code == 120) {
				AudioArmorUp.Play ();
				currentArmor1 = 0;
				PlayerPrefs.SetInt ("currentArmor1", currentArmor1);
				PlayerPrefs.Save ();

				Menu1.MenuScore -= Price;
				PlayerPrefs.SetInt ("TotalScore", Menu1.MenuScore);
				PlayerPrefs.Save ();
				Code = 0;
			}
			if (Code == 121) {
				AudioArmorUp.Play ();
				currentArmor1 = 1;
				PlayerPrefs.SetInt ("currentArmor1", currentArmor1);
				PlayerPrefs.Save ();

				Menu1.MenuScore -= Price;
                        PlayerPrefs.SetInt ("TotalScore", Menu1.MenuScore);
                        PlayerPrefs.Save ();
                        Code = 0;
                    }
			// Example: with armor at tier 1, Update calls onArmor12, giving Code 122 and Price
			// 2000. A score of 2500 makes GotMoney true, and this branch leaves a score of 500 and
			// armor at tier 2.
			if (Code == 122) {
				AudioArmorUp.Play ();
				currentArmor1 = 2;
				PlayerPrefs.SetInt ("currentArmor1", currentArmor1);
				PlayerPrefs.Save ();

				Menu1.MenuScore -= Price;
                        PlayerPrefs.SetInt ("TotalScore", Menu1.MenuScore);
                        PlayerPrefs.Save ();
                        Code = 0;
                    }
			if (Code == 123) {
				AudioArmorUp.Play ();
				currentArmor1 = 3;
				PlayerPrefs.SetInt ("currentArmor1", currentArmor1);
				PlayerPrefs.Save ();


				Menu1.MenuScore -= Price;
				PlayerPrefs.SetInt ("TotalScore", Menu1.MenuScore);
				PlayerPrefs.Save ();
				Code = 0;
			}
			if (Code == 130) {
				AudioJetUp.Play ();
				currentJet1 = 0;
				PlayerPrefs.SetInt ("currentJet1", currentJet1);
				PlayerPrefs.Save ();

				Menu1.MenuScore -= Price;
				PlayerPrefs.SetInt ("TotalScore", Menu1.MenuScore);
				PlayerPrefs.Save ();
				Code = 0;
			}
			if (Code == 131) {
				AudioJetUp.Play ();
				currentJet1 = 1;
				PlayerPrefs.SetInt ("currentJet1", currentJet1);
				PlayerPrefs.Save ();

				Menu1.MenuScore -= Price;
                        PlayerPrefs.SetInt ("TotalScore", Menu1.MenuScore);
                        PlayerPrefs.Save ();
                        Code = 0;
                    }
			if (Code == 132) {
				AudioJetUp.Play ();
				currentJet1 = 2;
				PlayerPrefs.SetInt ("currentJet1", currentJet1);
				PlayerPrefs.Save ();

				Menu1.MenuScore -= Price;
                        PlayerPrefs.SetInt ("TotalScore", Menu1.MenuScore);
                        PlayerPrefs.Save ();
                        Code = 0;
                    }
			if (Code == 133) {
				AudioJetUp.Play ();
				currentJet1 = 3;
				PlayerPrefs.SetInt ("currentJet1", currentJet1);
				PlayerPrefs.Save ();

				Menu1.MenuScore -= Price;
                        PlayerPrefs.SetInt ("TotalScore", Menu1.MenuScore);
                        PlayerPrefs.Save ();
                        Code = 0;
                    }
			if (Code == 140) {
				AudioPowerUp.Play ();
				currentPower1 = 0;
				PlayerPrefs.SetInt ("currentPower1", currentPower1);
				PlayerPrefs.Save ();

				Menu1.MenuScore -= Price;
				PlayerPrefs.SetInt ("TotalScore", Menu1.MenuScore);
				PlayerPrefs.Save ();

				Code = 0;
			}
			if (Code == 141) {
				AudioPowerUp.Play ();
				currentPower1 = 1;
				PlayerPrefs.SetInt ("currentPower1", currentPower1);
				PlayerPrefs.Save ();

				Menu1.MenuScore -= Price;
                        PlayerPrefs.SetInt ("TotalScore", Menu1.MenuScore);
                        PlayerPrefs.Save ();
                        Code = 0;
                    }
			if (Code == 142) {
				AudioPowerUp.Play ();
				currentPower1 = 2;
				PlayerPrefs.SetInt ("currentPower1", currentPower1);
				PlayerPrefs.Save ();

				Menu1.MenuScore -= Price;
                        PlayerPrefs.SetInt ("TotalScore", Menu1.MenuScore);
                        PlayerPrefs.Save ();
                        Code = 0;
                    }
			if (Code == 143) {
				AudioPowerUp.Play ();
				currentPower1 = 3;
				PlayerPrefs.SetInt ("currentPower1", currentPower1);
				PlayerPrefs.Save ();

				Menu1.MenuScore -= Price;
                        PlayerPrefs.SetInt ("TotalScore", Menu1.MenuScore);
                        PlayerPrefs.Save ();
                        Code = 0;
                    }
			if (Code == 150) {
				AudioFPUp.Play ();
				currentFP1 = 0;
				PlayerPrefs.SetInt ("currentFP1", currentFP1);
				PlayerPrefs.Save ();

				Menu1.MenuScore -= Price;
				PlayerPrefs.SetInt ("TotalScore", Menu1.MenuScore);
				PlayerPrefs.Save ();
				Code = 0;
			}
			if (Code == 151) {
				AudioFPUp.Play ();
				currentFP1 = 1;
				PlayerPrefs.SetInt ("currentFP1", currentFP1);
				PlayerPrefs.Save ();

				Menu1.MenuScore -= Price;
                        PlayerPrefs.SetInt ("TotalScore", Menu1.MenuScore);
                        PlayerPrefs.Save ();
                        Code = 0;
                    }
			if (Code == 152) {
				AudioFPUp.Play ();
				currentFP1 = 2;
				PlayerPrefs.SetInt ("currentFP1", currentFP1);
				PlayerPrefs.Save ();

				Menu1.MenuScore -= Price;
                        PlayerPrefs.SetInt ("TotalScore", Menu1.MenuScore);
                        PlayerPrefs.Save ();
                        Code = 0;
                    }
			if (Code == 153) {
				AudioFPUp.Play ();
				currentFP1 = 3;
				PlayerPrefs.SetInt ("currentFP1", currentFP1);
				PlayerPrefs.Save ();

				Menu1.MenuScore -= Price;
                        PlayerPrefs.SetInt ("TotalScore", Menu1.MenuScore);
                        PlayerPrefs.Save ();
                        Code = 0;
                    }
			// FP is the only category with a tier 4, matching the fp4 sprite and the currentFP1 ==
			// 4 max check in Update.
			if (Code == 154) {
				AudioFPUp.Play ();
				currentFP1 = 4;
				PlayerPrefs.SetInt ("currentFP1", currentFP1);
				PlayerPrefs.Save ();

				Menu1.MenuScore -= Price;
                        PlayerPrefs.SetInt ("TotalScore", Menu1.MenuScore);
                        PlayerPrefs.Save ();
                        Code = 0;
                    }
			// Runs on every call with GotMoney true, whether or not a branch matched. The preview
			// bars drop to 0 until Update calls the next tier method again on a later frame.
			speedStat10 = 0;
		          powerStat10 = 0;
                    healthStat10 = 0;
                    boostStat10 = 0;
                    fpStat10 = 0;

			}
	}

	/// <summary>
	/// Each tier method loads the offer for one tier: Price, Code for onBuy, the raw preview stat
	/// (the same value Update uses as that tier's base) and reqLevel. Update calls the next-tier
	/// method every frame; the tier-0 variants carry price 0 and requirement 0.
	/// </summary>
	public virtual void  onWings10 (){
		Price = 0;
		Code = 110;
		speedStat10 = 5;
		reqLevel = 0;
    }
	public virtual void  onWings11 (){
		Price = 2;
		Code = 111;
		speedStat10 = 6;
		reqLevel = 2;
    }
	public virtual void  onWings12 (){
		Price = 4;
		Code = 112;
		speedStat10 = 8;
		reqLevel = 4;
    }
	public virtual void  onWings13 (){
		Price = 6;
		Code = 113;
		speedStat10 = 9;
		reqLevel = 11;
    }
	public virtual void  onArmor10 (){
		Price = 0;
		Code = 120;
		healthStat10 = 2.5f;
		reqLevel = 0;
    }
	public virtual void  onArmor11 (){
		Price = 500;
		Code = 121;
		healthStat10 = 3.5f;
		reqLevel = 1;
    }
	public virtual void  onArmor12 (){
		Price = 2000;
		Code = 122;
		healthStat10 = 4.5f;
		reqLevel = 3;
    }
	public virtual void  onArmor13 (){
		Price = 8000;
		Code = 123;
		healthStat10 = 5;
		reqLevel = 5;
    }
	public virtual void  onJet10 (){
		Price = 0;
		Code = 130;
		boostStat10 = 8;
		reqLevel = 0;
    }
	public virtual void  onJet11 (){
		Price = 100;
		Code = 131;
		boostStat10 = 11;
		reqLevel = 1;
    }
	public virtual void  onJet12 (){
		Price = 500;
		Code = 132;
		boostStat10 = 14;
		reqLevel = 3;
    }
	public virtual void  onJet13 (){
		Price = 2500;
		Code = 133;
		boostStat10 = 16;
		reqLevel = 5;
    }
	public virtual void  onPower10 (){
		Price = 0;
		Code = 140;
		powerStat10 = 15;
		reqLevel = 0;
    }
	public virtual void  onPower11 (){
		Price = 500;
		Code = 141;
		powerStat10 = 17;
		reqLevel = 1;
    }
	public virtual void  onPower12 (){
		Price = 3000;
		Code = 142;
		powerStat10 = 19;
		reqLevel = 3;
    }
	public virtual void  onPower13 (){
		Price = 10000;
		Code = 143;
		powerStat10 = 21;
		reqLevel = 7;
    }
	public virtual void  onFP10 (){
		Price = 0;
		Code = 150;
		fpStat10 = 0.2f;
		reqLevel = 0;
    }
	/// <summary>
	/// FP tier 1 has reqLevel 0, so only its price gates it.
	/// </summary>
	public virtual void  onFP11 (){
		Price = 500;
		Code = 151;
		fpStat10 = 0.3f;
		reqLevel = 0;
    }
	public virtual void  onFP12 (){
		Price = 5000;
		Code = 152;
		fpStat10 = 0.4f;
		reqLevel = 3;
    }
	public virtual void  onFP13 (){
		Price = 10000;
		Code = 153;
		fpStat10 = 0.5f;
		reqLevel = 5;
    }
	public virtual void  onFP14 (){
		Price = 15000;
		Code = 154;
		fpStat10 = 0.6f;
		reqLevel = 8;
    }
	/// <summary>
	/// Plays the click and clears every preview and the price, so no offer from the previous
	/// category stays on screen; Update loads the offer for the category now selected on its next
	/// pass.
	/// </summary>
	public virtual void  onRight (){
		AudioClick.Play ();
		speedStat10 = 0;
		powerStat10 = 0;
		healthStat10 = 0;
		boostStat10 = 0;
		fpStat10 = 0;
		Price = 0;

	}
	/// <summary>
	/// Same reset as onRight; this class reads Menu2.Scroll but does not change it.
	/// </summary>
	public virtual void  onLeft (){
		AudioClick.Play ();
		speedStat10 = 0;
		powerStat10 = 0;
		healthStat10 = 0;
		boostStat10 = 0;
		fpStat10 = 0;
		Price = 0;

	}
	public virtual void  Update (){


		// Read every frame, so a change to the saved value takes effect on the next frame.
		character = PlayerPrefs.GetInt ("character");
		if (character == 1) {



			if (currentWings1 == 0){

				// Base speed by tier is 5, 6, 8, 9, as the purchase previews in onWings11 to
				// onWings13 show.
				speedStat0 = 5;


			}
			if (currentWings1 == 1){

				speedStat0 = 6;
			}
			if (currentWings1 == 2){

				speedStat0 = 8;
			}
			if (currentWings1 == 3){

				speedStat0 = 9;
			}


			// Base power by tier is 15, 17, 19, 21, health 2.5, 3.5, 4.5, 5, boost 8, 11, 14, 16
			// and FP 0.2 to 0.6. A tier outside the table leaves the static base at its previous
			// value.
			if (currentPower1 == 0){

				powerStat0 = 15;

			
			}
			if (currentPower1 == 1){

				powerStat0 = 17;
				
			}
			if (currentPower1 == 2){

				powerStat0 = 19;
				
			}
			if (currentPower1 == 3){

				powerStat0 = 21;
			
			}


			if (currentArmor1 == 0){

				healthStat0 = 2.5F;
			
				
			}
			if (currentArmor1 == 1){

				healthStat0 = 3.5F;
				
			}
			if (currentArmor1 == 2){

				healthStat0 = 4.5F;
				
			}
			if (currentArmor1 == 3){

				healthStat0 = 5;

			}


			if (currentJet1 == 0){

				boostStat0 = 8;
				
				
			}
			if (currentJet1 == 1){

				boostStat0 = 11;
				
			}
			if (currentJet1 == 2){

				boostStat0 = 14;
				
			}
			if (currentJet1 == 3){

				boostStat0 = 16;

			}


			if (currentFP1 == 0){

				fpStat0 = 0.2F;
				
				
			}
			if (currentFP1 == 1){

				fpStat0 = 0.3f;
				
			}
			if (currentFP1 == 2){

				fpStat0 = 0.4f;
				
			}
			if (currentFP1 == 3){

				fpStat0 = 0.5f;
				
			}
			if (currentFP1 == 4){

				fpStat0 = 0.6f;

			}







		// The divisors scale each base to a 0..1 fill, and no top tier reaches 1. Example:
		// currentWings1 2 gives 8/25 = 0.32, and FP tier 4 gives 0.6/0.8 = 0.75.
		speedStat = speedStat0/25;
		powerStat = powerStat0/27;
		healthStat = healthStat0/10;
		boostStat = boostStat0/20;
		fpStat = fpStat0/0.8F;

        // Previews use the same divisors, so owned and preview bars share one scale; a cleared
        // preview gives 0.
        speedStat1 = speedStat10/25;
        powerStat1 = powerStat10/27;
        healthStat1 = healthStat10/10;
        boostStat1 = boostStat10/20;
        fpStat1 = fpStat10/0.8F;

        // Example: wings tier 2 with onWings13 active gives 9/25 - 8/25 = 0.04, so speedBar1 shows
        // 0.36 and speedBar2 shows 0. For a category whose preview was cleared, the difference is
        // negative and Bar2 gets 0, so both preview bars are empty.
        speedAdd = speedStat1 - speedStat;
            powerAdd = powerStat1 - powerStat;
            healthAdd = healthStat1 - healthStat;
            boostAdd = boostStat1 - boostStat;
            fpAdd = fpStat1 - fpStat;






        speedBar.fillAmount = speedStat;
            powerBar.fillAmount = powerStat;
            healthBar.fillAmount = healthStat;
            boostBar.fillAmount = boostStat;
            fpBar.fillAmount = fpStat;


            if (speedAdd >= 0) speedBar1.fillAmount = speedStat1; else speedBar1.fillAmount = 0;
            if (powerAdd >= 0) powerBar1.fillAmount = powerStat1; else powerBar1.fillAmount = 0;
            if (healthAdd >= 0) healthBar1.fillAmount = healthStat1; else healthBar1.fillAmount = 0;
            if (boostAdd >= 0) boostBar1.fillAmount = boostStat1; else boostBar1.fillAmount = 0;
            if (fpAdd >= 0) fpBar1.fillAmount = fpStat1; else fpBar1.fillAmount = 0;

            if (speedAdd < 0) speedBar2.fillAmount = speedStat1; else speedBar2.fillAmount = 0;
            if (powerAdd < 0) powerBar2.fillAmount = powerStat1; else powerBar2.fillAmount = 0;
            if (healthAdd < 0) healthBar2.fillAmount = healthStat1; else healthBar2.fillAmount = 0;
            if (boostAdd < 0) boostBar2.fillAmount = boostStat1; else boostBar2.fillAmount = 0;
            if (fpAdd < 0) fpBar2.fillAmount = fpStat1; else fpBar2.fillAmount = 0;



            OneUp.SetActive(true);
			TwoUp.SetActive(false);
			ThreeUp.SetActive(false);
			FourUp.SetActive(false);
			FiveUp.SetActive(false);
			SixUp.SetActive(false);

			icon1.SetActive(true);
			icon2.SetActive(false);
			icon3.SetActive(false);
			icon4.SetActive(false);
			icon5.SetActive(false);
			icon6.SetActive(false);

			icon11.SetActive(true);
			icon22.SetActive(false);
			icon33.SetActive(false);
			icon44.SetActive(false);
			icon55.SetActive(false);
			icon66.SetActive(false);


			// Menu2.Scroll picks the category, and a value outside 0..4 matches no branch, so
			// panels, Price and Code keep their last state. The wings branch leaves the upgrade
			// icons, stat labels and wing sprites as an earlier branch set them.
			if (Menu2.Scroll == 0) {
				Wings1.SetActive(true);
				Armor1.SetActive(false);
				Jet1.SetActive(false);
				Power1.SetActive(false);
                    FirePower1.SetActive(false);
                    currentX1 = currentWings1;

                    // At tier 3 no tier method is called, so Price, Code and reqLevel keep the
                    // values from the last call; maxLevelReached hides the buy button then.
                    if (currentWings1 == 0) onWings11 ();
                    if (currentWings1 == 1) onWings12 ();
                    if (currentWings1 == 2) onWings13 ();
                    if (currentWings1 != 3) maxLevelReached = false;
                    else maxLevelReached = true;
				
              
			}



			if (Menu2.Scroll == 1) {
				Wings1.SetActive(false);
				Armor1.SetActive(true);
				Jet1.SetActive(false);
				Power1.SetActive(false);
                    FirePower1.SetActive(false);


                    UpgradeIconArmor.SetActive(true);
                    UpgradeIconPower.SetActive(false);
                    UpgradeIconJet.SetActive(false);
                    UpgradeIconFp.SetActive(false);

                    HealthS.SetActive(true);
                    BoostS.SetActive(false);
                    PowerS.SetActive(false);
                    FPS.SetActive(false);
                    currentX1 = currentArmor1;

				// Each tier loads the offer for the next tier and shows the current and next
				// sprites side by side; at tier 3 both show armor3.
				if (currentArmor1 == 0){ 
					onArmor11 ();
					armorImage.sprite = armor0;
					armorImage2.sprite = armor1;
				}
				if (currentArmor1 == 1){
					onArmor12();
					armorImage.sprite = armor1;
					armorImage2.sprite = armor2;
				}
				if (currentArmor1 == 2){ 
					onArmor13();
					armorImage.sprite = armor2;
					armorImage2.sprite = armor3;
				}
				// The else binds only to this last check, so maxLevelReached is false for every
				// tier below 3.
				if (currentArmor1 == 3) {
					armorImage.sprite = armor3;
					armorImage2.sprite = armor3;
					maxLevelReached = true;
					   
				} else maxLevelReached = false;
              
			}

			if (Menu2.Scroll == 2) {
				Wings1.SetActive(false);
				Armor1.SetActive(false);
				Jet1.SetActive(true);
				Power1.SetActive(false);
                    FirePower1.SetActive(false);

                    UpgradeIconArmor.SetActive(false);
                    UpgradeIconPower.SetActive(false);
                    UpgradeIconJet.SetActive(true);
                    UpgradeIconFp.SetActive(false);

                    HealthS.SetActive(false);
                    BoostS.SetActive(true);
                    PowerS.SetActive(false);
                    FPS.SetActive(false);
                    currentX1 = currentJet1;

				if (currentJet1 == 0){ 
					onJet11();
					jetImage.sprite = jet0;
					jetImage2.sprite = jet1;
				}
				if (currentJet1 == 1){
					onJet12();
					jetImage.sprite = jet1;
					jetImage2.sprite = jet2;
				}
				if (currentJet1 == 2){ 
					onJet13();
					jetImage.sprite = jet2;
					jetImage2.sprite = jet3;
				}
				if (currentJet1 == 3) {
					jetImage.sprite = jet3;
					jetImage2.sprite = jet3;
					   
					maxLevelReached = true; 
				} else maxLevelReached = false;
              
			}

			if (Menu2.Scroll == 3) {
				Wings1.SetActive(false);
				Armor1.SetActive(false);
				Jet1.SetActive(false);
				Power1.SetActive(true);
                    FirePower1.SetActive(false);

                    UpgradeIconArmor.SetActive(false);
                    UpgradeIconPower.SetActive(true);
                    UpgradeIconJet.SetActive(false);
                    UpgradeIconFp.SetActive(false);

                    HealthS.SetActive(false);
                    BoostS.SetActive(false);
                    PowerS.SetActive(true);
                    FPS.SetActive(false);
                    currentX1 = currentPower1;

				if (currentPower1 == 0){ 
					onPower11();
					powerImage.sprite = power0;
					powerImage2.sprite = power1;
				}
				if (currentPower1 == 1){
					onPower12();
					powerImage.sprite = power1;
					powerImage2.sprite = power2;
				}
				if (currentPower1 == 2){ 
					onPower13();
					powerImage.sprite = power2;
					powerImage2.sprite = power3;
				}
				if (currentPower1 == 3) {
					powerImage.sprite = power3;
					powerImage2.sprite = power3;
					   
					maxLevelReached = true; 
				} else maxLevelReached = false;
              
			}
			if (Menu2.Scroll == 4) {
				Wings1.SetActive(false);
				Armor1.SetActive(false);
				Jet1.SetActive(false);
				Power1.SetActive(false);
				FirePower1.SetActive(true);

				UpgradeIconArmor.SetActive (false);
				UpgradeIconPower.SetActive (false);
				UpgradeIconJet.SetActive (false);
				UpgradeIconFp.SetActive (true);

				HealthS.SetActive (false);
				BoostS.SetActive (false);
				PowerS.SetActive (false);
				FPS.SetActive (true);
				currentX1 = currentFP1;

				if (currentFP1 == 0){ 
					onFP11();
					fpImage.sprite = fp0;
					fpImage2.sprite = fp1;
				}
				if (currentFP1 == 1){
					onFP12();
					fpImage.sprite = fp1;
					fpImage2.sprite = fp2;
				}
				if (currentFP1 == 2){ 
					onFP13();
					fpImage.sprite = fp2;
					fpImage2.sprite = fp3;
				}
				if (currentFP1 == 3){
					onFP14();
					fpImage.sprite = fp3;
					fpImage2.sprite = fp4;
				}
				// The max check for this category is tier 4, not 3.
				if (currentFP1 == 4) {
					fpImage.sprite = fp4;
					fpImage2.sprite = fp4;
					maxLevelReached = true;

				} else
					maxLevelReached = false;

			}


			// Example: armor at tier 1 shows "Level 1" with Price 2000 from onArmor12, and "Level
			// 2" as the target unless the category is maxed.
			PriceUI.text = Price.ToString();
			currentX1UI.text = "Level " + currentX1.ToString();


			// This only hides buyButton; it stays hidden because both re-show paths at the end of
			// Update check maxLevelReached.
			if (maxLevelReached){
				buyButton.SetActive(false);
				UpgradeToLevelUI.text = "Max Level Reached";
			}

			if (maxLevelReached == false) UpgradeToLevelUI.text = "Level " + (currentX1 + 1).ToString();

}


		// The empty then-branches make these plain clamps: a value below 0 becomes 0 and one above
		// 4 becomes 4, for any character.
		if (ScrollPlus >= 0);else ScrollPlus = 0;
		if (ScrollPlus <= 4);else ScrollPlus = 4;



		// Runs for any character and uses whatever Price the last tier method, onRight or onLeft
		// left behind. Example: MenuScore 1500 against Price 2000 gives false, so buyRed shows; a
		// Price of 0 is covered by any score of 0 or more.
		if (Menu1.MenuScore >= Price) GotMoney = true; else if (Menu1.MenuScore < Price) GotMoney = false;
		// Example: gdLevel 2 with armor at tier 1 (reqLevel 3 from onArmor12) gives unlocked
		// false.
		if (gdLevel < reqLevel) unlocked = false;
		if (gdLevel >= reqLevel) unlocked = true;
         


		if (character == 1) {
			  
		       // For an unlocked tier, the button is green when affordable and red when not;
		       // buyButton comes back only if the category is not at max.
		       if (GotMoney && unlocked) {

                    if (maxLevelReached == false) buyButton.SetActive(true);
                    buyGreen.SetActive(true);
				buyRed.SetActive(false);
				levelNeeded.SetActive(false);

                }

                if (GotMoney == false && unlocked) {



                    if (maxLevelReached == false) buyButton.SetActive(true);
                    buyGreen.SetActive(false);
				buyRed.SetActive(true);
				levelNeeded.SetActive(false);

                }

                // A lock takes priority over affordability: the button hides and the label names
                // the level, for example "Unlocked at Lv. 3"; buyGreen and buyRed keep their
                // previous state.
                if (unlocked == false) {

				buyButton.SetActive(false);

					levelNeeded.SetActive(true);
				levelNeededUI.text = "Unlocked at Lv. " + reqLevel.ToString();

            }
		}

        
	}

	public virtual void  onBuyRed (){

      

	}

	/// <summary>
	/// Adds 1000 to the shared score and saves it under TotalScore at once, so it survives a
	/// restart; Price, Code and tiers are left unchanged.
	/// </summary>
	public virtual void  onBuyGrey (){
        Menu1.MenuScore += 1000;
        PlayerPrefs.SetInt("TotalScore", Menu1.MenuScore);
        PlayerPrefs.Save();
    }





	/// <summary>
	/// Each call adds a new AudioSource component to this GameObject, so calling it again stacks
	/// extra sources instead of reusing one.
	/// </summary>
	public virtual AudioSource AddAudio ( AudioClip clip ,   bool loop  ,   bool playAwake  ,   float vol  ){
		AudioSource newAudio = ((AudioSource)gameObject.AddComponent(typeof(AudioSource)));
		newAudio.clip = clip;
		newAudio.loop = loop;
		newAudio.playOnAwake = playAwake;
		newAudio.volume = vol;
		return newAudio;
	}



	public virtual void  Main (){
	}



}
