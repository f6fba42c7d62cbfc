/*
 * Runs the upgrade shop for the character whose saved "character" preference is 3. Start loads the
 * saved part levels and rdLevel from PlayerPrefs into static fields. On every Update while that
 * character is chosen, it turns each level into a stat value and scales those values into bar fill
 * amounts. For the part panel chosen by Menu2.Scroll, it then calls the next tier's method, which
 * sets Price, Code, reqLevel and a preview stat. Update compares Menu1.MenuScore with Price and
 * rdLevel with reqLevel to pick the buy-button state. onBuy uses the selected Code to store the
 * new level and take the price from the score.
 */
using System;

using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

[Serializable]
public class Upgrade3 : MonoBehaviour
{
	public GameObject Wings3;

	public GameObject Armor3;

	public GameObject Jet3;

	public GameObject Power3;

	public GameObject FirePower3;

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
	/// Part levels are static, so every instance and any other class reading Upgrade3 sees the same
	/// values. Update's tables handle 0 to 3 for wings, armor, jet and power, and 0 to 4 for FP.
	/// </summary>
	[NonSerialized]
	public static int currentWings3;

	[NonSerialized]
	public static int currentArmor3;

	[NonSerialized]
	public static int currentJet3;

	[NonSerialized]
	public static int currentPower3;

	[NonSerialized]
	public static int currentFP3;

	/// <summary>
	/// This is loaded once in Start and compared against reqLevel in each Update to set unlocked.
	/// </summary>
	[NonSerialized]
	public static int rdLevel;

	public float speedStat;

	public Text speedStatUI;

	/// <summary>
	/// The suffixes form a pattern that repeats for each stat. The 0 field is the raw value of the
	/// owned tier. The plain field is that value scaled into 0..1 for the bar. The 10 field is the
	/// raw preview value set by a tier method, and the 1 field is the preview scaled the same way.
	/// </summary>
	[NonSerialized]
	public static float speedStat0;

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
	/// Each Add field is the scaled preview minus the scaled current value. Its sign decides
	/// whether the preview is drawn on the Bar1 image or the Bar2 image.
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
	/// Update recalculates this every frame. onBuy does nothing while it is false.
	/// </summary>
	public bool GotMoney;

	public int Price;

	public Text PriceUI;

	/// <summary>
	/// Code is a three-digit selector. The tens digit names the part (1 wings, 2 armor, 3 jet, 4
	/// power, 5 FP) and the units digit names the target tier. For example, 342 means power tier 2.
	/// </summary>
	public int Code;

	public int character;

	/// <summary>
	/// Update clamps this into the range [0, 4] each frame. No other code here reads it.
	/// </summary>
	public float ScrollPlus;

	/// <summary>
	/// This is the rdLevel needed for the selected tier. It is set only by the tier methods.
	/// </summary>
	public int reqLevel;

	public Image speedBar;

	public Image powerBar;

	public Image healthBar;

	public Image boostBar;

	public Image fpBar;

	/// <summary>
	/// The Bar1 images show the preview when it is not lower than the current value. The Bar2
	/// images show it when it is lower.
	/// </summary>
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

	public GameObject buyGreen;

	public GameObject buyRed;

	public bool unlocked;

	/// <summary>
	/// This copies the level of the part on the open panel. It drives the "Level N" and "Level N+1"
	/// labels.
	/// </summary>
	public int currentX3;

	public Text currentX3UI;

	public GameObject levelNeeded;

	public Text levelNeededUI;

	public GameObject buyButton;

	/// <summary>
	/// When true, the buy button is hidden and the next-level label reads "Max Level Reached".
	/// </summary>
	public bool maxLevelReached;

	public GameObject UpgradeToLevel;

	public Text UpgradeToLevelUI;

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
	/// Creates five AudioSources on this GameObject, each non-looping, not playing on awake and at
	/// volume 1. Because Awake runs before Start and before any UI callback, the Play calls in
	/// onBuy, onRight and onLeft always find a source.
	/// </summary>
	public virtual void Awake()
	{
		AudioArmorUp = AddAudio(ClipArmorUp, false, false, 1f);
		AudioPowerUp = AddAudio(ClipPowerUp, false, false, 1f);
		AudioJetUp = AddAudio(ClipJetUp, false, false, 1f);
		AudioFPUp = AddAudio(ClipFPUp, false, false, 1f);
		AudioClick = AddAudio(ClipClick, false, false, 1f);
	}

	/// <summary>
	/// PlayerPrefs.GetInt returns 0 for a missing key, so with no saved data every part starts at
	/// tier 0 and rdLevel starts at 0.
	/// </summary>
	public virtual void Start()
	{
		rdLevel = PlayerPrefs.GetInt("rdLevel");
		currentWings3 = PlayerPrefs.GetInt("currentWings3");
		currentPower3 = PlayerPrefs.GetInt("currentPower3");
		currentArmor3 = PlayerPrefs.GetInt("currentArmor3");
		currentJet3 = PlayerPrefs.GetInt("currentJet3");
		currentFP3 = PlayerPrefs.GetInt("currentFP3");
	}

	/// <summary>
	/// Acts on the tier that Update last selected, using the GotMoney value from that Update. The
	/// matching branch sets the level, saves it, subtracts Price and clears Code. For example, with
	/// Code 332, Price 1000 and MenuScore 1500, currentJet3 becomes 2, MenuScore becomes 500, and
	/// TotalScore is saved as 500.
	/// </summary>
	public virtual void onBuy()
	{
		if (!GotMoney)
		{
			return;
		}
		if (Code == 310)
		{
			currentWings3 = 0;
			PlayerPrefs.SetInt("currentWings3", currentWings3);
			PlayerPrefs.Save();
			Menu1.MenuScore -= Price;
			// Code goes back to 0 after each purchase. A second onBuy before Update reselects a
			// tier then matches no branch and takes nothing.
			Code = 0;
		}
		if (Code == 311)
		{
			currentWings3 = 1;
			PlayerPrefs.SetInt("currentWings3", currentWings3);
			PlayerPrefs.Save();
			Menu1.MenuScore -= Price;
			PlayerPrefs.SetInt("TotalScore", Menu1.MenuScore);
			PlayerPrefs.Save();
			Code = 0;
		}
		if (Code == 312)
		{
			currentWings3 = 2;
			PlayerPrefs.SetInt("currentWings3", currentWings3);
			PlayerPrefs.Save();
			Menu1.MenuScore -= Price;
			PlayerPrefs.SetInt("TotalScore", Menu1.MenuScore);
			PlayerPrefs.Save();
			Code = 0;
		}
		if (Code == 313)
		{
			currentWings3 = 3;
			PlayerPrefs.SetInt("currentWings3", currentWings3);
			PlayerPrefs.Save();
			Menu1.MenuScore -= Price;
			PlayerPrefs.SetInt("TotalScore", Menu1.MenuScore);
			PlayerPrefs.Save();
			Code = 0;
		}
		if (Code == 320)
		{
			AudioArmorUp.Play();
			currentArmor3 = 0;
			PlayerPrefs.SetInt("currentArmor3", currentArmor3);
			PlayerPrefs.Save();
			Menu1.MenuScore -= Price;
			PlayerPrefs.SetInt("TotalScore", Menu1.MenuScore);
			PlayerPrefs.Save();
			Code = 0;
		}
		if (Code == 321)
		{
			AudioArmorUp.Play();
			currentArmor3 = 1;
			PlayerPrefs.SetInt("currentArmor3", currentArmor3);
			PlayerPrefs.Save();
			Menu1.MenuScore -= Price;
			PlayerPrefs.SetInt("TotalScore", Menu1.MenuScore);
			PlayerPrefs.Save();
			Code = 0;
		}
		if (Code == 322)
		{
			AudioArmorUp.Play();
			currentArmor3 = 2;
			PlayerPrefs.SetInt("currentArmor3", currentArmor3);
			PlayerPrefs.Save();
			Menu1.MenuScore -= Price;
			PlayerPrefs.SetInt("TotalScore", Menu1.MenuScore);
			PlayerPrefs.Save();
			Code = 0;
		}
		if (Code == 323)
		{
			AudioArmorUp.Play();
			currentArmor3 = 3;
			PlayerPrefs.SetInt("currentArmor3", currentArmor3);
			PlayerPrefs.Save();
			Menu1.MenuScore -= Price;
			PlayerPrefs.SetInt("TotalScore", Menu1.MenuScore);
			PlayerPrefs.Save();
			Code = 0;
		}
		if (Code == 330)
		{
			AudioJetUp.Play();
			currentJet3 = 0;
			PlayerPrefs.SetInt("currentJet3", currentJet3);
			PlayerPrefs.Save();
			Menu1.MenuScore -= Price;
			PlayerPrefs.SetInt("TotalScore", Menu1.MenuScore);
			PlayerPrefs.Save();
			Code = 0;
		}
		if (Code == 331)
		{
			AudioJetUp.Play();
			currentJet3 = 1;
			PlayerPrefs.SetInt("currentJet3", currentJet3);
			PlayerPrefs.Save();
			Menu1.MenuScore -= Price;
			PlayerPrefs.SetInt("TotalScore", Menu1.MenuScore);
			PlayerPrefs.Save();
			Code = 0;
		}
		if (Code == 332)
		{
			AudioJetUp.Play();
			currentJet3 = 2;
			PlayerPrefs.SetInt("currentJet3", currentJet3);
			PlayerPrefs.Save();
			Menu1.MenuScore -= Price;
			PlayerPrefs.SetInt("TotalScore", Menu1.MenuScore);
			PlayerPrefs.Save();
			Code = 0;
		}
		if (Code == 333)
		{
			AudioJetUp.Play();
			currentJet3 = 3;
			PlayerPrefs.SetInt("currentJet3", currentJet3);
			PlayerPrefs.Save();
			Menu1.MenuScore -= Price;
			PlayerPrefs.SetInt("TotalScore", Menu1.MenuScore);
			PlayerPrefs.Save();
			Code = 0;
		}
		if (Code == 340)
		{
			AudioPowerUp.Play();
			currentPower3 = 0;
			PlayerPrefs.SetInt("currentPower3", currentPower3);
			PlayerPrefs.Save();
			Menu1.MenuScore -= Price;
			PlayerPrefs.SetInt("TotalScore", Menu1.MenuScore);
			PlayerPrefs.Save();
			Code = 0;
		}
		if (Code == 341)
		{
			AudioPowerUp.Play();
			currentPower3 = 1;
			PlayerPrefs.SetInt("currentPower3", currentPower3);
			PlayerPrefs.Save();
			Menu1.MenuScore -= Price;
			PlayerPrefs.SetInt("TotalScore", Menu1.MenuScore);
			PlayerPrefs.Save();
			Code = 0;
		}
		if (Code == 342)
		{
			AudioPowerUp.Play();
			currentPower3 = 2;
			PlayerPrefs.SetInt("currentPower3", currentPower3);
			PlayerPrefs.Save();
			Menu1.MenuScore -= Price;
			PlayerPrefs.SetInt("TotalScore", Menu1.MenuScore);
			PlayerPrefs.Save();
			Code = 0;
		}
		if (Code == 343)
		{
			AudioPowerUp.Play();
			currentPower3 = 3;
			PlayerPrefs.SetInt("currentPower3", currentPower3);
			PlayerPrefs.Save();
			Menu1.MenuScore -= Price;
			PlayerPrefs.SetInt("TotalScore", Menu1.MenuScore);
			PlayerPrefs.Save();
			Code = 0;
		}
		if (Code == 350)
		{
			AudioFPUp.Play();
			currentFP3 = 0;
			PlayerPrefs.SetInt("currentFP3", currentFP3);
			PlayerPrefs.Save();
			Menu1.MenuScore -= Price;
			PlayerPrefs.SetInt("TotalScore", Menu1.MenuScore);
			PlayerPrefs.Save();
			Code = 0;
		}
		if (Code == 351)
		{
			AudioFPUp.Play();
			currentFP3 = 1;
			PlayerPrefs.SetInt("currentFP3", currentFP3);
			PlayerPrefs.Save();
			Menu1.MenuScore -= Price;
			PlayerPrefs.SetInt("TotalScore", Menu1.MenuScore);
			PlayerPrefs.Save();
			Code = 0;
		}
		if (Code == 352)
		{
			AudioFPUp.Play();
			currentFP3 = 2;
			PlayerPrefs.SetInt("currentFP3", currentFP3);
			PlayerPrefs.Save();
			Menu1.MenuScore -= Price;
			PlayerPrefs.SetInt("TotalScore", Menu1.MenuScore);
			PlayerPrefs.Save();
			Code = 0;
		}
		if (Code == 353)
		{
			AudioFPUp.Play();
			currentFP3 = 3;
			PlayerPrefs.SetInt("currentFP3", currentFP3);
			PlayerPrefs.Save();
			Menu1.MenuScore -= Price;
			PlayerPrefs.SetInt("TotalScore", Menu1.MenuScore);
			PlayerPrefs.Save();
			Code = 0;
		}
		if (Code == 354)
		{
			AudioFPUp.Play();
			currentFP3 = 4;
			PlayerPrefs.SetInt("currentFP3", currentFP3);
			PlayerPrefs.Save();
			Menu1.MenuScore -= Price;
			PlayerPrefs.SetInt("TotalScore", Menu1.MenuScore);
			PlayerPrefs.Save();
			Code = 0;
		}
		// Clearing the previews makes every Add value negative or zero until the next Update calls
		// the following tier method again.
		speedStat10 = 0f;
		powerStat10 = 0f;
		healthStat10 = 0f;
		boostStat10 = 0f;
		fpStat10 = 0f;
	}

	/// <summary>
	/// Tier methods only stage a choice and buy nothing. Update calls the method for level + 1 on
	/// every frame, so any value set here by another caller is replaced while that part's panel is
	/// open.
	/// </summary>
	public virtual void onWings30()
	{
		Price = 0;
		Code = 310;
		speedStat10 = 5f;
		reqLevel = 0;
	}

	/// <summary>
	/// These wing prices are single digits, while the tiers of the other parts cost hundreds or
	/// thousands.
	/// </summary>
	public virtual void onWings31()
	{
		Price = 2;
		Code = 311;
		speedStat10 = 6f;
		reqLevel = 2;
	}

	public virtual void onWings32()
	{
		Price = 4;
		Code = 312;
		speedStat10 = 8f;
		reqLevel = 4;
	}

	public virtual void onWings33()
	{
		Price = 6;
		Code = 313;
		speedStat10 = 9f;
		reqLevel = 11;
	}

	/// <summary>
	/// The preview values here must match Update's armor table. For example, onArmor32 stages 4,
	/// which is the healthStat0 value for currentArmor3 == 2.
	/// </summary>
	public virtual void onArmor30()
	{
		Price = 0;
		Code = 320;
		healthStat10 = 2f;
		reqLevel = 0;
	}

	public virtual void onArmor31()
	{
		Price = 1000;
		Code = 321;
		healthStat10 = 3f;
		reqLevel = 1;
	}

	public virtual void onArmor32()
	{
		Price = 5000;
		Code = 322;
		healthStat10 = 4f;
		reqLevel = 3;
	}

	public virtual void onArmor33()
	{
		Price = 10000;
		Code = 323;
		healthStat10 = 5f;
		reqLevel = 6;
	}

	/// <summary>
	/// Each jet tier's boostStat10 equals the boostStat0 that Update assigns once that level is
	/// owned: 10, 13, 16 and 20.
	/// </summary>
	public virtual void onJet30()
	{
		Price = 0;
		Code = 330;
		boostStat10 = 10f;
		reqLevel = 0;
	}

	public virtual void onJet31()
	{
		Price = 500;
		Code = 331;
		boostStat10 = 13f;
		reqLevel = 1;
	}

	public virtual void onJet32()
	{
		Price = 1000;
		Code = 332;
		boostStat10 = 16f;
		reqLevel = 4;
	}

	public virtual void onJet33()
	{
		Price = 5000;
		Code = 333;
		boostStat10 = 20f;
		reqLevel = 6;
	}

	/// <summary>
	/// The power previews run 17, 19, 21 and 23, against a bar maximum of 27.
	/// </summary>
	public virtual void onPower30()
	{
		Price = 0;
		Code = 340;
		powerStat10 = 17f;
		reqLevel = 0;
	}

	public virtual void onPower31()
	{
		Price = 1500;
		Code = 341;
		powerStat10 = 19f;
		reqLevel = 1;
	}

	public virtual void onPower32()
	{
		Price = 4000;
		Code = 342;
		powerStat10 = 21f;
		reqLevel = 4;
	}

	public virtual void onPower33()
	{
		Price = 10000;
		Code = 343;
		powerStat10 = 23f;
		reqLevel = 6;
	}

	/// <summary>
	/// FP has five tiers (0 to 4), one more than the other parts. Its top preview of 0.8 exactly
	/// fills the bar.
	/// </summary>
	public virtual void onFP30()
	{
		Price = 0;
		Code = 350;
		fpStat10 = 0.4f;
		reqLevel = 0;
	}

	public virtual void onFP31()
	{
		Price = 1000;
		Code = 351;
		fpStat10 = 0.5f;
		reqLevel = 1;
	}

	public virtual void onFP32()
	{
		Price = 2500;
		Code = 352;
		fpStat10 = 0.6f;
		reqLevel = 3;
	}

	public virtual void onFP33()
	{
		Price = 8000;
		Code = 353;
		fpStat10 = 0.7f;
		reqLevel = 5;
	}

	public virtual void onFP34()
	{
		Price = 15000;
		Code = 354;
		fpStat10 = 0.8f;
		reqLevel = 7;
	}

	/// <summary>
	/// Plays the click sound and clears the previews and Price. Price stays 0 only until the next
	/// Update selects a tier for the panel. Menu2.Scroll is not changed here.
	/// </summary>
	public virtual void onRight()
	{
		AudioClick.Play();
		speedStat10 = 0f;
		powerStat10 = 0f;
		healthStat10 = 0f;
		boostStat10 = 0f;
		fpStat10 = 0f;
		Price = 0;
	}

	/// <summary>
	/// This is identical to onRight.
	/// </summary>
	public virtual void onLeft()
	{
		AudioClick.Play();
		speedStat10 = 0f;
		powerStat10 = 0f;
		healthStat10 = 0f;
		boostStat10 = 0f;
		fpStat10 = 0f;
		Price = 0;
	}

	/// <summary>
	/// The "character" preference is read every frame, and all panel and bar work runs only for 3.
	/// The affordability and unlock checks near the end run whichever character is set.
	/// </summary>
	public virtual void Update()
	{
		character = PlayerPrefs.GetInt("character");
		if (character == 3)
		{
			// These tables repeat the values in the tier methods, so both must change together. A
			// level outside the listed values leaves the static stat at whatever it held before.
			if (currentWings3 == 0)
			{
				speedStat0 = 5f;
			}
			if (currentWings3 == 1)
			{
				speedStat0 = 6f;
			}
			if (currentWings3 == 2)
			{
				speedStat0 = 8f;
			}
			if (currentWings3 == 3)
			{
				speedStat0 = 9f;
			}
			if (currentPower3 == 0)
			{
				powerStat0 = 17f;
			}
			if (currentPower3 == 1)
			{
				powerStat0 = 19f;
			}
			if (currentPower3 == 2)
			{
				powerStat0 = 21f;
			}
			if (currentPower3 == 3)
			{
				powerStat0 = 23f;
			}
			if (currentArmor3 == 0)
			{
				healthStat0 = 2f;
			}
			if (currentArmor3 == 1)
			{
				healthStat0 = 3f;
			}
			if (currentArmor3 == 2)
			{
				healthStat0 = 4f;
			}
			if (currentArmor3 == 3)
			{
				healthStat0 = 5f;
			}
			if (currentJet3 == 0)
			{
				boostStat0 = 10f;
			}
			if (currentJet3 == 1)
			{
				boostStat0 = 13f;
			}
			if (currentJet3 == 2)
			{
				boostStat0 = 16f;
			}
			if (currentJet3 == 3)
			{
				boostStat0 = 20f;
			}
			if (currentFP3 == 0)
			{
				fpStat0 = 0.4f;
			}
			if (currentFP3 == 1)
			{
				fpStat0 = 0.5f;
			}
			if (currentFP3 == 2)
			{
				fpStat0 = 0.6f;
			}
			if (currentFP3 == 3)
			{
				fpStat0 = 0.7f;
			}
			if (currentFP3 == 4)
			{
				fpStat0 = 0.8f;
			}
			// Each divisor is that bar's full-scale value: 25 speed, 27 power, 10 health, 20 boost
			// and 0.8 FP. For example, powerStat0 19 gives 19 / 27 ≈ 0.704 fill, and FP 0.8 gives
			// 1.
			speedStat = speedStat0 / 25f;
			powerStat = powerStat0 / 27f;
			healthStat = healthStat0 / 10f;
			boostStat = boostStat0 / 20f;
			fpStat = fpStat0 / 0.8f;
			// A zero preview, as left by onBuy, onRight or onLeft, scales to 0.
			speedStat1 = speedStat10 / 25f;
			powerStat1 = powerStat10 / 27f;
			healthStat1 = healthStat10 / 10f;
			boostStat1 = boostStat10 / 20f;
			fpStat1 = fpStat10 / 0.8f;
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
			// Within each pair, only one of Bar1 and Bar2 can be non-zero. For example, current
			// speed 6 (0.24) with preview 8 (0.32) gives speedAdd 0.08, so Bar1 is 0.32 and Bar2
			// is 0.
			if (!(speedAdd < 0f))
			{
				speedBar1.fillAmount = speedStat1;
			}
			else
			{
				speedBar1.fillAmount = 0f;
			}
			if (!(powerAdd < 0f))
			{
				powerBar1.fillAmount = powerStat1;
			}
			else
			{
				powerBar1.fillAmount = 0f;
			}
			if (!(healthAdd < 0f))
			{
				healthBar1.fillAmount = healthStat1;
			}
			else
			{
				healthBar1.fillAmount = 0f;
			}
			if (!(boostAdd < 0f))
			{
				boostBar1.fillAmount = boostStat1;
			}
			else
			{
				boostBar1.fillAmount = 0f;
			}
			if (!(fpAdd < 0f))
			{
				fpBar1.fillAmount = fpStat1;
			}
			else
			{
				fpBar1.fillAmount = 0f;
			}
			// A preview lower than the current value goes to Bar2. Bar1 is zeroed in that case, so
			// the lower preview is not drawn over the current bar.
			if (!(speedAdd >= 0f))
			{
				speedBar2.fillAmount = speedStat1;
			}
			else
			{
				speedBar2.fillAmount = 0f;
			}
			if (!(powerAdd >= 0f))
			{
				powerBar2.fillAmount = powerStat1;
			}
			else
			{
				powerBar2.fillAmount = 0f;
			}
			if (!(healthAdd >= 0f))
			{
				healthBar2.fillAmount = healthStat1;
			}
			else
			{
				healthBar2.fillAmount = 0f;
			}
			if (!(boostAdd >= 0f))
			{
				boostBar2.fillAmount = boostStat1;
			}
			else
			{
				boostBar2.fillAmount = 0f;
			}
			if (!(fpAdd >= 0f))
			{
				fpBar2.fillAmount = fpStat1;
			}
			else
			{
				fpBar2.fillAmount = 0f;
			}
			// These fixed toggles mark the third slot of each icon set as the active character.
			OneUp.SetActive(false);
			TwoUp.SetActive(false);
			ThreeUp.SetActive(true);
			FourUp.SetActive(false);
			FiveUp.SetActive(false);
			SixUp.SetActive(false);
			icon1.SetActive(false);
			icon2.SetActive(false);
			icon3.SetActive(true);
			icon4.SetActive(false);
			icon5.SetActive(false);
			icon6.SetActive(false);
			icon11.SetActive(false);
			icon22.SetActive(false);
			icon33.SetActive(true);
			icon44.SetActive(false);
			icon55.SetActive(false);
			icon66.SetActive(false);
			// Scroll values 0 to 4 select wings, armor, jet, power and FP. Each panel stages the
			// tier one above the owned level. At the top level no tier method runs, so Price, Code
			// and reqLevel keep whatever was last set.
			if (Menu2.Scroll == 0)
			{
				Wings3.SetActive(true);
				Armor3.SetActive(false);
				Jet3.SetActive(false);
				Power3.SetActive(false);
				FirePower3.SetActive(false);
				// Unlike the other panels, this one sets no sprites and toggles no upgrade icons
				// or stat groups.
				currentX3 = currentWings3;
				if (currentWings3 == 0)
				{
					onWings31();
				}
				if (currentWings3 == 1)
				{
					onWings32();
				}
				if (currentWings3 == 2)
				{
					onWings33();
				}
				// Wings tops out at level 3, the same as armor, jet and power.
				if (currentWings3 != 3)
				{
					maxLevelReached = false;
				}
				else maxLevelReached = true;
			}
			if (Menu2.Scroll == 1)
			{
				Wings3.SetActive(false);
				Armor3.SetActive(true);
				Jet3.SetActive(false);
				Power3.SetActive(false);
				FirePower3.SetActive(false);
				UpgradeIconArmor.SetActive(true);
				UpgradeIconPower.SetActive(false);
				UpgradeIconJet.SetActive(false);
				UpgradeIconFp.SetActive(false);
				HealthS.SetActive(true);
				BoostS.SetActive(false);
				PowerS.SetActive(false);
				FPS.SetActive(false);
				currentX3 = currentArmor3;
				if (currentArmor3 == 0)
				{
					onArmor31();
					armorImage.sprite = armor0;
					armorImage2.sprite = armor1;
				}
				if (currentArmor3 == 1)
				{
					onArmor32();
					armorImage.sprite = armor1;
					armorImage2.sprite = armor2;
				}
				if (currentArmor3 == 2)
				{
					onArmor33();
					armorImage.sprite = armor2;
					armorImage2.sprite = armor3;
				}
				// The else branch belongs only to this test, so levels 0 to 2 end with
				// maxLevelReached false.
				if (currentArmor3 == 3)
				{
					armorImage.sprite = armor3;
					armorImage2.sprite = armor3;
					maxLevelReached = true;
				}
				else
				{
					maxLevelReached = false;
				}
			}
			if (Menu2.Scroll == 2)
			{
				Wings3.SetActive(false);
				Armor3.SetActive(false);
				Jet3.SetActive(true);
				Power3.SetActive(false);
				FirePower3.SetActive(false);
				UpgradeIconArmor.SetActive(false);
				UpgradeIconPower.SetActive(false);
				UpgradeIconJet.SetActive(true);
				UpgradeIconFp.SetActive(false);
				HealthS.SetActive(false);
				BoostS.SetActive(true);
				PowerS.SetActive(false);
				FPS.SetActive(false);
				currentX3 = currentJet3;
				if (currentJet3 == 0)
				{
					onJet31();
					jetImage.sprite = jet0;
					jetImage2.sprite = jet1;
				}
				if (currentJet3 == 1)
				{
					onJet32();
					jetImage.sprite = jet1;
					jetImage2.sprite = jet2;
				}
				if (currentJet3 == 2)
				{
					onJet33();
					jetImage.sprite = jet2;
					jetImage2.sprite = jet3;
				}
				if (currentJet3 == 3)
				{
					jetImage.sprite = jet3;
					jetImage2.sprite = jet3;
					maxLevelReached = true;
				}
				else
				{
					maxLevelReached = false;
				}
			}
			if (Menu2.Scroll == 3)
			{
				Wings3.SetActive(false);
				Armor3.SetActive(false);
				Jet3.SetActive(false);
				Power3.SetActive(true);
				FirePower3.SetActive(false);
				UpgradeIconArmor.SetActive(false);
				UpgradeIconPower.SetActive(true);
				UpgradeIconJet.SetActive(false);
				UpgradeIconFp.SetActive(false);
				HealthS.SetActive(false);
				BoostS.SetActive(false);
				PowerS.SetActive(true);
				FPS.SetActive(false);
				currentX3 = currentPower3;
				if (currentPower3 == 0)
				{
					onPower31();
					powerImage.sprite = power0;
					powerImage2.sprite = power1;
				}
				if (currentPower3 == 1)
				{
					onPower32();
					powerImage.sprite = power1;
					powerImage2.sprite = power2;
				}
				if (currentPower3 == 2)
				{
					onPower33();
					powerImage.sprite = power2;
					powerImage2.sprite = power3;
				}
				if (currentPower3 == 3)
				{
					powerImage.sprite = power3;
					powerImage2.sprite = power3;
					maxLevelReached = true;
				}
				else
				{
					maxLevelReached = false;
				}
			}
			if (Menu2.Scroll == 4)
			{
				Wings3.SetActive(false);
				Armor3.SetActive(false);
				Jet3.SetActive(false);
				Power3.SetActive(false);
				FirePower3.SetActive(true);
				UpgradeIconArmor.SetActive(false);
				UpgradeIconPower.SetActive(false);
				UpgradeIconJet.SetActive(false);
				UpgradeIconFp.SetActive(true);
				HealthS.SetActive(false);
				BoostS.SetActive(false);
				PowerS.SetActive(false);
				FPS.SetActive(true);
				currentX3 = currentFP3;
				if (currentFP3 == 0)
				{
					onFP31();
					fpImage.sprite = fp0;
					fpImage2.sprite = fp1;
				}
				if (currentFP3 == 1)
				{
					onFP32();
					fpImage.sprite = fp1;
					fpImage2.sprite = fp2;
				}
				if (currentFP3 == 2)
				{
					onFP33();
					fpImage.sprite = fp2;
					fpImage2.sprite = fp3;
				}
				// FP has one extra step before max. Level 3 stages onFP34 and shows sprites fp3 to
				// fp4.
				if (currentFP3 == 3)
				{
					onFP34();
					fpImage.sprite = fp3;
					fpImage2.sprite = fp4;
				}
				// At level 4, both images show the fp4 sprite.
				if (currentFP3 == 4)
				{
					fpImage.sprite = fp4;
					fpImage2.sprite = fp4;
					maxLevelReached = true;
				}
				else
				{
					maxLevelReached = false;
				}
			}
			// The label shows the staged Price, which at max level is the last tier's price.
			PriceUI.text = Price.ToString();
			currentX3UI.text = "Level " + currentX3.ToString();
			// At max the buy button is hidden and stays hidden, because the later blocks re-enable
			// it only when maxLevelReached is false.
			if (maxLevelReached)
			{
				buyButton.SetActive(false);
				UpgradeToLevelUI.text = "Max Level Reached";
			}
			if (!maxLevelReached)
			{
				UpgradeToLevelUI.text = "Level " + (currentX3 + 1).ToString();
			}
		}
		// Values below 0 become 0 and values above 4 become 4. Values in between pass through
		// unchanged.
		if (!(ScrollPlus >= 0f))
		{
			ScrollPlus = 0f;
		}
		if (!(ScrollPlus <= 4f))
		{
			ScrollPlus = 4f;
		}
		// An equal score counts as enough. For example, MenuScore 1000 with Price 1000 sets
		// GotMoney to true.
		if (Menu1.MenuScore >= Price)
		{
			GotMoney = true;
		}
		else if (Menu1.MenuScore < Price)
		{
			GotMoney = false;
		}
		// reqLevel comes from whichever tier was staged most recently, so the check follows the
		// tier the open panel offers.
		if (rdLevel < reqLevel)
		{
			unlocked = false;
		}
		if (rdLevel >= reqLevel)
		{
			unlocked = true;
		}
		// Green shows when the tier is both affordable and unlocked, and red when it is unlocked
		// but unaffordable. When locked, the button is hidden and the label names the level; for
		// example, reqLevel 6 gives "Unlocked at Lv. 6".
		if (character == 3)
		{
			if (GotMoney && unlocked)
			{
				if (!maxLevelReached)
				{
					buyButton.SetActive(true);
				}
				buyGreen.SetActive(true);
				buyRed.SetActive(false);
				levelNeeded.SetActive(false);
			}
			if (!GotMoney && unlocked)
			{
				if (!maxLevelReached)
				{
					buyButton.SetActive(true);
				}
				buyGreen.SetActive(false);
				buyRed.SetActive(true);
				levelNeeded.SetActive(false);
			}
			if (!unlocked)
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
	/// Adds 1000 to MenuScore with no check and saves the new total as TotalScore. The next Update
	/// may then flip GotMoney to true.
	/// </summary>
	public virtual void onBuyGrey()
	{
		Menu1.MenuScore += 1000;
		PlayerPrefs.SetInt("TotalScore", Menu1.MenuScore);
		PlayerPrefs.Save();
	}

	/// <summary>
	/// Every call adds a new AudioSource component, and the caller keeps the returned reference.
	/// Calling it outside Awake would stack extra sources on the GameObject.
	/// </summary>
	public virtual AudioSource AddAudio(AudioClip clip, bool loop, bool playAwake, float vol)
	{
		AudioSource audioSource = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
		audioSource.clip = clip;
		audioSource.loop = loop;
		audioSource.playOnAwake = playAwake;
		audioSource.volume = vol;
		return audioSource;
	}

	public virtual void Main()
	{
	}
}
