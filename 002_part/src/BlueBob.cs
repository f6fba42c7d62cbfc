/*
 * Controls one playable flying character in a Unity 2D scene: Awake loads its stats and upgrades
 * from PlayerPrefs and picks health and forces by Mode, Start resets the shared distance counters
 * and begins the falling entrance, and FixedUpdate applies thrust, lift, jet and shooting on each
 * physics step while it refreshes the health, jet, speed and timer bars. Keyboard keys and the
 * touch-button handlers set the same input flags, which FixedUpdate reads. When health reaches
 * zero, FixedUpdate sets SetGameOver and starts the GameOver coroutine, whose branch for each Mode
 * saves level, distance and score. Much of the state lives in static fields, its own and those of
 * the boss, Invincible, Perks, LifeContinue and Points classes, and these are read and written
 * here on every step.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class BlueBob : MonoBehaviour
{

    // Positional
    public Rigidbody2D hn;
    public Animator BlueBobAnim;
    public Animator bbWings1;
    public Animator JetAnim;


    // Flight Forces
    public static float flyForce2;
    public Text flyForce2UI;
    public static float jetForce2;
    public Text jetForce2UI;
    public int liftForce2;
    public Text liftForce2UI;

    // Wings
    public int bbWings;
    public Text bbWingsUI;

    // Health & Armor
    public static float bbhealth;
    public Text bbhealthUI;
    public int bbArmor;
    public Text bbArmorUI;

    // Jet Nozzle
    public int bbJet;
    public Text bbJetUI;

    // Fingertip Power
    public int bbPower;
    public Text bbPowerUI;
    public int bbFP;
    public Text bbFPUI;

    // Character level
    public int bbLevel;
    public Text bbLevelUI;
    /// <summary>
    /// The level loaded in Awake. FixedUpdate starts a level-up whenever bbLevel differs from it,
    /// and setBbLevelUp copies bbLevel back here, so each change fires once.
    /// </summary>
    public int startbbLevel;

    // Bonus Ring
    public int bonusSpeed2;
    public Text bonusSpeed2UI;
    public int bonusJet2;
    public Text bonusJet2UI;
    public int bonusPower2;

    // Distance flown
    public Vector3 lastPosition2;
    public bool IncreaseDistance;
    public static float Distance2;
    public Text Distance2UI;

    // GameOver
    public static bool GameOver2;
    public Text GameOver2UI;

    // Total Distance Flown
    public float TotalDistance2;
    public Text TotalDistance2UI;

    // Bullets
    public GameObject bullet;
    public GameObject bullet1;
    public GameObject bullet2;
    public GameObject bullet3;
    public GameObject bullet4;
    public float firerate;
    /// <summary>
    /// Earliest Time.time at which the next shot may fire. Each shot sets it to Time.time +
    /// firerate.
    /// </summary>
    private float nextfire;

    // Attracted by Magnet
    public bool Attracted;

    // BrownBat
    public GameObject brownBat;
    public float targetScale = 0.1f;
    public float origScale = 5;
    public float shrinkSpeed = 30;

    // Red Slider - Health
    public Image healthBar;
    public float calcHealth;
    public float maxHealth;

    // Blue Slider - Jet
    public Image jetBar;
    public float calcJet;
    public float maxJet;
    /// <summary>
    /// Jet fuel on a 0 to 100 scale. FixedUpdate clamps it to that range and drains it by jetUse on
    /// each step while the jet is held.
    /// </summary>
    public static float curJet;
    /// <summary>
    /// Fuel drained per physics step. Awake sets it from bbJet to 1, .8, .5 or .2. At .5, a full
    /// tank of 100 lasts 200 steps of jetting.
    /// </summary>
    public float jetUse;

    // Green Slider - Speed
    public float speedCalc;
    public Image speedBar;

    // Time 'For Screen Shake.
    public bool jetInUse;
    public bool stopFilling;

    // Buttons
    public bool flyTouch;
    public bool jetTouch;
    public bool shootTouch;

    // LifeContinue Panel
    public bool useLife;
    public GameObject LifeContinuePanel;

    // Floor Scraping
    public static bool floorScraping;

    // GameOver Check
    public bool SetGameOver;
    public bool bbLevelUp;
    /// <summary>
    /// Lifetime distance thresholds for levels 1 to 10. FixedUpdate compares TDT2 against them.
    /// </summary>
    public int D1 = 100;
    public int D2 = 250;
    public int D3 = 500;
    public int D4 = 1000;
    public int D5 = 2000;
    public int D6 = 4000;
    public int D7 = 8000;
    public int D8 = 12000;
    public int D9 = 16000;
    public int D10 = 20000;
    /// <summary>
    /// TDT1 is the saved lifetime distance read in Awake. TDT2 is TDT1 plus this run's Distance2,
    /// recomputed on every step.
    /// </summary>
    public float TDT1;
    public float TDT2;
    public GameObject CharacterUpgradePanel;
    public GameObject bbUpIcon;
    public GameObject bbLevelNo;
    public Text bbLevelNoUI;

    // CharacterUpgradePanel
    public int character;
    public Animator charUpgradePanel;

    // Jet Smoke
    public Animator JetSmokeAnim;
    public bool waited;
    /// <summary>
    /// While true, zero health does not set SetGameOver again. GameOver sets it, and Life, BuyLife
    /// and WatchLife clear it so that a later death can end the run.
    /// </summary>
    public bool finalHealth;

    // jet sound
    public bool canJetNoise;
    public bool canSmokeNoise;

    // Sound Clips
    public AudioClip ClipShoot1;
    public AudioClip ClipShoot2;
    public AudioClip ClipShoot3;
    public AudioClip ClipShoot4;
    public AudioClip ClipShoot5;
    public AudioClip ClipScrape;
    public AudioClip ClipHit;
    public AudioClip ClipJet;
    public AudioClip ClipAfterJet;
    public AudioClip ClipSmoke;
    public AudioClip ClipIncoming;
    public AudioClip ClipLevelUp;

    // Sound Sources
    public AudioSource AudioShoot1;
    public AudioSource AudioShoot2;
    public AudioSource AudioShoot3;
    public AudioSource AudioShoot4;
    public AudioSource AudioShoot5;
    public AudioSource AudioScrape;
    public AudioSource AudioHit;
    public AudioSource AudioJet;
    public AudioSource AudioAfterJet;
    public AudioSource AudioSmoke;
    public AudioSource AudioIncoming;
    public AudioSource AudioLevelUp;

    //Gameplay Stuff
    public static bool Entrance;
    public Transform explosionPrefab;
    /// <summary>
    /// Starts false, so the landing that ends the entrance does not scrape. OnTriggerExit2D sets it
    /// on the first exit from the Floor.
    /// </summary>
    public bool AllowScrape;
    public GameObject EntryFire;

    // Eye and mouth selections
    public GameObject normalEyes;
    public GameObject hitEyes;
    public GameObject deadEyes;
    public GameObject normalMouth;
    public GameObject hitMouth;
    public GameObject deadMouth;
    public GameObject shootMouth;
    public bool canShootAnim;
    public GameObject nomralEyebrowse;
    public GameObject deadEyebrowse;

    // Perks
    public float normalFlyForce;
    public float normalJetForce;
    public float normalLiftForce;
    public float healthPerkAmount;
    public int levelUpBonus;

    // Explodes when hit by boss
    public Transform charHitExplode;
    /// <summary>
    /// Mode 1 gives saved health, a continue panel and a fly-force ramp. Mode 2 gives 999 health
    /// and a 60-second countdown. Mode 3 gives 0.1 health, a timer that counts up and the ramp.
    /// </summary>
    public int Mode;
    public static float TimeCounter;
    public bool StartCounting;
    public Transform GOExplode;
    public GameObject bbGameObject;
    public Image TimeCounterBar;
    public float TimeCounterBarCalc;

    public SpriteRenderer JetImage;
    public Sprite JetPic;
    public Sprite JetPic2;
    public Sprite JetPic3;
    public Sprite JetPic4;
    /// <summary>
    /// Added to normalFlyForce once per second by IncFlyForce in modes 1 and 3.
    /// </summary>
    public float Increment;
    /// <summary>
    /// Single-run upgrade flags read from PlayerPrefs. Awake uses each one only in its own mode and
    /// saves it back as 0 once used.
    /// </summary>
    public int hasExtraArmor;
    public int hasExtraFP;
    /// <summary>
    /// Lets mode 1 offer the continue panel only once. GameOver clears it at the end of its first
    /// pass.
    /// </summary>
    public bool canLife;
    public Transform ObjToShake;
    public float ShakeX;
    public float ShakeY;

    public void Awake()
    {
        Mode = PlayerPrefs.GetInt("Mode");

        hasExtraArmor = PlayerPrefs.GetInt("hasExtraArmor");
        hasExtraFP = PlayerPrefs.GetInt("hasExtraFP");
        // Each call adds a new AudioSource to this object. Only scrape and smoke loop, and the
        // incoming sound plays at half volume.
        AudioShoot1 = AddAudio(ClipShoot1, false, false, 1.0f);
        AudioShoot2 = AddAudio(ClipShoot2, false, false, 1.0f);
        AudioShoot3 = AddAudio(ClipShoot3, false, false, 1.0f);
        AudioShoot4 = AddAudio(ClipShoot4, false, false, 1.0f);
        AudioShoot5 = AddAudio(ClipShoot5, false, false, 1.0f);
        AudioScrape = AddAudio(ClipScrape, true, false, 1.0f);
        AudioHit = AddAudio(ClipHit, false, false, 1.0f);
        AudioJet = AddAudio(ClipJet, false, false, 1.0f);
        AudioAfterJet = AddAudio(ClipAfterJet, false, false, 1.0f);
        AudioSmoke = AddAudio(ClipSmoke, true, false, 1.0f);
        AudioIncoming = AddAudio(ClipIncoming, false, false, 0.5f);
        AudioLevelUp = AddAudio(ClipLevelUp, false, false, 1.0f);
        character = PlayerPrefs.GetInt("character");
        // The body must be fetched here because the mass, position and rotation lines below go
        // through hn.
        hn = GetComponent<Rigidbody2D>();
        GameOver2 = false;
        lastPosition2 = transform.position;
        TotalDistance2 = PlayerPrefs.GetFloat("TotalDistance2");
        TDT1 = PlayerPrefs.GetFloat("TotalDistance2");
        Attracted = false;
        curJet = 100f;
        maxJet = 100;
        Distance2 = 0;
        bbWings = PlayerPrefs.GetInt("currentWings2");
        bbArmor = PlayerPrefs.GetInt("currentArmor2");
        bbJet = PlayerPrefs.GetInt("currentJet2");
        bbPower = PlayerPrefs.GetInt("currentPower2");
        bbFP = PlayerPrefs.GetInt("currentFP2");
        // Seconds between shots. A saved stat of 0.3 gives 0.7 s.
        firerate = 1 - PlayerPrefs.GetFloat("fp2Stat0");

        // A Mode outside 1 to 3 leaves bbhealth at whatever value the static already held, and
        // maxHealth copies it.
        if (Mode == 1)
        {
            bbhealth = PlayerPrefs.GetFloat("health2Stat0");
            normalFlyForce = PlayerPrefs.GetFloat("ClassicFlyForce");
        }
        if (Mode == 2)
        {
            bbhealth = 999;
            normalFlyForce = PlayerPrefs.GetFloat("TAFlyForce");

            // The extra gun is used up here. The flag is saved as 0 so it applies to this run
            // only, and it sets the level-4 bullet with a 0.6 s rate.
            if (hasExtraFP == 1)
            {
                hasExtraFP = 0;
                PlayerPrefs.SetInt("hasExtraFP", hasExtraFP);
                PlayerPrefs.Save();
                bbFP = 4;
                firerate = 0.6f;
            }
        }
        if (Mode == 3)
        {
            bbhealth = 0.1f;
            normalFlyForce = PlayerPrefs.GetFloat("ClassicFlyForce");

            // The saved extra armor is used up the same way. It raises mode 3 health from 0.1 to
            // 1.1.
            if (hasExtraArmor == 1)
            {
                hasExtraArmor = 0;
                PlayerPrefs.SetInt("hasExtraArmor", hasExtraArmor);
                PlayerPrefs.Save();
                bbhealth += 1;
            }
        }

        // Set after all mode adjustments so the health bar starts full. In mode 3 with extra
        // armor, maxHealth is 1.1.
        maxHealth = bbhealth;
        hn.mass = 0.8f;
        startbbLevel = PlayerPrefs.GetInt("bbLevel");
        finalHealth = false;
        floorScraping = false;
        canSmokeNoise = true;
        // Places the character high and tilted -45 degrees with the hit face showing, ready for
        // the entrance fall. The first Floor trigger levels it and restores the normal face.
        hn.transform.position = new Vector3(-5f, 10, 98);
        hn.transform.eulerAngles = new Vector3(0, 0, -45);
        hitEyes.SetActive(true);
        hitMouth.SetActive(true);
        canShootAnim = true;
        normalJetForce = PlayerPrefs.GetFloat("boost2Stat0");
        normalLiftForce = PlayerPrefs.GetFloat("power2Stat0");
        healthPerkAmount = PlayerPrefs.GetFloat("Perk3Time");


        // A bbJet outside 0 to 3 keeps the Inspector value of jetUse. Start picks the jet sprite
        // with the same index.
        if (bbJet == 0)
            jetUse = 1f;
        if (bbJet == 1)
            jetUse = .8f;
        if (bbJet == 2)
            jetUse = .5f;
        if (bbJet == 3)
            jetUse = .2f;

        levelUpBonus = 0;
        StartCounting = false;

        Increment = PlayerPrefs.GetFloat("Increment");
    }

    public void Start()
    {
        // These static distance counters are not reset by loading a scene, so each one is zeroed
        // here to start the run from nothing.
        GreenDragon.Distance1 = 0;
        Distance2 = 0;
        RedDragon.Distance3 = 0;
        Dino.Distance4 = 0;
        YG.Distance5 = 0;
        Cyan.Distance6 = 0;
        // Clears every boss stop flag so that a flag left over from a previous run does not freeze
        // the character.
        BossG.stopChar = false;
        BossP.stopChar = false;
        BossB.stopChar = false;
        BossR.stopChar = false;
        CharacterEntrance();
        nomralEyebrowse.SetActive(true);
        deadEyebrowse.SetActive(false);
        // Mode 1 raises the fly force every second from now on. Mode 2 starts its 60-second
        // countdown after a 3 s delay. Mode 3 counts up from 0 after the same delay and also ramps
        // the fly force.
        if (Mode == 1)
            InvokeRepeating("IncFlyForce", 0.0f, 1.0f);
        if (Mode == 2)
        {
            TimeCounter = 60;
            Invoke("TimeCountDown", 3f);
        }
        if (Mode == 3)
        {
            TimeCounter = 0;
            InvokeRepeating("IncFlyForce", 0.0f, 1.0f);
            Invoke("TimeCountDown", 3f);
        }

        if (bbJet == 0)
            JetImage.sprite = JetPic;
        if (bbJet == 1)
            JetImage.sprite = JetPic2;
        if (bbJet == 2)
            JetImage.sprite = JetPic3;
        if (bbJet == 3)
            JetImage.sprite = JetPic4;

        canLife = true;
    }

    public void FixedUpdate()
    {
        // Lifetime distance including this run. The level table below uses it.
        TDT2 = TDT1 + Distance2;

        // Negative health is clamped to 0. The finalHealth guard keeps this from firing again
        // after GameOver has started.
        if (bbhealth <= 0.0f && !finalHealth)
        {
            bbhealth = 0.0f;
            SetGameOver = true;
        }
        // StartCoroutine runs GameOver at once up to its first yield, and every branch clears
        // SetGameOver before that point. So one death starts one coroutine.
        if (SetGameOver == true)
            StartCoroutine(GameOver());


        // Image clamps fillAmount to 0..1, so health above maxHealth after a health perk just
        // shows a full bar.
        calcHealth = bbhealth / maxHealth;
        healthBar.fillAmount = calcHealth;

        calcJet = curJet / maxJet;
        jetBar.fillAmount = calcJet;

        // Forward speed in local x. 20 units/s fills the bar, so 10 units/s fills half.
        speedCalc = transform.InverseTransformDirection(hn.velocity).x / 20;
        speedBar.fillAmount = speedCalc;

        // The clamp runs after the bar update. The drain later in this step can push the fuel just
        // below 0 again, and the next step clamps it back.
        if (curJet < 0)
            curJet = 0;

        if (curJet > 100)
            curJet = 100;


        // Forward thrust applies on every step, whatever the input.
        hn.AddForce(transform.right * flyForce2);

        // Q or the fly button applies lift. When neither is held, the else branch also clears the
        // jet animation and jetInUse. The jet block below sets them again in the same step if the
        // jet is still held.
        if (Input.GetKey(KeyCode.Q) || (flyTouch == true))
        {
            hn.AddForce(transform.up * liftForce2);
            bbWings1.SetBool("Flap", true);
        }
        else
        {
            if (GameOver2 == false)
                bbWings1.SetBool("Flap", false);
            JetAnim.SetBool("Jet", false);
            JetSmokeAnim.SetBool("JetSmokeIn", false);
            IncreaseDistance = true;
            jetInUse = false;
        }

        // D or the jet button drives the jet. It pushes and drains only while fuel is above 0.
        // Each jet step also moves ObjToShake by a random offset of up to 0.1 on each axis.
        if ((jetTouch == true) || Input.GetKey(KeyCode.D))
        {
            if (curJet > 0)
            {
                if (canJetNoise)
                    JetNoise();
                hn.AddForce(transform.right * jetForce2);
                IncreaseDistance = true;
                JetAnim.SetBool("Jet", true);
                curJet -= jetUse;
                jetInUse = true;
                ShakeX = Random.Range(0.1f, -0.1f);
                ShakeY = Random.Range(0.1f, -0.1f);
                ObjToShake.transform.localPosition = new Vector2(ShakeX, ShakeY);
            }

            // With an empty tank, holding the jet shows smoke. The canSmokeNoise flag starts the
            // looping smoke sound only once, until release sets the flag again.
            if (curJet <= 0)
            {
                if (canSmokeNoise)
                    SmokeNoise();
                JetSmokeAnim.SetBool("JetSmokeIn", true);
            }
        }

        // Sets canJetNoise again, so JetNoise plays the jet clip once per use rather than on every
        // step.
        if (!jetInUse)
        {
            canJetNoise = true;
            AudioJet.Stop();
        }

        // Releasing the D key plays the after-jet sound and stops the smoke. onJetTouchUp does the
        // same for the touch button.
        if (Input.GetKeyUp(KeyCode.D))
        {
            AudioAfterJet.Play();
            canSmokeNoise = true;
            AudioSmoke.Stop();
        }

        // bbFP picks the bullet prefab, its sound and its spawn offset. A bbFP outside 0 to 4
        // still advances nextfire but spawns nothing.
        if ((Input.GetKey(KeyCode.Space) && Time.time > nextfire) || ((shootTouch == true) && (Time.time > nextfire)))
        {
            nextfire = Time.time + firerate;

            if (bbFP == 0)
            {
                AudioShoot1.Play();
                GameObject DragonBullet =
                    Instantiate(bullet, new Vector3(transform.position.x, transform.position.y - 0.35f,
                            transform.position.z),
                        transform.rotation)
                    as GameObject;
            }
            if (bbFP == 1)
            {
                AudioShoot2.Play();
                GameObject DragonBullet1 =
                    Instantiate(bullet1, new Vector3(transform.position.x, transform.position.y - 0.25f,
                            transform.position.z),
                        transform.rotation)
                    as GameObject;
            }
            if (bbFP == 2)
            {
                AudioShoot3.Play();
                GameObject DragonBullet2 =
                    Instantiate(bullet2, new Vector3(transform.position.x, transform.position.y - 0.27f,
                            transform.position.z),
                        transform.rotation)
                    as GameObject;
            }
            if (bbFP == 3)
            {
                AudioShoot4.Play();
                GameObject DragonBullet3 =
                    Instantiate(bullet3, new Vector3(transform.position.x + 0.56f, transform.position.y,
                            transform.position.z),
                        transform.rotation)
                    as GameObject;
            }
            if (bbFP == 4)
            {
                AudioShoot5.Play();
                GameObject DragonBullet4 =
                    Instantiate(bullet4, new Vector3(transform.position.x + 0.5f, transform.position.y - 0.2f,
                            transform.position.z),
                        transform.rotation)
                    as GameObject;
            }
            // canShootAnim stays false until ShootingAnim ends, so mouth animations never overlap.
            if (canShootAnim)
            {
                StartCoroutine(ShootingAnim());
                canShootAnim = false;
            }
        }

        // Distance grows only after Desert1.DesertLoaded. It is a tenth of the distance moved, so
        // moving 25 units adds 2.5.
        if (Desert1.DesertLoaded == true && IncreaseDistance == true)
        {
            Distance2 += Vector3.Distance(transform.position, lastPosition2) / 10;
            lastPosition2 = transform.position;
        }

        if (character == 2)
            bbLevelNoUI.text = bbLevel.ToString();

        // The comparisons are strict, so a TDT2 exactly on a threshold matches no branch and
        // bbLevel keeps its previous value. A TDT2 of 300 is above 250 and below 500, which gives
        // level 2.
        if (TDT2 < D1)
            bbLevel = 0;
        if ((TDT2 > D1) && (TDT2 < D2))
            bbLevel = 1;
        if ((TDT2 > D2) && (TDT2 < D3))
            bbLevel = 2;
        if ((TDT2 > D3) && (TDT2 < D4))
            bbLevel = 3;
        if ((TDT2 > D4) && (TDT2 < D5))
            bbLevel = 4;
        if ((TDT2 > D5) && (TDT2 < D6))
            bbLevel = 5;
        if ((TDT2 > D6) && (TDT2 < D7))
            bbLevel = 6;
        if ((TDT2 > D7) && (TDT2 < D8))
            bbLevel = 7;
        if ((TDT2 > D8) && (TDT2 < D9))
            bbLevel = 8;
        if ((TDT2 > D9) && (TDT2 < D10))
            bbLevel = 9;
        if (TDT2 > D10)
            bbLevel = 10;

        // Any difference between the two levels counts here, including a drop.
        if (startbbLevel != bbLevel)
            bbLevelUp = true;

        if (bbLevelUp == true)
            StartCoroutine(setBbLevelUp());

        if (!GameOver2)
        {
            // While any boss stops the character and Invincible.InvMode is off, each step halves
            // the forward velocity and zeroes the fly and jet forces. Lift is left unchanged.
            if (BossG.stopChar == true || BossP.stopChar == true || BossB.stopChar == true ||
                BossR.stopChar == true)
                if (Invincible.InvMode == false)
                {
                    hn.velocity =
                        new Vector2(hn.velocity.x * 0.5f, hn.velocity.y);
                    flyForce2 = 0;
                    jetForce2 = 0;
                }

            // Normal forces come back only when no boss stops the character, Invincible.InvMode is
            // off and the entrance is over.
            if (BossG.stopChar == false && BossP.stopChar == false && BossB.stopChar == false &&
                BossR.stopChar == false && Invincible.InvMode == false &&
                Entrance == false)
            {
                hn.velocity =
                    new Vector2(hn.velocity.x * 1, hn.velocity.y);
                flyForce2 = normalFlyForce;
                jetForce2 = normalJetForce;
                liftForce2 = (int) normalLiftForce;
            }

            if (Invincible.InvMode == true)
            {
                flyForce2 = 50;
            }

            // Each step keeps 98% of the forward velocity while Invincible.AfterBurn is set.
            if (Invincible.AfterBurn == true)
            {
                hn.velocity =
                    new Vector2(hn.velocity.x * .98f, hn.velocity.y);
            }
        }

        // One-shot: healthPerk clears Perks.Health, so the perk heals once.
        if (Perks.Health == true)
            healthPerk();

        // In mode 2 the bar shows the time left as a fraction of 60 seconds.
        if ((StartCounting == true) && (Mode == 2))
        {
            TimeCounter -= Time.deltaTime;
            TimeCounterBar.fillAmount = TimeCounterBarCalc;
            TimeCounterBarCalc = TimeCounter / 60;

        }

        // When the countdown runs out, health drops to 0. The health check at the top of the next
        // step then starts GameOver.
        if ((TimeCounter <= 0) && (Mode == 2))
        {
            StartCounting = false;
            TimeCounter = 0;
            bbhealth = 0;
        }

        if ((StartCounting == true) && (Mode == 3) && (!GameOver2))
        {
            TimeCounter += Time.deltaTime;
        }

        // Another script sets LifeContinue.Continue, and WatchLife clears it.
        if (LifeContinue.Continue == true)
            WatchLife();
    }

    /// <summary>
    /// Unity lets this message run as a coroutine. Any collision spawns the hit explosion unless
    /// the ghost perk or Invincible.InvMode is on, but health drops only for the four boss bullets,
    /// which are recognised by their clone names.
    /// </summary>
    public IEnumerator OnCollisionEnter2D(Collision2D other)
    {
        if ((Perks.ghost == false) && (Invincible.InvMode == false))
        {
            Instantiate(charHitExplode, new Vector3(
                    transform.position.x, transform.position.y,
                    transform.position.z),
                transform.rotation);

            if (other.gameObject.name == "BossGBullet(Clone)")
            {
                AudioHit.Play();
                bbhealth -= BossG.bossGDamage;
            }

            if (other.gameObject.name == "BossPBullet(Clone)")
            {
                AudioHit.Play();
                bbhealth -= BossP.bossPDamage;
            }

            if (other.gameObject.name == "BossBBullet(Clone)")
            {
                AudioHit.Play();
                bbhealth -= BossB.bossBDamage;
            }

            if (other.gameObject.name == "BossRBullet(Clone)")
            {
                AudioHit.Play();
                bbhealth -= BossR.bossRDamage;
            }

            // Shows the hit face for 0.5 s, then the normal face. This is skipped after game over
            // so the dead face stays.
            if (GameOver2 == false)
            {
                normalEyes.SetActive(false);
                normalMouth.SetActive(false);
                hitEyes.SetActive(true);
                hitMouth.SetActive(true);
                yield return new WaitForSeconds(0.5f);
                hitEyes.SetActive(false);
                hitMouth.SetActive(false);
                normalEyes.SetActive(true);
                normalMouth.SetActive(true);
            }
        }
    }

    public IEnumerator OnTriggerEnter2D(Collider2D other)
    {
        // The first Floor contact ends the entrance. It restores drag and gravity, levels the
        // rotation, and kicks the character up with a force of 1700.
        if (other.gameObject.name == "Floor")
        {
            if (Entrance == true)
            {
                Entrance = false;
                EntryFire.SetActive(false);
                hn.drag = 1;
                hn.gravityScale = 1;
                hn.transform.eulerAngles = new Vector3(0, 0, 0);
                hn.AddForce(transform.up * 1700);
                hitEyes.SetActive(false);
                hitMouth.SetActive(false);
                normalEyes.SetActive(true);
                normalMouth.SetActive(true);
            }

            // Later Floor contacts start the looping scrape sound, set the static scraping flag
            // and show the hit face.
            if (AllowScrape == true)
            {
                AudioScrape.Play();
                floorScraping = true;
                hitEyes.SetActive(true);
                hitMouth.SetActive(true);
                normalEyes.SetActive(false);
                normalMouth.SetActive(false);
            }
        }

        // EntranceTrigger spawns an explosion, and the trigger object is disabled one second
        // later.
        if (other.gameObject.name == "EntranceTrigger")
        {
            Instantiate(explosionPrefab,
                new Vector3(
                    transform.position.x, transform.position.y, transform.position.z),
                transform.rotation);
            yield return new WaitForSeconds(1);
            other.gameObject.SetActive(false);
        }
    }

    public void OnTriggerExit2D(Collider2D other)
    {
        // Leaving the Floor undoes the scrape state and allows scraping on later contacts.
        if (other.gameObject.name == "Floor")
        {
            hitEyes.SetActive(false);
            hitMouth.SetActive(false);
            normalEyes.SetActive(true);
            normalMouth.SetActive(true);
            AllowScrape = true;
            AudioScrape.Stop();
            floorScraping = false;
        }
    }


    // Buttons

    public void onFlyTouchDown()
    {
        flyTouch = true;
    }

    public void onFlyTouchUp()
    {
        flyTouch = false;
    }

    public void onJetTouchDown()
    {
        jetTouch = true;
    }

    public void onJetTouchUp()
    {
        // Acts only when character is 2. For any other character, jetTouch is not cleared here.
        if (character == 2)
        {
            jetTouch = false;
            canSmokeNoise = true;
            AudioAfterJet.Play();
            AudioSmoke.Stop();
        }
    }

    public void onShootTouchDown()
    {
        shootTouch = true;
    }

    public void onShootTouchUp()
    {
        shootTouch = false;
    }

    // LifeContinue
    public void Life()
    {
        // Spends one stored life if any are left and saves the new count. Health goes back to the
        // saved stat, finalHealth is cleared so a later death can end the run again, and
        // LifeConTime is set to 3.
        if(character == 2)
        {
            if (Perks.Lives > 0)
            {
                bbhealth = PlayerPrefs.GetFloat("health2Stat0");
                Perks.Lives -= 1;
                useLife = true;
                finalHealth = false;
                LifeContinue.LifeConTime = 3;
                LifeContinuePanel.SetActive(false);
                PlayerPrefs.SetInt("Lives", Perks.Lives);
                PlayerPrefs.Save();
            }
        }
    }

    public void BuyLife()
    {
        if(character == 2)
        {
            // Charges 500 from TotalScore and saves it right away, then restores health the same
            // way Life does.
            Points.TotalScore -= 500;
            PlayerPrefs.SetInt("TotalScore", Points.TotalScore);
            PlayerPrefs.Save();
            bbhealth = PlayerPrefs.GetFloat("health2Stat0");
            useLife = true;
            finalHealth = false;
            LifeContinue.LifeConTime = 3;
            LifeContinuePanel.SetActive(false);
        }
    }

    public void WatchLife()
    {
        if(character == 2)
        {
            // Clears LifeContinue.Continue first, because FixedUpdate calls this method on every
            // step while that flag is set.
            LifeContinue.Continue = false;
            bbhealth = PlayerPrefs.GetFloat("health2Stat0");
            useLife = true;
            finalHealth = false;
            LifeContinue.LifeConTime = 3;
            LifeContinuePanel.SetActive(false);
        }
    }

    public IEnumerator GameOver()
    {
        // Mode 1 shows the continue panel on the first death only, waits 0.1 s, and then waits 3.1
        // s more if LifeContinue.shouldWait is set. The run ends when the continue time has run
        // out, when no wait was asked for, or when the continue was already used. A continue taken
        // during the wait sets LifeConTime to 3, which skips the ending.
        if (Mode == 1)
        {
            SetGameOver = false;
            finalHealth = true;

            // Continue button

            if (canLife)
                LifeContinuePanel.SetActive(true);
            
            yield return new WaitForSeconds(0.1f);
            if ((LifeContinue.shouldWait == true) && (canLife == true))
                yield return new WaitForSeconds(3.1f);
            if ((LifeContinue.LifeConTime <= 0) || (LifeContinue.shouldWait == false) || (canLife == false))
            {
                LifeContinuePanel.SetActive(false);
                flyForce2 = 0;
                liftForce2 = 0;
                jetForce2 = 0;
                PlayerPrefs.SetInt("bbLevel", bbLevel);
                PlayerPrefs.Save();
                finalHealth = true;
                GameOver2 = true;
                floorScraping = false;
                TotalDistance2 += Distance2;
                PlayerPrefs.SetFloat("TotalDistance2", TotalDistance2);
                PlayerPrefs.Save();
                // This count is lowered in memory only. Life is the one method here that saves
                // Lives.
                Perks.Lives -= 1; 
                normalEyes.SetActive(false);
                deadEyes.SetActive(true);
                normalMouth.SetActive(false);
                deadMouth.SetActive(true);
                nomralEyebrowse.SetActive(false);
                deadEyebrowse.SetActive(true);
                JetAnim.SetBool("Jet", false);
                Points.TotalPlayerScore += Points.PlayerScore;
                Points.TotalScore += Points.Score;
                PlayerPrefs.SetInt("TotalScore", Points.TotalScore);
                PlayerPrefs.Save();
                PlayerPrefs.SetFloat("TotalPlayerScore", Points.TotalPlayerScore);
                PlayerPrefs.Save();
                Instantiate(GOExplode, transform.position, transform.rotation);
                // Lifts the character object to y 15.
                Vector3 tempBB = bbGameObject.transform.position;
                tempBB.y = 15f;
                bbGameObject.transform.position = tempBB;
            }
            // After the first pass, a later death in mode 1 shows no panel and has no extra wait,
            // so it ends the run.
            canLife = false;
        }

        // Modes 2 and 3 end the run at once with no continue. They save the level, distance and
        // scores the same way as mode 1.
        if (Mode == 2)
        {
            SetGameOver = false;
            finalHealth = true;
            PlayerPrefs.SetInt("bbLevel", bbLevel);
            PlayerPrefs.Save();
            GameOver2 = true;
            floorScraping = false;
            TotalDistance2 += Distance2;
            PlayerPrefs.SetFloat("TotalDistance2", TotalDistance2);
            PlayerPrefs.Save();
            Points.TotalPlayerScore += Points.PlayerScore;
            Points.TotalScore += Points.Score;
            PlayerPrefs.SetInt("TotalScore", Points.TotalScore);
            PlayerPrefs.Save();
            PlayerPrefs.SetFloat("TotalPlayerScore", Points.TotalPlayerScore);
            PlayerPrefs.Save();

            Instantiate(GOExplode, transform.position, transform.rotation);
            Vector3 tempBB = bbGameObject.transform.position;
            tempBB.y = 15f;
            bbGameObject.transform.position = tempBB;
        }

        if (Mode == 3)
        {
            SetGameOver = false;
            finalHealth = true;
            PlayerPrefs.SetInt("bbLevel", bbLevel);
            PlayerPrefs.Save();
            GameOver2 = true;
            floorScraping = false;
            TotalDistance2 += Distance2;
            PlayerPrefs.SetFloat("TotalDistance2", TotalDistance2);
            PlayerPrefs.Save();
            Points.TotalPlayerScore += Points.PlayerScore;
            Points.TotalScore += Points.Score;
            PlayerPrefs.SetInt("TotalScore", Points.TotalScore);
            PlayerPrefs.Save();
            PlayerPrefs.SetFloat("TotalPlayerScore", Points.TotalPlayerScore);
            PlayerPrefs.Save();

            Instantiate(GOExplode, transform.position, transform.rotation);
            Vector3 tempBB = bbGameObject.transform.position;
            tempBB.y = 15f;
            bbGameObject.transform.position = tempBB;
        }
    }

    public IEnumerator setBbLevelUp()
    {
        startbbLevel = bbLevel;
        // The bonus grows by 100 with each level change in this run: 100 for the first, then 200
        // for the second.
        levelUpBonus += 100;
        Points.Score += levelUpBonus;
        AudioLevelUp.Play();
        bbLevelUp = false;
        PlayerPrefs.SetInt("bbLevel", bbLevel);
        PlayerPrefs.Save();
        // TDT2 is the saved total plus the run so far; TotalDistance2 gets the run once, at game over.
        PlayerPrefs.SetFloat("TotalDistance2", TDT2);
        PlayerPrefs.Save();
        CharacterUpgradePanel.SetActive(true);
        bbUpIcon.SetActive(true);
        bbLevelNo.SetActive(true);
        yield return new WaitForSeconds(4);
        // Sets the panel animator's Up flag 4 s after the upgrade panel appears.
        charUpgradePanel.SetBool("Up", true);
    }

    public IEnumerator ShootingAnim()
    {
        normalMouth.SetActive(false);
        shootMouth.SetActive(true);
        yield return new WaitForSeconds(0.1f);
        normalMouth.SetActive(true);
        shootMouth.SetActive(false);
        canShootAnim = true;
    }

    //add audio source to gameobject and return source
    public AudioSource AddAudio(AudioClip clip, bool loop, bool playAwake, float vol)
    {
        // The new source is returned so the caller can keep it for later Play and Stop calls.
        AudioSource newAudio = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
        newAudio.clip = clip;
        newAudio.loop = loop;
        newAudio.playOnAwake = playAwake;
        newAudio.volume = vol;
        return newAudio;
    }

    //jet sound
    public void JetNoise()
    {
        // Clears the flag so FixedUpdate does not restart the clip on every jet step.
        canJetNoise = false;
        AudioJet.Play();
    }

    //smoke sound
    public void SmokeNoise()
    {
        canSmokeNoise = false;
        AudioSmoke.Play();
    }

    //enter screen
    public void CharacterEntrance()
    {
        // Starts the fall with no drag and gravity scale 3. The first Floor trigger restores drag
        // 1 and gravity 1.
        Entrance = true;
        EntryFire.SetActive(true);
        hn.drag = 0;
        hn.gravityScale = 3;
        AudioIncoming.PlayDelayed(0.4f);
    }

    //Health Perk
    public void healthPerk()
    {
        // Heals Perk3Time times the saved health stat. A factor of 0.5 on a stat of 10 adds 5.
        bbhealth += healthPerkAmount * PlayerPrefs.GetFloat("health2Stat0");
        Perks.Health = false;
    }

    //character fly force increase
    public void IncFlyForce()
    {
        // The ramp pauses while any boss stops the character. An Increment of 0.5 adds 5 to the
        // force after 10 s, and FixedUpdate applies the new value on its next normal step.
        if ((BossG.stopChar == false) && (BossP.stopChar == false) && (BossB.stopChar == false) && (BossR.stopChar == false))
            normalFlyForce += Increment;
    }

    /// <summary>
    /// Called once, 3 s after Start. From then on FixedUpdate moves TimeCounter down in mode 2 and
    /// up in mode 3.
    /// </summary>
    public void TimeCountDown()
    {
        StartCounting = true;
    }
}
