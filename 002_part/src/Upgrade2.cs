/*
 * Runs the upgrade shop screen for one character, shown only while the "character" pref equals 2.
 * Start loads each part's saved level into static fields. Each frame, Update turns those levels
 * into normalized bar fills and uses Menu2.Scroll to pick which part's panel is shown. It then
 * calls one of the onX2N setters to stage the next tier's Price, Code, preview stat and reqLevel.
 * onBuy applies the staged Code, saving the new level and the reduced Menu1.MenuScore to
 * PlayerPrefs. Update must therefore run before a purchase for Code and GotMoney to hold current
 * values.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Upgrade2 : MonoBehaviour
{
    /// <summary>
    /// One panel per part; each Menu2.Scroll branch in Update activates its own panel and
    /// deactivates the other four.
    /// </summary>
    public GameObject Wings2;
    public GameObject Armor2;
    public GameObject Jet2;
    public GameObject Power2;
    public GameObject FirePower2;

    /// <summary>
    /// Whenever character is 2, Update activates only TwoUp among these six, and likewise only
    /// icon2 and icon22 in the two icon groups below.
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
    /// Saved part levels, read in Start and written in onBuy under PlayerPrefs keys spelled like
    /// the fields. Update's tables cover levels 0–3 for wings, armor, jet and power, and 0–4 for
    /// FP. Being static, they are shared by every instance and readable by other classes.
    /// </summary>
    [NonSerialized] public static int currentWings2;
    [NonSerialized] public static int currentArmor2;
    [NonSerialized] public static int currentJet2;
    [NonSerialized] public static int currentPower2;
    [NonSerialized] public static int currentFP2;

    /// <summary>
    /// Player level, read only in Start; it is compared with reqLevel in Update to decide whether
    /// the staged tier is unlocked.
    /// </summary>
    [NonSerialized] public static int bbLevel;

    // speed
    [NonSerialized] public static float speedStat;
    public Text speedStatUI;
    [NonSerialized] public static float speedStat0;
    public float speedStat1;
    public float speedStat10;

    // power
    [NonSerialized] public static float powerStat;
    public Text powerStatUI;
    [NonSerialized] public static float powerStat0;
    public float powerStat1;
    public float powerStat10;

    // health
    [NonSerialized] public static float healthStat;
    public Text healthStatUI;
    [NonSerialized] public static float healthStat0;
    public float healthStat1;
    public float healthStat10;

    // boost
    [NonSerialized] public static float boostStat;
    public Text boostStatUI;
    [NonSerialized] public static float boostStat0;
    public float boostStat1;
    public float boostStat10;

    // fp
    [NonSerialized] public static float fpStat;
    public Text fpStatUI;
    [NonSerialized] public static float fpStat0;
    public float fpStat1;
    public float fpStat10;

    // diffs (plus)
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
    /// Recomputed each frame as MenuScore &gt;= Price; onBuy does nothing while it is false.
    /// </summary>
    public bool GotMoney;
    /// <summary>
    /// Price and Code describe the staged purchase. In Code, the tens digit selects the part (1
    /// wings, 2 armor, 3 jet, 4 power, 5 FP) and the units digit the level it buys, e.g. 222 sets
    /// armor to level 2. onBuy resets Code to 0.
    /// </summary>
    public int Price;
    public Text PriceUI;
    public int Code;

    /// <summary>
    /// Minimum bbLevel for the staged tier, set together with Price by the setters.
    /// </summary>
    public int reqLevel;

    /// <summary>
    /// Re-read from PlayerPrefs every frame; all of Update's UI work and the buy-state block run
    /// only when it is 2.
    /// </summary>
    public int character;

    /// <summary>
    /// Clamped into 0–4 each frame, whatever the character.
    /// </summary>
    public float ScrollPlus;

    // upgrades bgs now (shown when lvl0)
    public Image speedBar;
    public Image powerBar;
    public Image healthBar;
    public Image boostBar;
    public Image fpBar;

    // comparison backgrounds
    public Image speedBar1;
    public Image powerBar1;
    public Image healthBar1;
    public Image boostBar1;
    public Image fpBar1;

    // plus adds afterwards
    public Image speedBar2;
    public Image powerBar2;
    public Image healthBar2;
    public Image boostBar2;
    public Image fpBar2;

    // wings images
    public Image wingsImage;
    public Image wingsImage2;
    public Sprite wings0;
    public Sprite wings1;
    public Sprite wings2;
    public Sprite wings3;

    // armor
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

    /// <summary>
    /// FP has a fifth sprite because its levels run 0–4.
    /// </summary>
    public Image fpImage;
    public Image fpImage2;
    public Sprite fp0;
    public Sprite fp1;
    public Sprite fp2;
    public Sprite fp3;
    public Sprite fp4;

    // bottom
    public GameObject buyGreen;
    public GameObject buyRed;

    // reqs
    public bool unlocked;

    /// <summary>
    /// Level of the part on screen, copied from the matching static field in Update; the "next
    /// level" label shows currentX2 + 1.
    /// </summary>
    public int currentX2;
    public Text currentX2UI;

    public GameObject levelNeeded;
    public Text levelNeededUI;
    public GameObject buyButton;
    /// <summary>
    /// Set by the active Scroll branch and true at the part's top level; it hides buyButton and
    /// swaps the label text.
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

    // sound
    public AudioClip ClipArmorUp;
    public AudioClip ClipPowerUp;
    public AudioClip ClipJetUp;
    public AudioClip ClipFPUp;
    public AudioClip ClipClick;

    /// <summary>
    /// Created in Awake by AddAudio. onBuy plays the armor, jet, power or FP source for those
    /// purchases, and onLeft/onRight play AudioClick.
    /// </summary>
    public AudioSource AudioArmorUp;
    public AudioSource AudioPowerUp;
    public AudioSource AudioJetUp;
    public AudioSource AudioFPUp;
    public AudioSource AudioClick;

    /// <summary>
    /// Adds five AudioSources to this GameObject, each non-looping, not playing on awake and at
    /// volume 1. Running in Awake makes them exist before any handler calls Play on them.
    /// </summary>
    public virtual void Awake()
    {
        AudioArmorUp = AddAudio(ClipArmorUp, false, false, 1.0f);
        AudioPowerUp = AddAudio(ClipPowerUp, false, false, 1.0f);
        AudioJetUp = AddAudio(ClipJetUp, false, false, 1.0f);
        AudioFPUp = AddAudio(ClipFPUp, false, false, 1.0f);
        AudioClick = AddAudio(ClipClick, false, false, 1.0f);
    }

    // Standard Unity entry point for initialization after Awake
    public virtual void Start()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so with no saved data every level and
        // bbLevel start at 0.
        bbLevel = PlayerPrefs.GetInt("bbLevel");
        currentWings2 = PlayerPrefs.GetInt("currentWings2");
        currentPower2 = PlayerPrefs.GetInt("currentPower2");
        currentArmor2 = PlayerPrefs.GetInt("currentArmor2");
        currentJet2 = PlayerPrefs.GetInt("currentJet2");
        currentFP2 = PlayerPrefs.GetInt("currentFP2");
    }

    /// <summary>
    /// Applies the purchase staged by the setter Update last called. It checks only GotMoney; the
    /// level requirement acts through buyButton visibility in Update. Example: MenuScore 1000 with
    /// armor level 0 on screen makes Update call onArmor21 (Price 800, Code 221). onBuy then sets
    /// currentArmor2 to 1 and MenuScore to 200. The next Update stages onArmor22 at Price 2500, so
    /// GotMoney turns false.
    /// </summary>
    public virtual void onBuy()
    {
        if (GotMoney == true)
        {
            if (Code == 210)
            {
                currentWings2 = 0;
                PlayerPrefs.SetInt("currentWings2", currentWings2);
                PlayerPrefs.Save();
                // Price is still the staged tier's value; saving it under TotalScore keeps the
                // stored total equal to Menu1.MenuScore.
                Menu1.MenuScore = Menu1.MenuScore - Price;
                PlayerPrefs.SetInt("TotalScore", Menu1.MenuScore);
                PlayerPrefs.Save();
                // With Code cleared, a repeat call before the next Update matches no branch, so no
                // level or score changes twice.
                Code = 0;
            }
            if (Code == 211)
            {
                currentWings2 = 1;
                PlayerPrefs.SetInt("currentWings2", currentWings2);
                PlayerPrefs.Save();
                Menu1.MenuScore = Menu1.MenuScore - Price;
                PlayerPrefs.SetInt("TotalScore", Menu1.MenuScore);
                PlayerPrefs.Save();
                Code = 0;
            }
            if (Code == 212)
            {
                currentWings2 = 2;
                PlayerPrefs.SetInt("currentWings2", currentWings2);
                PlayerPrefs.Save();
                Menu1.MenuScore = Menu1.MenuScore - Price;
                PlayerPrefs.SetInt("TotalScore", Menu1.MenuScore);
                PlayerPrefs.Save();
                Code = 0;
            }
            if (Code == 213)
            {
                currentWings2 = 3;
                PlayerPrefs.SetInt("currentWings2", currentWings2);
                PlayerPrefs.Save();
                Menu1.MenuScore = Menu1.MenuScore - Price;
                PlayerPrefs.SetInt("TotalScore", Menu1.MenuScore);
                PlayerPrefs.Save();
                Code = 0;
            }

            // 220s

            if (Code == 220)
            {
                AudioArmorUp.Play();
                currentArmor2 = 0;
                PlayerPrefs.SetInt("currentArmor2", currentArmor2);
                PlayerPrefs.Save();
                Menu1.MenuScore = Menu1.MenuScore - Price;
                PlayerPrefs.SetInt("TotalScore", Menu1.MenuScore);
                PlayerPrefs.Save();
                Code = 0;
            }
            if (Code == 221)
            {
                AudioArmorUp.Play();
                currentArmor2 = 1;
                PlayerPrefs.SetInt("currentArmor2", currentArmor2);
                PlayerPrefs.Save();
                Menu1.MenuScore = Menu1.MenuScore - Price;
                PlayerPrefs.SetInt("TotalScore", Menu1.MenuScore);
                PlayerPrefs.Save();
                Code = 0;
            }
            if (Code == 222)
            {
                AudioArmorUp.Play();
                currentArmor2 = 2;
                PlayerPrefs.SetInt("currentArmor2", currentArmor2);
                PlayerPrefs.Save();
                Menu1.MenuScore = Menu1.MenuScore - Price;
                PlayerPrefs.SetInt("TotalScore", Menu1.MenuScore);
                PlayerPrefs.Save();
                Code = 0;
            }
            if (Code == 223)
            {
                AudioArmorUp.Play();
                currentArmor2 = 3;
                PlayerPrefs.SetInt("currentArmor2", currentArmor2);
                PlayerPrefs.Save();
                Menu1.MenuScore = Menu1.MenuScore - Price;
                PlayerPrefs.SetInt("TotalScore", Menu1.MenuScore);
                PlayerPrefs.Save();
                Code = 0;
            }

            // 230s

            if (Code == 230)
            {
                AudioJetUp.Play();
                currentJet2 = 0;
                PlayerPrefs.SetInt("currentJet2", currentJet2);
                PlayerPrefs.Save();
                Menu1.MenuScore = Menu1.MenuScore - Price;
                PlayerPrefs.SetInt("TotalScore", Menu1.MenuScore);
                PlayerPrefs.Save();
                Code = 0;
            }
            if (Code == 231)
            {
                AudioJetUp.Play();
                currentJet2 = 1;
                PlayerPrefs.SetInt("currentJet2", currentJet2);
                PlayerPrefs.Save();
                Menu1.MenuScore = Menu1.MenuScore - Price;
                PlayerPrefs.SetInt("TotalScore", Menu1.MenuScore);
                PlayerPrefs.Save();
                Code = 0;
            }
            if (Code == 232)
            {
                AudioJetUp.Play();
                currentJet2 = 2;
                PlayerPrefs.SetInt("currentJet2", currentJet2);
                PlayerPrefs.Save();
                Menu1.MenuScore = Menu1.MenuScore - Price;
                PlayerPrefs.SetInt("TotalScore", Menu1.MenuScore);
                PlayerPrefs.Save();
                Code = 0;
            }
            if (Code == 233)
            {
                AudioJetUp.Play();
                currentJet2 = 3;
                PlayerPrefs.SetInt("currentJet2", currentJet2);
                PlayerPrefs.Save();
                Menu1.MenuScore = Menu1.MenuScore - Price;
                PlayerPrefs.SetInt("TotalScore", Menu1.MenuScore);
                PlayerPrefs.Save();
                Code = 0;
            }

            // 240s

            if (Code == 240)
            {
                AudioPowerUp.Play();
                currentPower2 = 0;
                PlayerPrefs.SetInt("currentPower2", currentPower2);
                PlayerPrefs.Save();
                Menu1.MenuScore = Menu1.MenuScore - Price;
                PlayerPrefs.SetInt("TotalScore", Menu1.MenuScore);
                PlayerPrefs.Save();
                Code = 0;
            }
            if (Code == 241)
            {
                AudioPowerUp.Play();
                currentPower2 = 1;
                PlayerPrefs.SetInt("currentPower2", currentPower2);
                PlayerPrefs.Save();
                Menu1.MenuScore = Menu1.MenuScore - Price;
                PlayerPrefs.SetInt("TotalScore", Menu1.MenuScore);
                PlayerPrefs.Save();
                Code = 0;
            }
            if (Code == 242)
            {
                AudioPowerUp.Play();
                currentPower2 = 2;
                PlayerPrefs.SetInt("currentPower2", currentPower2);
                PlayerPrefs.Save();
                Menu1.MenuScore = Menu1.MenuScore - Price;
                PlayerPrefs.SetInt("TotalScore", Menu1.MenuScore);
                PlayerPrefs.Save();
                Code = 0;
            }
            if (Code == 243)
            {
                AudioPowerUp.Play();
                currentPower2 = 3;
                PlayerPrefs.SetInt("currentPower2", currentPower2);
                PlayerPrefs.Save();
                Menu1.MenuScore = Menu1.MenuScore - Price;
                PlayerPrefs.SetInt("TotalScore", Menu1.MenuScore);
                PlayerPrefs.Save();
                Code = 0;
            }

            // 250s

            if (Code == 250)
            {
                AudioFPUp.Play();
                currentFP2 = 0;
                PlayerPrefs.SetInt("currentFP2", currentFP2);
                PlayerPrefs.Save();
                Menu1.MenuScore = Menu1.MenuScore - Price;
                PlayerPrefs.SetInt("TotalScore", Menu1.MenuScore);
                PlayerPrefs.Save();
                Code = 0;
            }
            if (Code == 251)
            {
                AudioFPUp.Play();
                currentFP2 = 1;
                PlayerPrefs.SetInt("currentFP2", currentFP2);
                PlayerPrefs.Save();
                Menu1.MenuScore = Menu1.MenuScore - Price;
                PlayerPrefs.SetInt("TotalScore", Menu1.MenuScore);
                PlayerPrefs.Save();
                Code = 0;
            }
            if (Code == 252)
            {
                AudioFPUp.Play();
                currentFP2 = 2;
                PlayerPrefs.SetInt("currentFP2", currentFP2);
                PlayerPrefs.Save();
                Menu1.MenuScore = Menu1.MenuScore - Price;
                PlayerPrefs.SetInt("TotalScore", Menu1.MenuScore);
                PlayerPrefs.Save();
                Code = 0;
            }
            if (Code == 253)
            {
                AudioFPUp.Play();
                currentFP2 = 3;
                PlayerPrefs.SetInt("currentFP2", currentFP2);
                PlayerPrefs.Save();
                Menu1.MenuScore = Menu1.MenuScore - Price;
                PlayerPrefs.SetInt("TotalScore", Menu1.MenuScore);
                PlayerPrefs.Save();
                Code = 0;
            }
            if (Code == 254)
            {
                AudioFPUp.Play();
                currentFP2 = 4;
                PlayerPrefs.SetInt("currentFP2", currentFP2);
                PlayerPrefs.Save();
                Menu1.MenuScore = Menu1.MenuScore - Price;
                PlayerPrefs.SetInt("TotalScore", Menu1.MenuScore);
                PlayerPrefs.Save();
                Code = 0;
            }

            // Clears the preview values for every part. The next Update restages them through the
            // setter for the new level; until then the preview bars read 0.
            speedStat10 = 0;
            powerStat10 = 0;
            healthStat10 = 0;
            boostStat10 = 0;
            fpStat10 = 0;
        }
    }

    /// <summary>
    /// Each setter stages one tier: its Price, Code, raw preview stat and reqLevel. The preview
    /// stat equals the value Update's table gives that level. For example, onWings22 stages speed
    /// 17, matching speedStat0 at wings level 2. Update calls the setter for the level after the
    /// current one.
    /// </summary>
    public virtual void onWings20()
    {
        Price = 3;
        Code = 210;
        speedStat10 = 7;
        reqLevel = 0;
    }

    /// <summary>
    /// Called by Update when wings are at level 0.
    /// </summary>
    public virtual void onWings21()
    {
        Price = 6;
        Code = 211;
        speedStat10 = 11;
        reqLevel = 0;
    }

    /// <summary>
    /// Requires bbLevel 3; Update calls it at wings level 1.
    /// </summary>
    public virtual void onWings22()
    {
        Price = 9;
        Code = 212;
        speedStat10 = 17;
        reqLevel = 3;
    }

    /// <summary>
    /// Last wings tier; at wings level 3 Update calls no setter.
    /// </summary>
    public virtual void onWings23()
    {
        Price = 10;
        Code = 213;
        speedStat10 = 22;
        reqLevel = 5;
    }
    /// <summary>
    /// Level-0 armor values, matching Update's level-0 row for health (3.5).
    /// </summary>
    public virtual void onArmor20()
    {
        Price = 3;
        Code = 220;
        healthStat10 = 3.5f;
        reqLevel = 0;
    }

    /// <summary>
    /// Called by Update at armor level 0; requires bbLevel 1.
    /// </summary>
    public virtual void onArmor21()
    {
        Price = 800;
        Code = 221;
        healthStat10 = 4.5f;
        reqLevel = 1;
    }

    public virtual void onArmor22()
    {
        Price = 2500;
        Code = 222;
        healthStat10 = 5.5f;
        reqLevel = 3;
    }

    /// <summary>
    /// Highest armor tier; health 7 fills 7/10 = 0.7 of the bar.
    /// </summary>
    public virtual void onArmor23()
    {
        Price = 10000;
        Code = 223;
        healthStat10 = 7;
        reqLevel = 5;
    }

    /// <summary>
    /// Price 0 means GotMoney is true for any non-negative score.
    /// </summary>
    public virtual void onJet20()
    {
        Price = 0;
        Code = 230;
        boostStat10 = 7;
        reqLevel = 0;
    }

    /// <summary>
    /// Called by Update at jet level 0; no level requirement.
    /// </summary>
    public virtual void onJet21()
    {
        Price = 250;
        Code = 231;
        boostStat10 = 10;
        reqLevel = 0;
    }

    public virtual void onJet22()
    {
        Price = 1000;
        Code = 232;
        boostStat10 = 12;
        reqLevel = 3;
    }

    /// <summary>
    /// Highest jet tier; boost 14 normalizes to 14/20 = 0.7.
    /// </summary>
    public virtual void onJet23()
    {
        Price = 2500;
        Code = 233;
        boostStat10 = 14;
        reqLevel = 7;
    }
    /// <summary>
    /// Level-0 power values, matching Update's power table row 0.
    /// </summary>
    public virtual void onPower20()
    {
        Price = 0;
        Code = 240;
        powerStat10 = 18;
        reqLevel = 0;
    }

    public virtual void onPower21()
    {
        Price = 500;
        Code = 241;
        powerStat10 = 20;
        reqLevel = 2;
    }

    public virtual void onPower22()
    {
        Price = 3500;
        Code = 242;
        powerStat10 = 22;
        reqLevel = 4;
    }

    /// <summary>
    /// Highest power tier; 23/27 is about 0.852 of the bar.
    /// </summary>
    public virtual void onPower23()
    {
        Price = 10000;
        Code = 243;
        powerStat10 = 23;
        reqLevel = 6;
    }
    /// <summary>
    /// A preview of 0 equals fpStat0 at level 0, so fpAdd is 0 and fpBar1 gets a fill of 0.
    /// </summary>
    public virtual void onFP20()
    {
        Price = 0;
        Code = 250;
        fpStat10 = 0;
        reqLevel = 0;
    }

    public virtual void onFP21()
    {
        Price = 200;
        Code = 251;
        fpStat10 = 0.1f;
        reqLevel = 1;
    }

    public virtual void onFP22()
    {
        Price = 2000;
        Code = 252;
        fpStat10 = 0.2f;
        reqLevel = 4;
    }

    /// <summary>
    /// Called by Update at FP level 2.
    /// </summary>
    public virtual void onFP23()
    {
        Price = 5000;
        Code = 253;
        fpStat10 = 0.3f;
        reqLevel = 5;
    }
    /// <summary>
    /// FP has one more tier than the other parts; Code 254 sets currentFP2 to 4.
    /// </summary>
    public virtual void onFP24()
    {
        Price = 10000;
        Code = 254;
        fpStat10 = 0.4f;
        reqLevel = 6;
    }

    /// <summary>
    /// Plays the click, clears every preview stat and Price. The next Update restages them for
    /// whichever part Menu2.Scroll then selects.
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
    /// Same body as onRight.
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
    /// Each frame while character is 2, it runs four steps in order. First it maps levels to raw
    /// stats and normalizes them. Then it fills the bars, toggles panels and calls the next-tier
    /// setter. Finally it updates the labels. The buy-state block at the end uses the Price and
    /// reqLevel staged in this frame.
    /// </summary>
    public virtual void Update()
    {
        // Read every frame, so a change made elsewhere takes effect on the next frame.
        character = PlayerPrefs.GetInt("character");

        if (character == 2)
        {
            // STATS (in scale 0~1)
            if (currentWings2 == 0)
            {
                speedStat0 = 7;
            }
            if (currentWings2 == 1)
            {
                speedStat0 = 11;
            }
            if (currentWings2 == 2)
            {
                speedStat0 = 17;
            }
            if (currentWings2 == 3)
            {
                speedStat0 = 22;
            }
            // power
            if (currentPower2 == 0)
            {
                powerStat0 = 18;
            }
            if (currentPower2 == 1)
            {
                powerStat0 = 20;
            }
            if (currentPower2 == 2)
            {
                powerStat0 = 22;
            }
            if (currentPower2 == 3)
            {
                powerStat0 = 23;
            }
            // health
            if (currentArmor2 == 0)
            {
                healthStat0 = 3.5f;
            }
            if (currentArmor2 == 1)
            {
                healthStat0 = 4.5f;
            }
            if (currentArmor2 == 2)
            {
                healthStat0 = 5.5f;
            }
            if (currentArmor2 == 3)
            {
                healthStat0 = 7;
            }
            // boost
            if (currentJet2 == 0)
            {
                boostStat0 = 7;
            }
            if (currentJet2 == 1)
            {
                boostStat0 = 10;
            }
            if (currentJet2 == 2)
            {
                boostStat0 = 12;
            }
            if (currentJet2 == 3)
            {
                boostStat0 = 14;
            }
            // fp
            if (currentFP2 == 0)
            {
                fpStat0 = 0;
            }
            if (currentFP2 == 1)
            {
                fpStat0 = 0.1f;
            }
            if (currentFP2 == 2)
            {
                fpStat0 = 0.2f;
            }
            if (currentFP2 == 3)
            {
                fpStat0 = 0.3f;
            }
            if (currentFP2 == 4)
            {
                fpStat0 = 0.4f;
            }

            // Each divisor is the scale maximum, so the listed values give fills in 0–1. Speed
            // 22/25 = 0.88, health 7/10 = 0.7 and FP 0.4/0.8 = 0.5.
            speedStat = speedStat0 / 25;
            powerStat = powerStat0 / 27;
            healthStat = healthStat0 / 10;
            boostStat = boostStat0 / 20;
            fpStat = fpStat0 / 0.8f;

            // The preview values come from the setter called further down in the previous frame's
            // Update, so they trail the current level by one frame.
            speedStat1 = speedStat10 / 25;
            powerStat1 = powerStat10 / 27;
            healthStat1 = healthStat10 / 10;
            boostStat1 = boostStat10 / 20;
            fpStat1 = fpStat10 / 0.8f;

            // diffs (pluses)
            speedAdd = speedStat1 - speedStat;
            powerAdd = powerStat1 - powerStat;
            healthAdd = healthStat1 - healthStat;
            boostAdd = boostStat1 - boostStat;
            fpAdd = fpStat1 - fpStat;

            // upgrade bgs
            speedBar.fillAmount = speedStat;
            powerBar.fillAmount = powerStat;
            healthBar.fillAmount = healthStat;
            boostBar.fillAmount = boostStat;
            fpBar.fillAmount = fpStat;

            // comparation bars
            if (speedAdd >= 0) speedBar1.fillAmount = speedStat1; else speedBar1.fillAmount = 0;
            if (powerAdd >= 0) powerBar1.fillAmount = powerStat1; else powerBar1.fillAmount = 0;
            if (healthAdd >= 0) healthBar1.fillAmount = healthStat1; else healthBar1.fillAmount = 0;
            if (boostAdd >= 0) boostBar1.fillAmount = boostStat1; else boostBar1.fillAmount = 0;
            if (fpAdd >= 0) fpBar1.fillAmount = fpStat1; else fpBar1.fillAmount = 0;

            // adds
            if (speedAdd < 0) speedBar2.fillAmount = speedStat1; else speedBar2.fillAmount = 0;
            if (powerAdd < 0) powerBar2.fillAmount = powerStat1; else powerBar2.fillAmount = 0;
            if (healthAdd < 0) healthBar2.fillAmount = healthStat1; else healthBar2.fillAmount = 0;
            if (boostAdd < 0) boostBar2.fillAmount = boostStat1; else boostBar2.fillAmount = 0;
            if (fpAdd < 0) fpBar2.fillAmount = fpStat1; else fpBar2.fillAmount = 0;

            // Upgrade icon "# up" sets
            OneUp.SetActive(false);
            TwoUp.SetActive(true);
            ThreeUp.SetActive(false);
            FourUp.SetActive(false);
            FiveUp.SetActive(false);
            SixUp.SetActive(false);

            // upgrade icons
            icon1.SetActive(false);
            icon2.SetActive(true);
            icon3.SetActive(false);
            icon4.SetActive(false);
            icon5.SetActive(false);
            icon6.SetActive(false);

            // upgrade icons 2
            icon11.SetActive(false);
            icon22.SetActive(true);
            icon33.SetActive(false);
            icon44.SetActive(false);
            icon55.SetActive(false);
            icon66.SetActive(false);

            // WINGS
            if (Menu2.Scroll == 0)
            {
                Wings2.SetActive(true);
                Armor2.SetActive(false);
                Jet2.SetActive(false);
                Power2.SetActive(false);
                FirePower2.SetActive(false);

                currentX2 = currentWings2;

                // Stages the tier one above the current level; at level 3 no setter runs.
                if (currentWings2 == 0)
                {
                    onWings21();
                }
                if (currentWings2 == 1)
                {
                    onWings22();
                }
                if (currentWings2 == 2)
                {
                    onWings23();
                }
                // At wings level 3 no setter runs, so maxLevelReached hides the buy button.
                if (currentWings2 != 3)
                {
                    maxLevelReached = false;
                }
                else maxLevelReached = true;
            }

            // ARMOR
            if (Menu2.Scroll == 1)
            {
                Wings2.SetActive(false);
                Armor2.SetActive(true);
                Jet2.SetActive(false);
                Power2.SetActive(false);
                FirePower2.SetActive(false);

                UpgradeIconArmor.SetActive(true);
                UpgradeIconPower.SetActive(false);
                UpgradeIconJet.SetActive(false);
                UpgradeIconFp.SetActive(false);

                HealthS.SetActive(true);
                BoostS.SetActive(false);
                PowerS.SetActive(false);
                FPS.SetActive(false);

                currentX2 = currentArmor2;

                // The final if/else pairs only with the level-3 test. Levels 0–2 fall into its
                // else, so maxLevelReached is false for every other level.
                if (currentArmor2 == 0)
                {
                    onArmor21();
                    armorImage.sprite = armor0;
                    armorImage2.sprite = armor1;
                }
                if (currentArmor2 == 1)
                {
                    onArmor22();
                    armorImage.sprite = armor1;
                    armorImage2.sprite = armor2;
                }
                if (currentArmor2 == 2)
                {
                    onArmor23();
                    armorImage.sprite = armor2;
                    armorImage2.sprite = armor3;
                }
                if (currentArmor2 == 3)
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

            // JET
            if (Menu2.Scroll == 2)
            {
                Wings2.SetActive(false);
                Armor2.SetActive(false);
                Jet2.SetActive(true);
                Power2.SetActive(false);
                FirePower2.SetActive(false);

                UpgradeIconArmor.SetActive(false);
                UpgradeIconPower.SetActive(false);
                UpgradeIconJet.SetActive(true);
                UpgradeIconFp.SetActive(false);

                HealthS.SetActive(false);
                BoostS.SetActive(true);
                PowerS.SetActive(false);
                FPS.SetActive(false);

                currentX2 = currentJet2;

                // Same ladder as armor: current and next jet sprites, then the tier one above.
                if (currentJet2 == 0)
                {
                    onJet21();
                    jetImage.sprite = jet0;
                    jetImage2.sprite = jet1;
                }
                if (currentJet2 == 1)
                {
                    onJet22();
                    jetImage.sprite = jet1;
                    jetImage2.sprite = jet2;
                }
                if (currentJet2 == 2)
                {
                    onJet23();
                    jetImage.sprite = jet2;
                    jetImage2.sprite = jet3;
                }
                if (currentJet2 == 3)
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

            // POWER
            if (Menu2.Scroll == 3)
            {
                Wings2.SetActive(false);
                Armor2.SetActive(false);
                Jet2.SetActive(false);
                Power2.SetActive(true);
                FirePower2.SetActive(false);

                UpgradeIconArmor.SetActive(false);
                UpgradeIconPower.SetActive(true);
                UpgradeIconJet.SetActive(false);
                UpgradeIconFp.SetActive(false);

                HealthS.SetActive(false);
                BoostS.SetActive(false);
                PowerS.SetActive(true);
                FPS.SetActive(false);

                currentX2 = currentPower2;

                // Same ladder for power; level 3 is the top.
                if (currentPower2 == 0)
                {
                    onPower21();
                    powerImage.sprite = power0;
                    powerImage2.sprite = power1;
                }
                if (currentPower2 == 1)
                {
                    onPower22();
                    powerImage.sprite = power1;
                    powerImage2.sprite = power2;
                }
                if (currentPower2 == 2)
                {
                    onPower23();
                    powerImage.sprite = power2;
                    powerImage2.sprite = power3;
                }
                if (currentPower2 == 3)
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

            // FIREPOWER
            if (Menu2.Scroll == 4)
            {
                Wings2.SetActive(false);
                Armor2.SetActive(false);
                Jet2.SetActive(false);
                Power2.SetActive(false);
                FirePower2.SetActive(true);

                UpgradeIconArmor.SetActive(false);
                UpgradeIconPower.SetActive(false);
                UpgradeIconJet.SetActive(false);
                UpgradeIconFp.SetActive(true);

                HealthS.SetActive(false);
                BoostS.SetActive(false);
                PowerS.SetActive(false);
                FPS.SetActive(true);

                currentX2 = currentFP2;

                // FP has five levels, so the ladder stages up to onFP24 and the max test is at 4.
                if (currentFP2 == 0)
                {
                    onFP21();
                    fpImage.sprite = fp0;
                    fpImage2.sprite = fp1;
                }
                if (currentFP2 == 1)
                {
                    onFP22();
                    fpImage.sprite = fp1;
                    fpImage2.sprite = fp2;
                }
                if (currentFP2 == 2)
                {
                    onFP23();
                    fpImage.sprite = fp2;
                    fpImage2.sprite = fp3;
                }
                if (currentFP2 == 3)
                {
                    onFP24();
                    fpImage.sprite = fp3;
                    fpImage2.sprite = fp4;
                }
                if (currentFP2 == 4)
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

            // At max level no setter ran this frame, so Price shows the value it already held.
            PriceUI.text = Price.ToString();

            currentX2UI.text = "Level " + currentX2.ToString();

            // Only the max branch hides buyButton here; the buy-state block further down decides
            // when it shows again.
            if (maxLevelReached)
            {
                buyButton.SetActive(false);
                UpgradeToLevelUI.text = "Max Level Reached";
            }

            if (!maxLevelReached)
            {
                // Example: currentX2 2 shows "Level 3".
                UpgradeToLevelUI.text = "Level " + (currentX2 + 1).ToString();
            }
        }

        // Keeps ScrollPlus within 0–4.
        if (ScrollPlus < 0) ScrollPlus = 0;
        if (ScrollPlus > 4) ScrollPlus = 4;

        // A score equal to the price counts as enough: score 800 with Price 800 sets GotMoney
        // true.
        if (Menu1.MenuScore >= Price) GotMoney = true;
        else if (Menu1.MenuScore < Price) GotMoney = false;

        // Example: bbLevel 2 against onPower22's reqLevel 4 leaves the tier locked and shows
        // "Unlocked at Lv. 4".
        if (bbLevel < reqLevel) unlocked = false;
        if (bbLevel >= reqLevel) unlocked = true;

        if (character == 2)
        {
            // Three cases: affordable and unlocked shows green; unaffordable and unlocked shows
            // red; locked hides the button and shows the required level. The first two still keep
            // the button hidden at max level.
            if (GotMoney == true && unlocked == true)
            {
                if (maxLevelReached != true) buyButton.SetActive(true);
                buyGreen.SetActive(true);
                buyRed.SetActive(false);
                levelNeeded.SetActive(false);
            }
            if (GotMoney == false && unlocked == true)
            {
                // When the part is unaffordable, the buy button still shows (in red) below max
                // level.
                if (maxLevelReached != true) buyButton.SetActive(true);
                buyGreen.SetActive(false);
                buyRed.SetActive(true);
                levelNeeded.SetActive(false);
            }
            if (unlocked == false)
            {
                buyButton.SetActive(false);
                levelNeeded.SetActive(true);
                levelNeededUI.text = "Unlocked at Lv. " + reqLevel.ToString();
            }
        }
    }

    /// <summary>
    /// Empty body; a button wired here has no effect.
    /// </summary>
    public virtual void onBuyRed()
    {
    }

    public virtual void onBuyGrey()
    {
    }

    /// <summary>
    /// Each call adds a new AudioSource component to this GameObject and returns it configured. The
    /// caller keeps the reference, as Awake does for its five clips.
    /// </summary>
    public virtual AudioSource AddAudio(AudioClip clip, bool loop, bool playAwake, float vol)
    {
        AudioSource newAudio;
        newAudio = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
        newAudio.clip = clip;
        newAudio.loop = loop;
        newAudio.playOnAwake = playAwake;
        newAudio.volume = vol;
        return newAudio;
    }

    public virtual void Main()
    {
    }
}
