/*
 * Runs the upgrade shop page for character 5. Start loads five part levels from PlayerPrefs. Each
 * Update, when the saved character is 5, turns those levels into stat bar fractions and picks the
 * page from Menu2.Scroll. It also primes the next level's price, code, required level and preview
 * stat by calling the matching on* handler. onBuy then spends Menu1.MenuScore on whatever Code
 * that priming left and saves the new level and score, so buying depends on Update having run
 * first. onLeft and onRight clear the preview until the next frame fills it again.
 */
using UnityEngine;
using UnityEngine.UI;

public class Upgrade5 : MonoBehaviour 
{

	/// <summary>
	/// Page roots for the five part categories; Update activates only the one that matches
	/// Menu2.Scroll.
	/// </summary>
	public GameObject Wings5;
	public GameObject Armor5;
	public GameObject Jet5;
	public GameObject Power5;
	public GameObject FirePower5;


	/// <summary>
	/// Per-character header objects; while character is 5, Update keeps only FiveUp active.
	/// </summary>
	public GameObject OneUp;
	public GameObject TwoUp;
	public GameObject ThreeUp;
	public GameObject FourUp;
	public GameObject FiveUp;
	public GameObject SixUp;

	/// <summary>
	/// Update likewise keeps only icon5 active in this set, and only icon55 in the set below.
	/// </summary>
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
	/// Saved part levels. Wings, armor, jet and power run from 0 to 3, and fire power from 0 to 4.
	/// They are static, so every instance shares them, and Start reloads them from PlayerPrefs keys
	/// with the same names.
	/// </summary>
	[System.NonSerialized] public static int currentWings5 = 0;
	[System.NonSerialized] public static int currentArmor5 = 0;
	[System.NonSerialized] public static int currentJet5 = 0;
	[System.NonSerialized] public static int currentPower5 = 0;
	[System.NonSerialized] public static int currentFP5 = 0;
	/// <summary>
	/// Player level, compared with reqLevel each frame to decide whether the pending upgrade is
	/// unlocked.
	/// </summary>
	[System.NonSerialized] public static int ygLevel = 0;

	/// <summary>
	/// Each stat has four values. The static stat0 is the raw value of the owned level, stat10 is
	/// the raw value of the previewed level set by an on* handler, and the unsuffixed and 1 fields
	/// are those two divided by the stat's maximum, giving bar fill fractions.
	/// </summary>
	public float speedStat;
	public Text speedStatUI;
	[System.NonSerialized] public static float speedStat0;
	public float speedStat1;
	public float speedStat10 = 0;
	
	public float powerStat;
	public Text powerStatUI;
	[System.NonSerialized] public static float powerStat0;
	public float powerStat1;
	public float powerStat10 = 0;

	public float healthStat;
	public Text healthStatUI;
	[System.NonSerialized] public static float healthStat0;
	public float healthStat1;
	public float healthStat10 = 0;
	
	public float boostStat;
	public Text boostStatUI;
	[System.NonSerialized] public static float boostStat0;
	public float boostStat1;
	public float boostStat10 = 0;

	public float fpStat;
	public Text fpStatUI;
	[System.NonSerialized] public static float fpStat0;
	public float fpStat1;
	public float fpStat10 = 0;

	/// <summary>
	/// Previewed fraction minus owned fraction; Update uses only its sign, to choose which preview
	/// bar is drawn.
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
	/// Recomputed each frame as Menu1.MenuScore &gt;= Price; onBuy does nothing while it is false.
	/// </summary>
	public bool GotMoney = false;
	public int Price = 0;
	public Text PriceUI;

	/// <summary>
	/// Pending purchase. The first digit is 5, the second picks the part (1 wings, 2 armor, 3 jet,
	/// 4 power, 5 fire power) and the last is the target level, so 542 sets currentPower5 to 2.
	/// onBuy resets it to 0 after applying it.
	/// </summary>
	public int Code;
	public int character;

	public float ScrollPlus;

	/// <summary>
	/// Player level needed for the pending purchase, set by the same handler that set Code and
	/// Price.
	/// </summary>
	public int reqLevel;

	/// <summary>
	/// Bars filled to the owned level's fraction.
	/// </summary>
	public Image speedBar;
	public Image powerBar;
	public Image healthBar;
	public Image boostBar;
	public Image fpBar;

	/// <summary>
	/// Preview bars, filled only when the previewed fraction is not lower than the owned one.
	/// </summary>
	public Image speedBar1;
	public Image powerBar1;
	public Image healthBar1;
	public Image boostBar1;
	public Image fpBar1;

	/// <summary>
	/// Preview bars, filled only when the previewed fraction is lower than the owned one.
	/// </summary>
	public Image speedBar2;
	public Image powerBar2;
	public Image healthBar2;
	public Image boostBar2;
	public Image fpBar2;

	public Image wingsImage;
	public Image wingsImage2;
	public Sprite wings0;
	public Sprite wings1;
	public Sprite wings2;
	public Sprite wings3;

	/// <summary>
	/// Sprite pairs: Update sets the first image to the owned level's sprite and the second to the
	/// next level's, or both to the last sprite at max level. Fire power has five sprites for its
	/// five levels.
	/// </summary>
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
	/// Affordable and unaffordable variants of the buy button, toggled in Update from GotMoney.
	/// </summary>
	public GameObject buyGreen;
	public GameObject buyRed;

	public bool unlocked;

	/// <summary>
	/// Owned level of the page on screen, copied from the matching static each frame and shown as
	/// "Level n".
	/// </summary>
	public int currentX5;
	public Text currentX5UI;

	public GameObject levelNeeded;
	public Text levelNeededUI;
	public GameObject buyButton;

	/// <summary>
	/// True when the page's part is at its top level; this hides buyButton and replaces the
	/// next-level label.
	/// </summary>
	public bool maxLevelReached = false;
	public GameObject UpgradeToLevel;
	public Text UpgradeToLevelUI;

	/// <summary>
	/// Per-category icons and stat labels, switched by page; the wings page leaves them in whatever
	/// state the previous page set.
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
	/// Filled in Awake by AddAudio; nothing assigned in the inspector survives that.
	/// </summary>
	public AudioSource AudioArmorUp;
	public AudioSource AudioPowerUp;
	public AudioSource AudioJetUp;
	public AudioSource AudioFPUp;
	public AudioSource AudioClick;

	/// <summary>
	/// Creates one AudioSource per clip on this object. Unity runs Awake before Start, so the
	/// sources exist before onBuy, onLeft or onRight can play them.
	/// </summary>
	public virtual void Awake()
	{
		
		AudioArmorUp = AddAudio (ClipArmorUp, false, false, 1.0f);
		AudioPowerUp = AddAudio (ClipPowerUp, false, false, 1.0f);
		AudioJetUp = AddAudio (ClipJetUp, false, false, 1.0f);
		AudioFPUp = AddAudio (ClipFPUp, false, false, 1.0f);
		AudioClick = AddAudio (ClipClick, false, false, 1.0f);

	}

	/// <summary>
	/// PlayerPrefs.GetInt returns 0 for a missing key, so a fresh save starts every part and the
	/// player level at 0.
	/// </summary>
	public virtual void Start()
	{
			ygLevel = PlayerPrefs.GetInt ("ygLevel");
			currentWings5 = PlayerPrefs.GetInt ("currentWings5");
			currentPower5 = PlayerPrefs.GetInt ("currentPower5");
			currentArmor5 = PlayerPrefs.GetInt ("currentArmor5");
			currentJet5 = PlayerPrefs.GetInt ("currentJet5");
			currentFP5 = PlayerPrefs.GetInt ("currentFP5");

	}

	/// <summary>
	/// Applies the purchase queued in Code, saving the new level and the reduced score. Each
	/// matching branch sets Code to 0, so the later checks cannot match and one call applies at
	/// most one level. A Code of 0 or any unlisted value changes nothing but still clears the
	/// previews. The required level is not checked here; Update hides buyButton while the upgrade
	/// is locked.
	/// </summary>
	public virtual void onBuy()
	{

		if (GotMoney == true) 
		{
			if (Code == 510)
			{
				currentWings5 = 0;
				PlayerPrefs.SetInt ("currentWings5", currentWings5);
				PlayerPrefs.Save ();
				Menu1.MenuScore = Menu1.MenuScore - Price;
				Code = 0;
			}
			if (Code == 511)
			{
				currentWings5 = 1;
				PlayerPrefs.SetInt ("currentWings5", currentWings5);
				PlayerPrefs.Save ();
				// Price was set by the same handler that set Code, so the amount deducted belongs
				// to the level bought.
				Menu1.MenuScore = Menu1.MenuScore - Price;
				PlayerPrefs.SetInt("TotalScore", Menu1.MenuScore);
				PlayerPrefs.Save ();
				Code = 0;
			}
			if (Code == 512)
			{
				currentWings5 = 2;
				PlayerPrefs.SetInt ("currentWings5", currentWings5);
				PlayerPrefs.Save ();
				Menu1.MenuScore = Menu1.MenuScore - Price;
				PlayerPrefs.SetInt("TotalScore", Menu1.MenuScore);
				PlayerPrefs.Save ();
				Code = 0;
			}
			if (Code == 513)
			{
				currentWings5 = 3;
				PlayerPrefs.SetInt ("currentWings5", currentWings5);
				PlayerPrefs.Save ();
				Menu1.MenuScore = Menu1.MenuScore - Price;
				PlayerPrefs.SetInt("TotalScore", Menu1.MenuScore);
				PlayerPrefs.Save ();
				Code = 0;
			}

			//armor
			if (Code == 520)
			{
				// Armor, jet, power and fire power branches play their category sound; the wings
				// branches play none.
				AudioArmorUp.Play();
				currentArmor5 = 0;
				PlayerPrefs.SetInt ("currentArmor5", currentArmor5);
				PlayerPrefs.Save ();
				Menu1.MenuScore = Menu1.MenuScore - Price;
				PlayerPrefs.SetInt("TotalScore", Menu1.MenuScore);
				PlayerPrefs.Save ();
				Code = 0;
			}
			if (Code == 521)
			{
				AudioArmorUp.Play();
				currentArmor5 = 1;
				PlayerPrefs.SetInt ("currentArmor5", currentArmor5);
				PlayerPrefs.Save ();
				Menu1.MenuScore = Menu1.MenuScore - Price;
				PlayerPrefs.SetInt("TotalScore", Menu1.MenuScore);
				PlayerPrefs.Save ();
				Code = 0;
			}
			if (Code == 522)
			{
				AudioArmorUp.Play();
				currentArmor5 = 2;
				PlayerPrefs.SetInt ("currentArmor5", currentArmor5);
				PlayerPrefs.Save ();
				Menu1.MenuScore = Menu1.MenuScore - Price;
				PlayerPrefs.SetInt("TotalScore", Menu1.MenuScore);
				PlayerPrefs.Save ();
				Code = 0;
			}
			if (Code == 523)
			{
				AudioArmorUp.Play();
				currentArmor5 = 3;
				PlayerPrefs.SetInt ("currentArmor5", currentArmor5);
				PlayerPrefs.Save ();
				Menu1.MenuScore = Menu1.MenuScore - Price;
				PlayerPrefs.SetInt("TotalScore", Menu1.MenuScore);
				PlayerPrefs.Save ();
				Code = 0;
			}

			//jet boost
			if (Code == 530)
			{
				AudioJetUp.Play();
				currentJet5 = 0;
				PlayerPrefs.SetInt ("currentJet5", currentJet5);
				PlayerPrefs.Save ();
				Menu1.MenuScore = Menu1.MenuScore - Price;
				PlayerPrefs.SetInt("TotalScore", Menu1.MenuScore);
				PlayerPrefs.Save ();
				Code = 0;
			}
			if (Code == 531)
			{
				AudioJetUp.Play();
				currentJet5 = 1;
				PlayerPrefs.SetInt ("currentJet5", currentJet5);
				PlayerPrefs.Save ();
				Menu1.MenuScore = Menu1.MenuScore - Price;
				PlayerPrefs.SetInt("TotalScore", Menu1.MenuScore);
				PlayerPrefs.Save ();
				Code = 0;
			}
			if (Code == 532)
			{
				AudioJetUp.Play();
				currentJet5 = 2;
				PlayerPrefs.SetInt ("currentJet5", currentJet5);
				PlayerPrefs.Save ();
				Menu1.MenuScore = Menu1.MenuScore - Price;
				PlayerPrefs.SetInt("TotalScore", Menu1.MenuScore);
				PlayerPrefs.Save ();
				Code = 0;
			}
			if (Code == 533)
			{
				AudioJetUp.Play();
				currentJet5 = 3;
				PlayerPrefs.SetInt ("currentJet5", currentJet5);
				PlayerPrefs.Save ();
				Menu1.MenuScore = Menu1.MenuScore - Price;
				PlayerPrefs.SetInt("TotalScore", Menu1.MenuScore);
				PlayerPrefs.Save ();
				Code = 0;
			}

			//power
			if (Code == 540)
			{
				AudioPowerUp.Play();
				currentPower5 = 0;
				PlayerPrefs.SetInt ("currentPower5", currentPower5);
				PlayerPrefs.Save ();
				Menu1.MenuScore = Menu1.MenuScore - Price;
				PlayerPrefs.SetInt("TotalScore", Menu1.MenuScore);
				PlayerPrefs.Save ();
				Code = 0;
			}
			if (Code == 541)
			{
				AudioPowerUp.Play();
				currentPower5 = 1;
				PlayerPrefs.SetInt ("currentPower5", currentPower5);
				PlayerPrefs.Save ();
				Menu1.MenuScore = Menu1.MenuScore - Price;
				PlayerPrefs.SetInt("TotalScore", Menu1.MenuScore);
				PlayerPrefs.Save ();
				Code = 0;
			}
			if (Code == 542)
			{
				AudioPowerUp.Play();
				currentPower5 = 2;
				PlayerPrefs.SetInt ("currentPower5", currentPower5);
				PlayerPrefs.Save ();
				Menu1.MenuScore = Menu1.MenuScore - Price;
				PlayerPrefs.SetInt("TotalScore", Menu1.MenuScore);
				PlayerPrefs.Save ();
				Code = 0;
			}
			if (Code == 543)
			{
				AudioPowerUp.Play();
				currentPower5 = 3;
				PlayerPrefs.SetInt ("currentPower5", currentPower5);
				PlayerPrefs.Save ();
				Menu1.MenuScore = Menu1.MenuScore - Price;
				PlayerPrefs.SetInt("TotalScore", Menu1.MenuScore);
				PlayerPrefs.Save ();
				Code = 0;
			}

			//fire Power
			if (Code == 550)
			{
				AudioFPUp.Play();
				currentFP5 = 0;
				PlayerPrefs.SetInt ("currentFP5", currentFP5);
				PlayerPrefs.Save ();
				Menu1.MenuScore = Menu1.MenuScore - Price;
				PlayerPrefs.SetInt("TotalScore", Menu1.MenuScore);
				PlayerPrefs.Save ();
				Code = 0;
			}
			if (Code == 551)
			{
				AudioFPUp.Play();
				currentFP5 = 1;
				PlayerPrefs.SetInt ("currentFP5", currentFP5);
				PlayerPrefs.Save ();
				Menu1.MenuScore = Menu1.MenuScore - Price;
				PlayerPrefs.SetInt("TotalScore", Menu1.MenuScore);
				PlayerPrefs.Save ();
				Code = 0;
			}
			if (Code == 552)
			{
				AudioFPUp.Play();
				currentFP5 = 2;
				PlayerPrefs.SetInt ("currentFP5", currentFP5);
				PlayerPrefs.Save ();
				Menu1.MenuScore = Menu1.MenuScore - Price;
				PlayerPrefs.SetInt("TotalScore", Menu1.MenuScore);
				PlayerPrefs.Save ();
				Code = 0;
			}
			if (Code == 553)
			{
				AudioFPUp.Play();
				currentFP5 = 3;
				PlayerPrefs.SetInt ("currentFP5", currentFP5);
				PlayerPrefs.Save ();
				Menu1.MenuScore = Menu1.MenuScore - Price;
				PlayerPrefs.SetInt("TotalScore", Menu1.MenuScore);
				PlayerPrefs.Save ();
				Code = 0;
			}
			if (Code == 554)
			{
				AudioFPUp.Play();
				currentFP5 = 4;
				PlayerPrefs.SetInt ("currentFP5", currentFP5);
				PlayerPrefs.Save ();
				Menu1.MenuScore = Menu1.MenuScore - Price;
				PlayerPrefs.SetInt("TotalScore", Menu1.MenuScore);
				PlayerPrefs.Save ();
				Code = 0;
			}



			//reset stat addings
			speedStat10 = 0;
			// Together with speedStat10 above, this leaves no preview until the next Update primes
			// the following level again.
			powerStat10 = 0;
			healthStat10 = 0;
			boostStat10 = 0;
			fpStat10 = 0;

		}

	}

	/// <summary>
	/// Each level handler sets Price, Code, the previewed raw stat and reqLevel. Update calls only
	/// the handlers for levels above 0.
	/// </summary>
	public virtual void onWings50()
	{
		Price = 0;
		Code = 510;
		speedStat10 = 7;
		reqLevel = 0;
	}
	/// <summary>
	/// Its stat value matches what Update derives for currentWings5 == 1, so after this level is
	/// bought the owned bar reaches the value the preview showed.
	/// </summary>
	public virtual void onWings51()
	{
		Price = 2;
		Code = 511;
		speedStat10 = 11;
		reqLevel = 2;
	}
	public virtual void onWings52()
	{
		Price = 4;
		Code = 512;
		speedStat10 = 17;
		reqLevel = 4;
	}
	public virtual void onWings53()
	{
		Price = 6;
		Code = 513;
		speedStat10 = 22;
		reqLevel = 11;
	}

	////////////////////////////////////////////////////////////////////////

	//armor
	public virtual void onArmor50()
	{
		Price = 0;
		Code = 520;
		healthStat10 = 5;
		reqLevel = 0;
	}
	public virtual void onArmor51()
	{
		Price = 10000;
		Code = 521;
		healthStat10 = 6.5f;
		reqLevel = 3;
	}
	public virtual void onArmor52()
	{
		Price = 18000;
		Code = 522;
		healthStat10 = 8.5f;
		reqLevel = 5;
	}
	public virtual void onArmor53()
	{
		Price = 25000;
		Code = 523;
		healthStat10 = 10;
		reqLevel = 8;
	}

	////////////////////////////////////////////////////////////////////////
	
	//jet boost
	public virtual void onJet50()
	{
		Price = 0;
		Code = 530;
		boostStat10 = 4;
		reqLevel = 0;
	}
	public virtual void onJet51()
	{
		Price = 1000;
		Code = 531;
		boostStat10 = 6;
		reqLevel = 1;
	}
	public virtual void onJet52()
	{
		Price = 2500;
		Code = 532;
		boostStat10 = 8;
		reqLevel = 4;
	}
	public virtual void onJet53()
	{
		Price = 5000;
		Code = 533;
		boostStat10 = 10;
		reqLevel = 6;
	}

	////////////////////////////////////////////////////////////////////////

	//power
	public virtual void onPower50()
	{
		Price = 0;
		Code = 540;
		powerStat10 = 20;
		reqLevel = 0;
	}
	public virtual void onPower51()
	{
		Price = 7500;
		Code = 541;
		powerStat10 = 22;
		reqLevel = 2;
	}
	public virtual void onPower52()
	{
		Price = 15000;
		Code = 542;
		powerStat10 = 24;
		reqLevel = 4;
	}
	public virtual void onPower53()
	{
		Price = 20000;
		Code = 543;
		powerStat10 = 27;
		reqLevel = 5;
	}

	////////////////////////////////////////////////////////////////////////

	//fire power
	public virtual void onFP50()
	{
		Price = 0;
		Code = 550;
		fpStat10 = 0.3f;
		reqLevel = 0;
	}
	public virtual void onFP51()
	{
		Price = 1500;
		Code = 551;
		fpStat10 = 0.4f;
		// reqLevel is 0 here, so this first fire power step counts as unlocked whenever ygLevel is
		// at least 0.
		reqLevel = 0;
	}
	public virtual void onFP52()
	{
		Price = 5000;
		Code = 552;
		fpStat10 = 0.5f;
		reqLevel = 4;
	}
	public virtual void onFP53()
	{
		Price = 10000;
		Code = 553;
		fpStat10 = 0.6f;
		reqLevel = 5;
	}
	public virtual void onFP54()
	{
		Price = 24000;
		Code = 554;
		fpStat10 = 0.7f;
		reqLevel = 8;
	}


	/// <summary>
	/// Clears the preview and price. When character is 5, Update primes them again for the current
	/// page on the next frame.
	/// </summary>
	public virtual void onRight()
	{
		AudioClick.Play();
		speedStat10 = 0;
		powerStat10 = 0;
		healthStat10 = 0;
		boostStat10 = 0;
		fpStat10 = 0;
		Price = 0;
	}
	/// <summary>
	/// Same reset as onRight.
	/// </summary>
	public virtual void onLeft()
	{
		AudioClick.Play();
		speedStat10 = 0;
		powerStat10 = 0;
		healthStat10 = 0;
		boostStat10 = 0;
		fpStat10 = 0;
		Price = 0;
	}
	/// <summary>
	/// Reads character from PlayerPrefs every frame. The whole character 5 block, including the
	/// priming of Price and reqLevel, is skipped for other characters. The money and lock checks
	/// below still run on the last primed values.
	/// </summary>
	public virtual void Update()
	{

		character = PlayerPrefs.GetInt ("character");
		// These tables repeat the raw stat values of the on* handlers. A level outside a table
		// leaves the static stat0 at its previous value.
		if (character == 5) 
		{
			//speed
			if (currentWings5 == 0)
				speedStat0 = 7;
			if (currentWings5 == 1)
				speedStat0 = 11;
			if (currentWings5 == 2)
				speedStat0 = 17;
			if (currentWings5 == 3)
				speedStat0 = 22;

			//power
			if (currentPower5 == 0)
				powerStat0 = 20;
			if (currentPower5 == 1)
				powerStat0 = 22;
			if (currentPower5 == 2)
				powerStat0 = 24;
			if (currentPower5 == 3)
				powerStat0 = 27;

			//health
			if (currentArmor5 == 0)
				healthStat0 = 5;
			if (currentArmor5 == 1)
				healthStat0 = 6.5f;
			if (currentArmor5 == 2)
				healthStat0 = 8.5f;
			if (currentArmor5 == 3)
				healthStat0 = 10;

			//boost
			if (currentJet5 == 0)
				boostStat0 = 4;
			if (currentJet5 == 1)
				boostStat0 = 6;
			if (currentJet5 == 2)
				boostStat0 = 8;
			if (currentJet5 == 3)
				boostStat0 = 10;

			//fp
			if (currentFP5 == 0)
				fpStat0 = 0.3f;
			if (currentFP5 == 1)
				fpStat0 = 0.4f;
			if (currentFP5 == 2)
				fpStat0 = 0.5f;
			if (currentFP5 == 3)
				fpStat0 = 0.6f;
			if (currentFP5 == 4)
				fpStat0 = 0.7f;


			//speed stat bar
			speedStat = speedStat0 / 25;
			//power stat bar
			powerStat = powerStat0 / 27;
			//health stat bar
			healthStat = healthStat0 / 10;
			//boost stat bar
			boostStat = boostStat0 / 20;
			//fp stat bar
			fpStat = fpStat0 / 0.8f;

		
			// Preview fractions use the same divisors. The handler that set stat10 ran in the
			// previous frame's page block. For example, owned wings level 1 gives 11/25 = 0.44,
			// and onWings52 set speedStat10 = 17, so speedStat1 = 0.68 and speedAdd = 0.24.
			speedStat1 = speedStat10 / 25;
			//power stat bar
			powerStat1 = powerStat10 / 27;
			//health stat bar
			healthStat1 = healthStat10 / 10;
			//boost stat bar
			boostStat1 = boostStat10 / 20;
			//fp stat bar
			fpStat1 = fpStat10 / 0.8f;


			//speed addition calculations
			speedAdd = speedStat1 - speedStat;
			//power addition calculations
			powerAdd = powerStat1 - powerStat;
			//health addition calculations
			healthAdd = healthStat1 - healthStat;
			//boost addition calculations
			boostAdd = boostStat1 - boostStat;
			//fp addition calculations
			fpAdd = fpStat1 - fpStat;


			//fill bars
			speedBar.fillAmount = speedStat;
			powerBar.fillAmount = powerStat;
			healthBar.fillAmount = healthStat;
			boostBar.fillAmount = boostStat;
			fpBar.fillAmount = fpStat;

			//fill bars1
			if (speedAdd < 0)
				speedBar1.fillAmount = 0;
			else
				speedBar1.fillAmount = speedStat1;
			
			// At most one preview bar per stat is nonzero: bar1 when the preview is at least the
			// owned value, bar2 when it is lower. In the speed example, speedBar1 fills to 0.68
			// and speedBar2 to 0. On the wings page healthStat10 is 0, so healthAdd is negative
			// and both health preview bars end up at 0.
			if (powerAdd < 0)
				powerBar1.fillAmount = 0;
			else
				powerBar1.fillAmount = powerStat1;
			
			if (healthAdd < 0)
				healthBar1.fillAmount = 0;
			else
				healthBar1.fillAmount = healthStat1;
			
			if (boostAdd < 0)
				boostBar1.fillAmount = 0;
			else
				boostBar1.fillAmount = boostStat1;
			
			if (fpAdd < 0)
				fpBar1.fillAmount = 0;
			else
				fpBar1.fillAmount = fpStat1;

			//fill bars2
			if (speedAdd < 0)
				speedBar2.fillAmount = speedStat1;
			else
				speedBar2.fillAmount = 0;
			
			if (powerAdd < 0)
				powerBar2.fillAmount = powerStat1;
			else
				powerBar2.fillAmount = 0;
			
			if (healthAdd < 0)
				healthBar2.fillAmount = healthStat1;
			else
				healthBar2.fillAmount = 0;
			
			if (boostAdd < 0)
				boostBar2.fillAmount = boostStat1;
			else
				boostBar2.fillAmount = 0;
			
			if (fpAdd < 0)
				fpBar2.fillAmount = fpStat1;
			else
				fpBar2.fillAmount = 0;

			// Shows only this character's header and icons, every frame while character is 5.
			OneUp.SetActive(false);
			TwoUp.SetActive(false);
			ThreeUp.SetActive(false);
			FourUp.SetActive(false);
			FiveUp.SetActive(true);
			SixUp.SetActive(false);

			icon1.SetActive(false);
			icon2.SetActive(false);
			icon3.SetActive(false);
			icon4.SetActive(false);
			icon5.SetActive(true);
			icon6.SetActive(false);

			icon11.SetActive(false);
			icon22.SetActive(false);
			icon33.SetActive(false);
			icon44.SetActive(false);
			icon55.SetActive(true);
			icon66.SetActive(false);

			if (Menu2.Scroll == 0)
			{
				Wings5.SetActive(true);
				Armor5.SetActive(false);
				Jet5.SetActive(false);
				Power5.SetActive(false);
				FirePower5.SetActive(false);

				// The wings page sets maxLevelReached from its own level; no wings sprites are
				// swapped here.
				currentX5 = currentWings5;

				// Primes the next level each frame. At level 3 no handler runs, so Price, Code and
				// reqLevel keep the values of the last handler called.
				if (currentWings5 == 0)
				{onWings51();}
				if (currentWings5 == 1)
				{onWings52();}
				if (currentWings5 == 2)
				{onWings53();}
				if (currentWings5 != 3)
					maxLevelReached = false;
				else maxLevelReached = true;


			}

			if (Menu2.Scroll == 1)
			{
				Wings5.SetActive(false);
				Armor5.SetActive(true);
				Jet5.SetActive(false);
				Power5.SetActive(false);
				FirePower5.SetActive(false);

				UpgradeIconArmor.SetActive(true);
				UpgradeIconPower.SetActive(false);
				UpgradeIconJet.SetActive(false);
				UpgradeIconFp.SetActive(false);

				HealthS.SetActive(true);
				BoostS.SetActive(false);
				PowerS.SetActive(false);
				FPS.SetActive(false);

				currentX5 = currentArmor5;

				// The else binds only to the level-3 check, so levels 0 to 2 all clear
				// maxLevelReached.
				if (currentArmor5 == 0)
				{onArmor51();
					armorImage.sprite = armor0;
					armorImage2.sprite = armor1;}
				if (currentArmor5 == 1)
				{onArmor52();
					armorImage.sprite = armor1;
					armorImage2.sprite = armor2;}
				if (currentArmor5 == 2)
				{onArmor53();
					armorImage.sprite = armor2;
					armorImage2.sprite = armor3;}
				if (currentArmor5 == 3)
				{
					armorImage.sprite = armor3;
					armorImage2.sprite = armor3;
					maxLevelReached = true;}
				else
					maxLevelReached = false;
			}

			if (Menu2.Scroll == 2)
			{
				Wings5.SetActive(false);
				Armor5.SetActive(false);
				Jet5.SetActive(true);
				Power5.SetActive(false);
				FirePower5.SetActive(false);

				UpgradeIconArmor.SetActive(false);
				UpgradeIconPower.SetActive(false);
				UpgradeIconJet.SetActive(true);
				UpgradeIconFp.SetActive(false);

				HealthS.SetActive(false);
				BoostS.SetActive(true);
				PowerS.SetActive(false);
				FPS.SetActive(false);

				currentX5 = currentJet5;

				if (currentJet5 == 0)
				{onJet51();
					jetImage.sprite = jet0;
					jetImage2.sprite = jet1;}
				if (currentJet5 == 1)
				{onJet52();
					jetImage.sprite = jet1;
					jetImage2.sprite = jet2;}
				if (currentJet5 == 2)
				{onJet53();
					jetImage.sprite = jet2;
					jetImage2.sprite = jet3;}
				if (currentJet5 == 3)
				{
					jetImage.sprite = jet3;
					jetImage2.sprite = jet3;
					maxLevelReached = true;}
				else
					maxLevelReached = false;
			}

			if (Menu2.Scroll == 3)
			{
				Wings5.SetActive(false);
				Armor5.SetActive(false);
				Jet5.SetActive(false);
				Power5.SetActive(true);
				FirePower5.SetActive(false);

				UpgradeIconArmor.SetActive(false);
				UpgradeIconPower.SetActive(true);
				UpgradeIconJet.SetActive(false);
				UpgradeIconFp.SetActive(false);

				HealthS.SetActive(false);
				BoostS.SetActive(false);
				PowerS.SetActive(true);
				FPS.SetActive(false);

				currentX5 = currentPower5;

				if (currentPower5 == 0)
				{onPower51();
					powerImage.sprite = power0;
					powerImage2.sprite = power1;}
				if (currentPower5 == 1)
				{onPower52();
					powerImage.sprite = power1;
					powerImage2.sprite = power2;}
				if (currentPower5 == 2)
				{onPower53();
					powerImage.sprite = power2;
					powerImage2.sprite = power3;}
				if (currentPower5 == 3)
				{
					powerImage.sprite = power3;
					powerImage2.sprite = power3;
					maxLevelReached = true;}
				else
					maxLevelReached = false;
			}

			if (Menu2.Scroll == 4)
			{
				Wings5.SetActive(false);
				Armor5.SetActive(false);
				Jet5.SetActive(false);
				Power5.SetActive(false);
				FirePower5.SetActive(true);

				UpgradeIconArmor.SetActive(false);
				UpgradeIconPower.SetActive(false);
				UpgradeIconJet.SetActive(false);
				UpgradeIconFp.SetActive(true);

				HealthS.SetActive(false);
				BoostS.SetActive(false);
				PowerS.SetActive(false);
				FPS.SetActive(true);

				currentX5 = currentFP5;

				// Fire power has one more step than the other parts, so level 3 still primes
				// onFP54 and only level 4 counts as max.
				if (currentFP5 == 0)
				{onFP51();
					fpImage.sprite = fp0;
					fpImage2.sprite = fp1;}
				if (currentFP5 == 1)
				{onFP52();
					fpImage.sprite = fp1;
					fpImage2.sprite = fp2;}
				if (currentFP5 == 2)
				{onFP53();
					fpImage.sprite = fp2;
					fpImage2.sprite = fp3;}
				if (currentFP5 == 3)
				{onFP54();
					fpImage.sprite = fp3;
					fpImage2.sprite = fp4;}
				if (currentFP5 == 4)
				{
					fpImage.sprite = fp4;
					fpImage2.sprite = fp4;
					maxLevelReached = true;}
				else
					maxLevelReached = false;
			}


			// The label shows the next level number, for example "Level 2" when currentX5 is 1.
			PriceUI.text = Price.ToString ();
			currentX5UI.text = "Level " + currentX5.ToString();

			// buyButton is hidden here, and the branches below skip re-enabling it while
			// maxLevelReached is true.
			if (maxLevelReached) {
								buyButton.SetActive (false);
								UpgradeToLevelUI.text = "Max Level Reached";
					} 

						if (maxLevelReached == false)
								UpgradeToLevelUI.text = "Level " + (currentX5 + 1).ToString ();

			}

		// Clamps ScrollPlus to the range 0 to 4 every frame, whatever the character.
		if (ScrollPlus < 0)
			ScrollPlus = 0;
		if (ScrollPlus > 4)
			ScrollPlus = 4;

		// For example, with MenuScore 9000 and Price 10000, GotMoney is false and the red button
		// shows.
		if (Menu1.MenuScore >= Price)
			GotMoney = true;
		else if (Menu1.MenuScore < Price)
			GotMoney = false;

		// With reqLevel 8 and ygLevel 5, the upgrade is locked.
		if (ygLevel < reqLevel)
			unlocked = false;

		if (ygLevel >= reqLevel)
			unlocked = true;



		if (character == 5)
		{
			// The maxLevelReached check guards only the buyButton line, so buyGreen and buyRed
			// still follow GotMoney at max level.
			if (GotMoney && unlocked)
			{
				if (maxLevelReached == false)
				buyButton.SetActive(true);
				buyGreen.SetActive(true);
				buyRed.SetActive(false);
				levelNeeded.SetActive(false);
			}

			if (GotMoney == false && unlocked)
			{
				if (maxLevelReached == false)
				buyButton.SetActive(true);
				buyGreen.SetActive(false);
				buyRed.SetActive(true);
				levelNeeded.SetActive(false);
			}

			// Hides the buy button and shows the required level, for example "Unlocked at Lv. 8".
			// buyGreen and buyRed keep their last state.
			if (unlocked == false)
			{
				buyButton.SetActive(false);
				levelNeeded.SetActive(true);
				levelNeededUI.text = "Unlocked at Lv. " + reqLevel.ToString();
			}




		}
					
}


	public virtual void onBuyRed()
	{
	}
	/// <summary>
	/// Adds 1000 to Menu1.MenuScore and saves it as TotalScore, with no price or level check.
	/// </summary>
	public virtual void onBuyGrey()
	{
		Menu1.MenuScore = Menu1.MenuScore + 1000;
		PlayerPrefs.SetInt("TotalScore", Menu1.MenuScore);
		PlayerPrefs.Save ();
	}

	/// <summary>
	/// Each call adds another AudioSource component to this GameObject, so Awake's five calls leave
	/// five separate sources.
	/// </summary>
	public virtual AudioSource AddAudio(AudioClip clip, bool loop, bool playAwake, float vol)
	{
		AudioSource newAudio = (AudioSource) gameObject.AddComponent(typeof(AudioSource));
		newAudio.clip = clip;
		newAudio.loop = loop;
		newAudio.playOnAwake = playAwake;
		newAudio.volume = vol;
		return newAudio;
	}
}
