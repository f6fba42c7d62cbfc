/*
 * Runs the upgrade shop panel for character 6, which has five upgrade tracks: wings, armor, jet,
 * power and fire power. Each track's level is saved in PlayerPrefs and mirrored in static fields.
 * Every frame Update reads the selected character and the tab index Menu2.Scroll, turns each level
 * into a raw stat, and calls the selector for the next level to load its Price, Code, preview stat
 * and required level. It then fills bars, sprites, labels and buy buttons from those values. onBuy
 * applies whatever Code the last selector left, subtracts Price from the shared Menu1.MenuScore
 * and writes both back to PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Unity calls Awake before Start, and Start before the first Update, so the audio sources and
/// saved levels are in place before any frame logic or button callback uses them.
/// </summary>
public class Upgrade6 : MonoBehaviour
{
	/// <summary>
	/// The five tab panels. Update activates only the one matching Menu2.Scroll values 0 to 4; for
	/// any other value their state is left as it was.
	/// </summary>
	public GameObject Wings6;
	public GameObject Armor6;
	public GameObject Jet6;
	public GameObject Power6;
	public GameObject FirePower6;

	/// <summary>
	/// While character is 6, Update shows SixUp and hides the other five every frame; the two icon
	/// rows below are switched the same way.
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

	/// <summary>
	/// Saved track levels, static so every instance and other classes share them. Wings, armor, jet
	/// and power run 0 to 3, fire power 0 to 4. Start loads them and onBuy rewrites them.
	/// </summary>
	[System.NonSerialized]public static int currentWings6;
	[System.NonSerialized]public static int currentArmor6;
	[System.NonSerialized]public static int currentJet6;
	[System.NonSerialized]public static int currentPower6;
	[System.NonSerialized]public static int currentFP6;

	/// <summary>
	/// Player level, read from PlayerPrefs only in Start and compared with reqLevel every frame to
	/// decide whether the queued upgrade is unlocked.
	/// </summary>
	[System.NonSerialized]public static int cyLevel;

	/// <summary>
	/// speedStat0 is the raw value for the current level and speedStat that value on a 0..1 scale.
	/// speedStat10 is the raw value of the level a selector previews, and speedStat1 that preview
	/// scaled to 0..1. The other four stat groups follow the same pattern.
	/// </summary>
	public float speedStat;
	public Text speedStatUI;
	[System.NonSerialized]public static float speedStat0;
	public float speedStat1;
	public float speedStat10;

	public float powerStat;
	public Text powerStatUI;
	[System.NonSerialized]public static float powerStat0;
	public float powerStat1;
	public float powerStat10;

	public float healthStat;
	public Text healthStatUI;
	[System.NonSerialized]public static float healthStat0;
	public float healthStat1;
	public float healthStat10;

	public float boostStat;
	public Text boostStatUI;
	[System.NonSerialized]public static float boostStat0;
	public float boostStat1;
	public float boostStat10;

	public float fpStat;
	public Text fpStatUI;
	[System.NonSerialized]public static float fpStat0;
	public float fpStat1;
	public float fpStat10;

	/// <summary>
	/// Each ...Add value is the scaled preview minus the scaled current value; its sign decides
	/// which of the two overlay bars shows the preview.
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
	/// Recomputed every frame as Menu1.MenuScore &gt;= Price; onBuy does nothing while it is false.
	/// </summary>
	public bool GotMoney;
	/// <summary>
	/// Cost of the upgrade queued in Code. Selectors set it, onLeft and onRight clear it to 0, and
	/// onBuy subtracts it.
	/// </summary>
	public int Price;
	public Text PriceUI;

	/// <summary>
	/// Encodes the pending purchase as 6, then a track digit (1 wings, 2 armor, 3 jet, 4 power, 5
	/// fire power), then the target level; for example 632 is jet level 2. 0 matches no branch in
	/// onBuy.
	/// </summary>
	public int Code;
	/// <summary>
	/// Read from PlayerPrefs key "character" every frame; the panel and button logic runs only when
	/// it equals 6.
	/// </summary>
	public int character;

	/// <summary>
	/// Clamped to 0..4 every frame, whatever the character.
	/// </summary>
	public float ScrollPlus;
	/// <summary>
	/// Player level needed for the queued upgrade; compared with cyLevel to set unlocked.
	/// </summary>
	public int reqLevel;

	/// <summary>
	/// Base bars show the current stat. Bars marked 1 show the preview when it is at least the
	/// current value, bars marked 2 show it when it is lower, and the other bar of each pair is set
	/// to 0.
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
	/// The first image shows the current level's sprite and the second the next level's; at max
	/// level both show the last sprite.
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
	/// Update shows buyGreen when the upgrade is unlocked and affordable and buyRed when it is
	/// unlocked but unaffordable; neither is changed while locked.
	/// </summary>
	public GameObject buyGreen;
	public GameObject buyRed;

	public bool unlocked;
	/// <summary>
	/// Level of the track in the visible tab, shown as "Level n"; the next-level label uses this
	/// value plus one.
	/// </summary>
	public int currentX6;
	public Text currentX6UI;
	public GameObject levelNeeded;
	public Text levelNeededUI;
	public GameObject buyButton;
	/// <summary>
	/// True when the visible tab's track is at its top level. It hides the buy button and replaces
	/// the next-level label.
	/// </summary>
	public bool maxLevelReached;
	public GameObject UpgradeToLevel;
	public Text UpgradeToLevelUI;

	/// <summary>
	/// Upgrade icons and stat panels for the four non-wing tabs. The wings tab does not touch them,
	/// so they keep the state the previous tab left.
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

	public AudioSource AudioArmorUp;
	public AudioSource AudioPowerUp;
	public AudioSource AudioJetUp;
	public AudioSource AudioFPUp;
	public AudioSource AudioClick;

	/// <summary>
	/// Adds one AudioSource per clip to this object, non-looping, not playing on awake and at full
	/// volume. onBuy, onLeft and onRight call Play on these, so they depend on Awake having run.
	/// </summary>
	public void Awake(){
		AudioArmorUp = AddAudio(ClipArmorUp, false, false, 1f);
		AudioPowerUp = AddAudio(ClipPowerUp, false, false, 1f);
		AudioJetUp = AddAudio(ClipJetUp, false, false, 1f);
		AudioFPUp = AddAudio(ClipFPUp, false, false, 1f);
		AudioClick = AddAudio(ClipClick, false, false, 1f);
	}
	public void Start ()
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so a fresh save starts every track and
		// cyLevel at 0.
		cyLevel = PlayerPrefs.GetInt ("cyLevel");
		currentWings6 = PlayerPrefs.GetInt ("currentWings6");
		currentPower6 = PlayerPrefs.GetInt ("currentPower6");
		currentArmor6 = PlayerPrefs.GetInt ("currentArmor6");
		currentJet6 = PlayerPrefs.GetInt ("currentJet6");
		currentFP6 = PlayerPrefs.GetInt ("currentFP6");
	}

	/// <summary>
	/// Checks only GotMoney; the level lock acts by Update hiding buyButton. Example: Code 641,
	/// Price 8000 and MenuScore 10000 set power to level 1 and save 2000 as "TotalScore".
	/// </summary>
	public void onBuy ()
	{
		if (GotMoney) {

			//BUY0
			if (Code == 610)
			{
				// Level 0 is the starting level and Update never queues 610; it only selects
				// levels above the current one, so this branch runs only after onWings60 sets the
				// code.
				currentWings6 = 0;
				PlayerPrefs.SetInt("currentWings6", currentWings6);
				PlayerPrefs.Save();
				Menu1.MenuScore = Menu1.MenuScore -  Price;
				// Clearing Code makes a second onBuy before the next Update do nothing; that
				// Update reloads Code with the following level's code.
				Code = 0;
			}

			//BUY1
			if (Code == 611)
			{
				currentWings6 = 1;
				PlayerPrefs.SetInt("currentWings6", currentWings6);
				PlayerPrefs.Save();
				Menu1.MenuScore = Menu1.MenuScore -  Price;
				PlayerPrefs.SetInt ("TotalScore", Menu1.MenuScore);
				PlayerPrefs.Save ();
				Code = 0;
			}

			//BUY2
			if (Code == 612)
			{
				currentWings6 = 2;
				PlayerPrefs.SetInt("currentWings6", currentWings6);
				PlayerPrefs.Save();
				Menu1.MenuScore = Menu1.MenuScore -  Price;
				PlayerPrefs.SetInt ("TotalScore", Menu1.MenuScore);
				PlayerPrefs.Save ();
				Code = 0;
			}

			//BUY3
			if (Code == 613)
			{
				currentWings6 = 3;
				PlayerPrefs.SetInt("currentWings6", currentWings6);
				PlayerPrefs.Save();
				Menu1.MenuScore = Menu1.MenuScore -  Price;
				PlayerPrefs.SetInt ("TotalScore", Menu1.MenuScore);
				PlayerPrefs.Save ();
				Code = 0;
			}

			//BUY0
			if (Code == 620)
			{
				// The armor, jet, power and fire-power branches play their track's sound; the
				// wings branches play none.
				AudioArmorUp.Play ();
				currentArmor6 = 0;
				PlayerPrefs.SetInt("currentArmor6", currentArmor6);
				PlayerPrefs.Save();
				Menu1.MenuScore = Menu1.MenuScore -  Price;
				PlayerPrefs.SetInt ("TotalScore", Menu1.MenuScore);
				PlayerPrefs.Save ();
				Code = 0;
			}

			//BUY1
			if (Code == 621)
			{
				AudioArmorUp.Play ();
				currentArmor6 = 1;
				PlayerPrefs.SetInt("currentArmor6", currentArmor6);
				PlayerPrefs.Save();
				Menu1.MenuScore = Menu1.MenuScore -  Price;
				PlayerPrefs.SetInt ("TotalScore", Menu1.MenuScore);
				PlayerPrefs.Save ();
				Code = 0;
			}

			//BUY2
			if (Code == 622)
			{
				AudioArmorUp.Play ();
				currentArmor6 = 2;
				PlayerPrefs.SetInt("currentArmor6", currentArmor6);
				PlayerPrefs.Save();
				Menu1.MenuScore = Menu1.MenuScore -  Price;
				PlayerPrefs.SetInt ("TotalScore", Menu1.MenuScore);
				PlayerPrefs.Save ();
				Code = 0;
			}

			//BUY3
			if (Code == 623)
			{
				AudioArmorUp.Play ();
				currentArmor6 = 3;
				PlayerPrefs.SetInt("currentArmor6", currentArmor6);
				PlayerPrefs.Save();
				Menu1.MenuScore = Menu1.MenuScore -  Price;
				PlayerPrefs.SetInt ("TotalScore", Menu1.MenuScore);
				PlayerPrefs.Save ();
				Code = 0;
			}

			//BUY0
			if (Code == 630)
			{
				AudioJetUp.Play ();
				currentJet6 = 0;
				PlayerPrefs.SetInt("currentJet6", currentJet6);
				PlayerPrefs.Save();
				Menu1.MenuScore = Menu1.MenuScore -  Price;
				PlayerPrefs.SetInt ("TotalScore", Menu1.MenuScore);
				PlayerPrefs.Save ();
				Code = 0;
			}

			//BUY1
			if (Code == 631)
			{
				AudioJetUp.Play ();
				currentJet6 = 1;
				PlayerPrefs.SetInt("currentJet6", currentJet6);
				PlayerPrefs.Save();
				Menu1.MenuScore = Menu1.MenuScore -  Price;
				PlayerPrefs.SetInt ("TotalScore", Menu1.MenuScore);
				PlayerPrefs.Save ();
				Code = 0;
			}

			//BUY2
			if (Code == 632)
			{
				AudioJetUp.Play ();
				currentJet6 = 2;
				PlayerPrefs.SetInt("currentJet6", currentJet6);
				PlayerPrefs.Save();
				Menu1.MenuScore = Menu1.MenuScore -  Price;
				PlayerPrefs.SetInt ("TotalScore", Menu1.MenuScore);
				PlayerPrefs.Save ();
				Code = 0;
			}

			//BUY3
			if (Code == 633)
			{
				AudioJetUp.Play ();
				currentJet6 = 3;
				PlayerPrefs.SetInt("currentJet6", currentJet6);
				PlayerPrefs.Save();
				Menu1.MenuScore = Menu1.MenuScore -  Price;
				PlayerPrefs.SetInt ("TotalScore", Menu1.MenuScore);
				PlayerPrefs.Save ();
				Code = 0;
			}

			//BUY0
			if (Code == 640)
			{
				AudioPowerUp.Play ();
				currentPower6 = 0;
				PlayerPrefs.SetInt("currentPower6", currentPower6);
				PlayerPrefs.Save();
				Menu1.MenuScore = Menu1.MenuScore -  Price;
				PlayerPrefs.SetInt ("TotalScore", Menu1.MenuScore);
				PlayerPrefs.Save ();
				Code = 0;
			}

			//BUY1
			if (Code == 641)
			{
				AudioPowerUp.Play ();
				currentPower6 = 1;
				PlayerPrefs.SetInt("currentPower6", currentPower6);
				PlayerPrefs.Save();
				Menu1.MenuScore = Menu1.MenuScore -  Price;
				PlayerPrefs.SetInt ("TotalScore", Menu1.MenuScore);
				PlayerPrefs.Save ();
				Code = 0;
			}

			//BUY2
			if (Code == 642)
			{
				AudioPowerUp.Play ();
				currentPower6 = 2;
				PlayerPrefs.SetInt("currentPower6", currentPower6);
				PlayerPrefs.Save();
				Menu1.MenuScore = Menu1.MenuScore -  Price;
				PlayerPrefs.SetInt ("TotalScore", Menu1.MenuScore);
				PlayerPrefs.Save ();
				Code = 0;
			}

			//BUY3
			if (Code == 643)
			{
				AudioPowerUp.Play ();
				currentPower6 = 3;
				PlayerPrefs.SetInt("currentPower6", currentPower6);
				PlayerPrefs.Save();
				Menu1.MenuScore = Menu1.MenuScore -  Price;
				PlayerPrefs.SetInt ("TotalScore", Menu1.MenuScore);
				PlayerPrefs.Save ();
				Code = 0;
			}

			//BUY0
			if (Code == 650)
			{
				AudioFPUp.Play ();
				currentFP6 = 0;
				PlayerPrefs.SetInt("currentFP6", currentFP6);
				PlayerPrefs.Save();
				Menu1.MenuScore = Menu1.MenuScore -  Price;
				PlayerPrefs.SetInt ("TotalScore", Menu1.MenuScore);
				PlayerPrefs.Save ();
				Code = 0;
			}

			//BUY1
			if (Code == 651)
			{
				AudioFPUp.Play ();
				currentFP6 = 1;
				PlayerPrefs.SetInt("currentFP6", currentFP6);
				PlayerPrefs.Save();
				Menu1.MenuScore = Menu1.MenuScore -  Price;
				PlayerPrefs.SetInt ("TotalScore", Menu1.MenuScore);
				PlayerPrefs.Save ();
				Code = 0;
			}

			//BUY2
			if (Code == 652)
			{
				AudioFPUp.Play ();
				currentFP6 = 2;
				PlayerPrefs.SetInt("currentFP6", currentFP6);
				PlayerPrefs.Save();
				Menu1.MenuScore = Menu1.MenuScore -  Price;
				PlayerPrefs.SetInt ("TotalScore", Menu1.MenuScore);
				PlayerPrefs.Save ();
				Code = 0;
			}

			//BUY3
			if (Code == 653)
			{
				AudioFPUp.Play ();
				currentFP6 = 3;
				PlayerPrefs.SetInt("currentFP6", currentFP6);
				PlayerPrefs.Save();
				Menu1.MenuScore = Menu1.MenuScore -  Price;
				PlayerPrefs.SetInt ("TotalScore", Menu1.MenuScore);
				PlayerPrefs.Save ();
				Code = 0;
			}

			//BUY4
			if (Code == 654)
			{
				AudioFPUp.Play ();
				// Only fire power has a level 4, so 654 is the one fifth-level code.
				currentFP6 = 4;
				PlayerPrefs.SetInt("currentFP6", currentFP6);
				PlayerPrefs.Save();
				Menu1.MenuScore = Menu1.MenuScore -  Price;
				PlayerPrefs.SetInt ("TotalScore", Menu1.MenuScore);
				PlayerPrefs.Save ();
				Code = 0;
			}

			// Runs after any call with GotMoney true, even if Code matched nothing. The previews
			// stay zero until Update calls the next selector again.
			speedStat10 = 0;
			powerStat10 = 0;
			healthStat10 = 0;
			boostStat10 = 0;
			fpStat10 = 0;}
	}

	/// <summary>
	/// Each selector loads one target level's Price, Code, raw preview stat and required level.
	/// Update calls the one for the current level plus one every frame. Wings speed values 7..22
	/// divided by 25 reach 0.88 at level 3.
	/// </summary>
	public void onWings60 ()
	{
		Price = 0;
		Code = 610;
		speedStat10 = 7;
		reqLevel = 0;
	}

	public void onWings61 ()
	{
		Price = 2;
		Code = 611;
		speedStat10 = 11;
		reqLevel = 2;
	}

	public void onWings62 ()
	{
		Price = 4;
		Code = 612;
		speedStat10 = 17;
		reqLevel = 4;
	}

	public void onWings63 ()
	{
		Price = 6;
		Code = 613;
		speedStat10 = 22;
		reqLevel = 11;
	}

	/// <summary>
	/// Armor health values 4..8 are divided by 10, so level 3 fills the bar only to 0.8.
	/// </summary>
	public void onArmor60 ()
	{
		Price = 0;
		Code = 620;
		healthStat10 = 4;
		reqLevel = 0;
	}

	public void onArmor61 ()
	{
		Price = 4000;
		Code = 621;
		healthStat10 = 5;
		reqLevel = 2;
	}

	public void onArmor62 ()
	{
		Price = 10000;
		Code = 622;
		healthStat10 = 6;
		reqLevel = 4;
	}

	public void onArmor63 ()
	{
		Price = 25000;
		Code = 623;
		healthStat10 = 8;
		reqLevel = 6;
	}

	/// <summary>
	/// Jet boost values 9..20 are divided by 20, so level 3 fills the bar completely.
	/// </summary>
	public void onJet60 ()
	{
		Price = 0;
		Code = 630;
		boostStat10 = 9;
		reqLevel = 0;
	}

	public void onJet61 ()
	{
		Price = 1500;
		Code = 631;
		boostStat10 = 13;
		reqLevel = 1;
	}

	public void onJet62 ()
	{
		Price = 4000;
		Code = 632;
		boostStat10 = 17;
		reqLevel = 3;
	}

	public void onJet63 ()
	{
		Price = 7500;
		Code = 633;
		boostStat10 = 20;
		reqLevel = 5;
	}

	/// <summary>
	/// Power values 20..27 are divided by 27; level 0 already fills about 0.74 and level 3 fills
	/// the bar.
	/// </summary>
	public void onPower60 ()
	{
		Price = 0;
		Code = 640;
		powerStat10 = 20;
		reqLevel = 0;
	}

	public void onPower61 ()
	{
		Price = 8000;
		Code = 641;
		powerStat10 = 22;
		reqLevel = 1;
	}

	public void onPower62 ()
	{
		Price = 15000;
		Code = 642;
		powerStat10 = 24;
		reqLevel = 3;
	}

	public void onPower63 ()
	{
		Price = 20000;
		Code = 643;
		powerStat10 = 27;
		reqLevel = 5;
	}

	/// <summary>
	/// Fire power values are fractions, and 0.8 is also Update's divisor, so level 4 fills the bar
	/// (0.8 / 0.8 = 1).
	/// </summary>
	public void onFP60 ()
	{
		Price = 0;
		Code = 650;
		fpStat10 = 0.4f;
		reqLevel = 0;
	}

	public void onFP61 ()
	{
		Price = 3000;
		Code = 651;
		fpStat10 = 0.5f;
		reqLevel = 2;
	}

	public void onFP62 ()
	{
		Price = 10000;
		Code = 652;
		fpStat10 = 0.6f;
		reqLevel = 4;
	}

	public void onFP63 ()
	{
		Price = 25000;
		Code = 653;
		fpStat10 = 0.7f;
		reqLevel = 6;
	}

	public void onFP64 ()
	{
		Price = 40000;
		Code = 654;
		fpStat10 = 0.8f;
		reqLevel = 10;
	}

	/// <summary>
	/// Plays the click and clears the previews and Price. While character is 6 and the track is
	/// below max, the next Update refills them from the selector for the visible tab.
	/// </summary>
	public void onRight ()
	{
		AudioClick.Play ();
		speedStat10 = 0;
		powerStat10 = 0;
		healthStat10 = 0;
		boostStat10 = 0;
		fpStat10 = 0;
		Price = 0;
	}

	/// <summary>
	/// Identical to onRight.
	/// </summary>
	public void onLeft ()
	{
		AudioClick.Play ();
		speedStat10 = 0;
		powerStat10 = 0;
		healthStat10 = 0;
		boostStat10 = 0;
		fpStat10 = 0;
		Price = 0;
	}

	/// <summary>
	/// Runs every frame: it recomputes stats, bars and tab state for character 6, then money and
	/// lock checks for any character, then button visibility for character 6.
	/// </summary>
	public void Update ()
	{
		//0 to 1; 1 = Max

		character = PlayerPrefs.GetInt ("character");

		if (character == 6) {

			// Raw values match the selectors, so previewing the current level gives an Add of 0. A
			// level outside the listed range leaves the static value from an earlier frame.
			if (currentWings6 == 0) speedStat0 = 7;
			if (currentWings6 == 1) speedStat0 = 11;
			if (currentWings6 == 2) speedStat0 = 17;
			if (currentWings6 == 3) speedStat0 = 22;

			if (currentPower6 == 0) powerStat0 = 20;
			if (currentPower6 == 1) powerStat0 = 22;
			if (currentPower6 == 2) powerStat0 = 24;
			if (currentPower6 == 3) powerStat0 = 27;

			if (currentArmor6 == 0) healthStat0 = 4;
			if (currentArmor6 == 1) healthStat0 = 5;
			if (currentArmor6 == 2) healthStat0 = 6;
			if (currentArmor6 == 3) healthStat0 = 8;

			if (currentJet6 == 0) boostStat0 = 9;
			if (currentJet6 == 1) boostStat0 = 13;
			if (currentJet6 == 2) boostStat0 = 17;
			if (currentJet6 == 3) boostStat0 = 20;

			if (currentFP6 == 0) fpStat0 = 0.4f;
			if (currentFP6 == 1) fpStat0 = 0.5f;
			if (currentFP6 == 2) fpStat0 = 0.6f;
			if (currentFP6 == 3) fpStat0 = 0.7f;
			if (currentFP6 == 4) fpStat0 = 0.8f;

			//speed
			speedStat = speedStat0 / 25;

			// Example: wings level 1 gives speedStat 11/25 = 0.44. The selector previews level 2
			// with 17/25 = 0.68, so speedAdd is 0.24 and the preview goes to speedBar1.
			speedStat1 = speedStat10 / 25;
			speedAdd = speedStat1 - speedStat;

			//power
			powerStat = powerStat0 / 27;

			powerStat1 = powerStat10 / 27;
			powerAdd = powerStat1 - powerStat;

			//health
			healthStat = healthStat0 / 10;

			healthStat1 = healthStat10 / 10;
			healthAdd = healthStat1 - healthStat;

			//boost
			boostStat = boostStat0 / 20;

			boostStat1 = boostStat10 / 20;
			boostAdd = boostStat1 - boostStat;

			//fp
			fpStat = fpStat0 / 0.8f;

			fpStat1 = fpStat10 / 0.8f;
			fpAdd = fpStat1 - fpStat;

			//BARS
			//Base
			speedBar.fillAmount = speedStat;
			powerBar.fillAmount = powerStat;
			healthBar.fillAmount = healthStat;
			boostBar.fillAmount = boostStat;
			fpBar.fillAmount = fpStat;

			//Add1
			if (speedAdd >= 0) speedBar1.fillAmount = speedStat1;
			if (powerAdd >= 0) powerBar1.fillAmount = powerStat1;
			if (healthAdd >= 0) healthBar1.fillAmount = healthStat1;
			if (boostAdd >= 0) boostBar1.fillAmount = boostStat1;
			if (fpAdd >= 0) fpBar1.fillAmount = fpStat1;

			// When the preview is below current, for example after onLeft set it to 0, bar1 is
			// emptied and bar2 carries the lower preview. The paired checks are complementary, so
			// each bar is written once per frame.
			if (speedAdd < 0) speedBar1.fillAmount = 0;
			if (powerAdd < 0) powerBar1.fillAmount = 0;
			if (healthAdd < 0) healthBar1.fillAmount = 0;
			if (boostAdd < 0) boostBar1.fillAmount = 0;
			if (fpAdd < 0) fpBar1.fillAmount = 0;

			//Add2
			if (speedAdd < 0) speedBar2.fillAmount = speedStat1;
			if (powerAdd < 0) powerBar2.fillAmount = powerStat1;
			if (healthAdd < 0) healthBar2.fillAmount = healthStat1;
			if (boostAdd < 0) boostBar2.fillAmount = boostStat1;
			if (fpAdd < 0) fpBar2.fillAmount = fpStat1;

			if (speedAdd >= 0) speedBar2.fillAmount = 0;
			if (powerAdd >= 0) powerBar2.fillAmount = 0;
			if (healthAdd >= 0) healthBar2.fillAmount = 0;
			if (boostAdd >= 0) boostBar2.fillAmount = 0;
			if (fpAdd >= 0) fpBar2.fillAmount = 0;


			// These six and the two icon rows are forced every frame, so any other script changing
			// them is overwritten while character is 6.
			OneUp.SetActive (false);
			TwoUp.SetActive (false);
			ThreeUp.SetActive (false);
			FourUp.SetActive (false);
			FiveUp.SetActive (false);
			SixUp.SetActive (true);

			icon1.SetActive (false);
			icon2.SetActive (false);
			icon3.SetActive (false);
			icon4.SetActive (false);
			icon5.SetActive (false);
			icon6.SetActive (true);

			icon11.SetActive (false);
			icon22.SetActive (false);
			icon33.SetActive (false);
			icon44.SetActive (false);
			icon55.SetActive (false);
			icon66.SetActive (true);

			// At wings level 3 no selector runs, so Price, Code, reqLevel and the preview keep
			// whatever the last selection left.
			if (Menu2.Scroll == 0) {
				Wings6.SetActive (true);
				Armor6.SetActive (false);
				Jet6.SetActive (false);
				Power6.SetActive (false);
				FirePower6.SetActive (false);
				currentX6 = currentWings6;
				if (currentWings6 == 0) onWings61 ();
				if (currentWings6 == 1) onWings62 ();
				if (currentWings6 == 2) onWings63 ();
				// In the wings tab the max flag follows the wings level, as in the other tabs.
				if (currentWings6 != 3)
					maxLevelReached = false;
				else maxLevelReached = true;
			}

			if (Menu2.Scroll == 1) {
				Wings6.SetActive (false);
				Armor6.SetActive (true);
				Jet6.SetActive (false);
				Power6.SetActive (false);
				FirePower6.SetActive (false);
				UpgradeIconArmor.SetActive (true);
				UpgradeIconPower.SetActive (false);
				UpgradeIconJet.SetActive (false);
				UpgradeIconFp.SetActive (false);
				HealthS.SetActive (true);
				BoostS.SetActive (false);
				PowerS.SetActive (false);
				FPS.SetActive (false);
				currentX6 = currentArmor6;
				// Example: armor level 1 calls onArmor62, which gives Price 10000, reqLevel 4 and
				// a preview of 6, and shows armor1 next to armor2.
				if (currentArmor6 == 0) {
					onArmor61 ();
					armorImage.sprite = armor0;
					armorImage2.sprite = armor1;
				}
				if (currentArmor6 == 1) {
					onArmor62 ();
					armorImage.sprite = armor1;
					armorImage2.sprite = armor2;
				}
				if (currentArmor6 == 2) {
					onArmor63 ();
					armorImage.sprite = armor2;
					armorImage2.sprite = armor3;
				}
				// The else pairs only with the level-3 test, so every other value, including an
				// out-of-range one, clears the flag.
				if (currentArmor6 == 3) {
					armorImage.sprite = armor3;
					armorImage2.sprite = armor3;
					maxLevelReached = true;
				} else maxLevelReached = false;
			}

			if (Menu2.Scroll == 2) {
				Wings6.SetActive (false);
				Armor6.SetActive (false);
				Jet6.SetActive (true);
				Power6.SetActive (false);
				FirePower6.SetActive (false);
				UpgradeIconArmor.SetActive (false);
				UpgradeIconPower.SetActive (false);
				UpgradeIconJet.SetActive (true);
				UpgradeIconFp.SetActive (false);
				HealthS.SetActive (false);
				BoostS.SetActive (true);
				PowerS.SetActive (false);
				FPS.SetActive (false);

				// Same pattern as armor, using the jet selectors, sprites and boost stat.
				currentX6 = currentJet6;
				if (currentJet6 == 0) {
					onJet61 ();
					jetImage.sprite = jet0;
					jetImage2.sprite = jet1;
				}
				if (currentJet6 == 1) {
					onJet62 ();
					jetImage.sprite = jet1;
					jetImage2.sprite = jet2;
				}
				if (currentJet6 == 2) {
					onJet63 ();
					jetImage.sprite = jet2;
					jetImage2.sprite = jet3;
				}
				if (currentJet6 == 3) {
					jetImage.sprite = jet3;
					jetImage2.sprite = jet3;
					maxLevelReached = true;
				} else maxLevelReached = false;
			}

			if (Menu2.Scroll == 3) {
				Wings6.SetActive (false);
				Armor6.SetActive (false);
				Jet6.SetActive (false);
				Power6.SetActive (true);
				FirePower6.SetActive (false);
				UpgradeIconArmor.SetActive (false);
				UpgradeIconPower.SetActive (true);
				UpgradeIconJet.SetActive (false);
				UpgradeIconFp.SetActive (false);
				HealthS.SetActive (false);
				BoostS.SetActive (false);
				PowerS.SetActive (true);
				FPS.SetActive (false);
				// Same pattern, using the power selectors and power stat.
				currentX6 = currentPower6;
				if (currentPower6 == 0) {
					onPower61 ();
					powerImage.sprite = power0;
					powerImage2.sprite = power1;
				}
				if (currentPower6 == 1) {
					onPower62 ();
					powerImage.sprite = power1;
					powerImage2.sprite = power2;
				}
				if (currentPower6 == 2) {
					onPower63 ();
					powerImage.sprite = power2;
					powerImage2.sprite = power3;
				}
				if (currentPower6 == 3) {
					powerImage.sprite = power3;
					powerImage2.sprite = power3;
					maxLevelReached = true;
				} else maxLevelReached = false;
			}

			if (Menu2.Scroll == 4) {
				Wings6.SetActive (false);
				Armor6.SetActive (false);
				Jet6.SetActive (false);
				Power6.SetActive (false);
				FirePower6.SetActive (true);
				UpgradeIconArmor.SetActive (false);
				UpgradeIconPower.SetActive (false);
				UpgradeIconJet.SetActive (false);
				UpgradeIconFp.SetActive (true);
				HealthS.SetActive (false);
				BoostS.SetActive (false);
				PowerS.SetActive (false);
				FPS.SetActive (true);
				// Fire power has four selectors, and max is level 4 rather than 3.
				currentX6 = currentFP6;
				if (currentFP6 == 0) {
					onFP61 ();
					fpImage.sprite = fp0;
					fpImage2.sprite = fp1;
				}
				if (currentFP6 == 1) {
					onFP62 ();
					fpImage.sprite = fp1;
					fpImage2.sprite = fp2;
				}
				if (currentFP6 == 2) {
					onFP63 ();
					fpImage.sprite = fp2;
					fpImage2.sprite = fp3;
				}
				if (currentFP6 == 3) {
					onFP64 ();
					fpImage.sprite = fp3;
					fpImage2.sprite = fp4;
				}
				if (currentFP6 == 4) {
					fpImage.sprite = fp4;
					fpImage2.sprite = fp4;
					maxLevelReached = true;
				} else maxLevelReached = false;
			}

			// At max level no selector runs, so this shows whatever Price was last left.
			PriceUI.text = "" + Price;
			currentX6UI.text = "Level " + currentX6;


			// Hiding buyButton here only covers max level; showing it again is left to the money
			// and lock block below. The else-if test is equivalent to a plain else.
			if (maxLevelReached) {
				buyButton.SetActive (false);
				UpgradeToLevelUI.text = "Max Level Reached";
			} else if (maxLevelReached == false){
				UpgradeToLevelUI.text = "Level " + (currentX6 + 1);
			}
		}



		//Clamp ScrollPlus
		if (ScrollPlus < 0) ScrollPlus = 0;
		if (ScrollPlus > 4) ScrollPlus = 4;

		//Enough Money?
		if (Menu1.MenuScore >= Price) GotMoney = true;
		else if (Menu1.MenuScore < Price)	GotMoney = false;

		//Unlocked?
		if (cyLevel < reqLevel) unlocked = false;
		// These checks run for every character and use the Price and reqLevel left by the last
		// selector. Example: cyLevel 3 and reqLevel 4 give unlocked false.
		if (cyLevel >= reqLevel) unlocked = true;

		//Info to Buy!?
		if (character == 6)
		{
			// The locked case comes last and hides buyButton whatever the money state. In the two
			// unlocked cases the button reappears only below max level.
			if (GotMoney && unlocked){
				if (maxLevelReached == false) buyButton.SetActive (true);
				buyGreen.SetActive (true);
				buyRed.SetActive (false);
				levelNeeded.SetActive (false);
			}

			if (GotMoney == false && unlocked){
				if (maxLevelReached == false) buyButton.SetActive (true);
				buyGreen.SetActive (false);
				buyRed.SetActive (true);
				levelNeeded.SetActive (false);
			}

			if (unlocked == false){
				buyButton.SetActive (false);
				levelNeeded.SetActive (true);
				levelNeededUI.text = "Unlocked at Lv. " + reqLevel;
			}
		}

	}

	public void onBuyRed ()
	{
	}

	/// <summary>
	/// Adds 1000 to the shared score and saves it to "TotalScore" without any condition.
	/// </summary>
	public void onBuyGrey ()
	{
		Menu1.MenuScore = Menu1.MenuScore +  1000;
		PlayerPrefs.SetInt ("TotalScore", Menu1.MenuScore);
		PlayerPrefs.Save ();
	}

	/// <summary>
	/// Creates and configures a new AudioSource on this GameObject for each call, so calling it
	/// again adds another source rather than reusing one.
	/// </summary>
	public AudioSource AddAudio (AudioClip clip, bool loop, bool playAwake, float vol) {//add sound
		AudioSource newAudio = (AudioSource) gameObject.AddComponent (typeof(AudioSource));
		newAudio.clip = clip;
		newAudio.loop = loop;
		newAudio.playOnAwake = playAwake;
		newAudio.volume = vol;
		return newAudio;
	}

}
