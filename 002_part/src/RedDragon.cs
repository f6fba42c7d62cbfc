/*
 * Runs one player-controlled flying character: it loads stats and the game mode from PlayerPrefs
 * in Awake, then does movement, jetting, shooting, distance tracking, levelling and the death
 * check in FixedUpdate. Several public static fields (forces, health, distance, jet fuel,
 * game-over and entrance flags) are shared with other scripts, and the flags set by the boss,
 * Invincible, Car, Perks and LifeContinue classes steer the forces applied each step. Touch
 * buttons only set booleans that FixedUpdate reads, alongside the Q, D and Space keys. When health
 * drops to zero, the GameOver coroutine either offers a continue panel (mode 1) or ends the run at
 * once, saving distance, level and score.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class RedDragon : MonoBehaviour
{
	public Rigidbody2D lz;
	public Animator RedDragonAnim;
	public Animator rdWings1;
	public Animator JetAnim;
	/// <summary>
	/// These statics are shared by every instance and read or written from other classes;
	/// NonSerialized keeps them out of the inspector, so Awake and Start set their starting values
	/// each run.
	/// </summary>
	[System.NonSerialized]
	public static float flyForce3;
	public Text flyForce3UI;
	[System.NonSerialized]
	public static float jetForce3;
	public Text jetForce3UI;
	public int liftForce3;
	public Text liftForce3UI;
	public int rdWings;
	public Text rdWingsUI;
	[System.NonSerialized]
	public static float rdhealth;
	public Text rdhealthUI;
	public int rdArmor;
	public Text rdArmorUI;
	public int rdJet;
	public Text rdJetUI;
	public int rdPower;
	public Text rdPowerUI;
	public int rdFP;
	public Text rdFPUI;
	public int rdLevel;
	public Text rdLevelUI;
	/// <summary>
	/// The level loaded at startup; FixedUpdate compares it with the freshly computed rdLevel to
	/// detect a level-up.
	/// </summary>
	public int startrdLevel;
	public int bonusSpeed1;
	public Text bonusSpeed1UI;
	public int bonusHealth;
	public int bonusJet1;
	public Text bonusJet1UI;
	public int bonusPower1;
	/// <summary>
	/// Position at the last distance update; Distance3 grows by the gap between this and the
	/// current position.
	/// </summary>
	public Vector3 lastPosition3;
	public bool IncreaseDistance;
	[System.NonSerialized]
	public static float Distance3;
	[System.NonSerialized]
	public static bool GameOver3;
	public Text GameOver3UI;
	public float TotalDistance3;
	public Text TotalDistance3UI;
	public GameObject bullet;
	public GameObject bullet1;
	public GameObject bullet2;
	public GameObject bullet3;
	public GameObject bullet4;
	public float firerate;
	/// <summary>
	/// Earliest Time.time at which the next shot may fire; each shot pushes it forward by firerate.
	/// </summary>
	private float nextfire;
	public bool Attracted;
	public GameObject brownBat;
	public Image healthBar;
	public float calcHealth;
	public float maxHealth;
	public Image jetBar;
	public float calcJet;
	public float maxJet;
	[System.NonSerialized]
	public static float curJet;
	/// <summary>
	/// Fuel subtracted from curJet per physics step while jetting; Awake picks it from the rdJet
	/// upgrade tier.
	/// </summary>
	public float jetUse;
	public float speedCalc;
	public Image speedBar;
	public bool jetInUse;
	public bool stopFilling;
	public bool flyTouch;
	public bool jetTouch;
	public bool shootTouch;
	public bool useLife;
	public GameObject LifeContinuePanel;
	[System.NonSerialized]
	public static bool floorScraping;
	/// <summary>
	/// Raised when health reaches zero; while set, FixedUpdate starts the GameOver coroutine, which
	/// clears it first.
	/// </summary>
	public bool SetGameOver;
	public bool rdLevelUp;
	/// <summary>
	/// Cumulative distance thresholds for levels 1 to 10, compared against TDT2; the constructor
	/// supplies defaults.
	/// </summary>
	public int D1;
	public int D2;
	public int D3;
	public int D4;
	public int D5;
	public int D6;
	public int D7;
	public int D8;
	public int D9;
	public int D10;
	/// <summary>
	/// TDT1 is the saved lifetime distance at load; TDT2 is that plus the current run's Distance3.
	/// </summary>
	public float TDT1;
	public float TDT2;
	public GameObject CharacterUpgradePanel;
	public GameObject rdUpIcon;
	public GameObject rdLevelNo;
	public Text rdLevelNoUI;
	public int character;
	public Animator charUpgradePanel;
	public Animator JetSmokeAnim;
	public bool waited;
	/// <summary>
	/// Once true, the zero-health check in FixedUpdate stops raising SetGameOver, so GameOver runs
	/// once per death.
	/// </summary>
	public bool finalHealth;
	public bool canJetNoise;
	public bool canSmokeNoise;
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
	[System.NonSerialized]
	public static bool Entrance;
	public Transform explosionPrefab;
	/// <summary>
	/// Becomes true only after the character first leaves the Floor trigger, so the landing at the
	/// end of the entrance does not start scraping.
	/// </summary>
	public bool AllowScrape;
	public GameObject EntryFire;
	public GameObject normalEyes;
	public GameObject hitEyes;
	public GameObject dizzyEyes;
	public GameObject deadEyes;
	public GameObject normalMouth;
	public GameObject hitMouth;
	public GameObject deadMouth;
	public GameObject shootMouth;
	public bool canShootAnim;
	/// <summary>
	/// Per-mode base forces; FixedUpdate copies them into the static force fields whenever no boss,
	/// invincibility, entrance or car state overrides them.
	/// </summary>
	public float normalFlyForce;
	public float normalJetForce;
	public float normalLiftForce;
	public float healthPerkAmount;
	/// <summary>
	/// Grows by 100 on every level-up and is added to the score in full, so successive level-ups in
	/// one run award 100, 200, 300 and so on.
	/// </summary>
	public int levelUpBonus;
	public Transform charHitExplode;
	public AudioClip ClipFlap;
	public AudioSource AudioFlap;
	public bool canFlapNoise;
	public int Mode;
	[System.NonSerialized]
	public static float TimeCounter;
	public bool StartCounting;
	public Transform GOExplode;
	public GameObject rdGameObject;
	public Image TimeCounterBar;
	public float TimeCounterBarCalc;
	public SpriteRenderer JetImage;
	public Sprite JetPic;
	public Sprite JetPic2;
	public Sprite JetPic3;
	public Sprite JetPic4;
	public float Increment;
	public int hasExtraArmor;
	public int hasExtraFP;
	public bool canLife;
	public Transform ObjToShake;
	public float ShakeX;
	public float ShakeY;
	
	/// <summary>
	/// Reads mode, upgrades and saved totals, creates the audio sources and sets starting health
	/// and forces; this must finish before Start calls CharacterEntrance, which uses lz.
	/// </summary>
	public virtual void  Awake()
	{
		Mode = PlayerPrefs.GetInt("Mode");
		hasExtraArmor = PlayerPrefs.GetInt("hasExtraArmor");
		hasExtraFP = PlayerPrefs.GetInt("hasExtraFP");
		// Each AddAudio call adds a separate AudioSource component, so the 13 sounds can play and
		// stop independently; scrape, smoke and flap loop.
		AudioShoot1 = AddAudio(ClipShoot1, false, false, 1f);
		AudioShoot2 = AddAudio(ClipShoot2, false, false, 1f);
		AudioShoot3 = AddAudio(ClipShoot3, false, false, 1f);
		AudioShoot4 = AddAudio(ClipShoot4, false, false, 1f);
		AudioShoot5 = AddAudio(ClipShoot5, false, false, 1f);
		AudioScrape = AddAudio(ClipScrape, true, false, 1f);
		AudioHit = AddAudio(ClipHit, false, false, 1f);
		AudioJet = AddAudio(ClipJet, false, false, 1f);
		AudioAfterJet = AddAudio(ClipAfterJet, false, false, 1f);
		AudioSmoke = AddAudio(ClipSmoke, true, false, 1f);
		AudioIncoming = AddAudio(ClipIncoming, false, false, 0.5f);
		AudioLevelUp = AddAudio(ClipLevelUp, false, false, 1f);
		AudioFlap = AddAudio(ClipFlap, true, true, 1f);
		character = PlayerPrefs.GetInt("character");
		lz = GetComponent<Rigidbody2D>();
		GameOver3 = false;
		lastPosition3 = transform.position;
		TotalDistance3 = PlayerPrefs.GetFloat("TotalDistance3");
		TDT1 = PlayerPrefs.GetFloat("TotalDistance3");
		Attracted = false;
		curJet = 100;
		maxJet = 100;
		Distance3 = 0;
		rdWings = PlayerPrefs.GetInt("currentWings3");
		rdArmor = PlayerPrefs.GetInt("currentArmor3");
		rdJet = PlayerPrefs.GetInt("currentJet3");
		rdPower = PlayerPrefs.GetInt("currentPower3");
		rdFP = PlayerPrefs.GetInt("currentFP3");
		// Shot interval in seconds, e.g. a stored stat of 0.3 gives one shot every 0.7 s.
		firerate = 1 - PlayerPrefs.GetFloat("fp3Stat0");
		if (Mode == 1)
		{
			rdhealth = PlayerPrefs.GetFloat("health3Stat0");
			normalFlyForce = PlayerPrefs.GetFloat("ClassicFlyForce");
		}
		// Mode 2 gives 999 health so the timer, not damage, ends the run; a stored extra
		// fire-power item is consumed here and sets the top bullet tier with a 0.2 s interval.
		if (Mode == 2)
		{
			rdhealth = 999;
			normalFlyForce = PlayerPrefs.GetFloat("TAFlyForce");
			if (hasExtraFP == 1)
			{
				hasExtraFP = 0;
				PlayerPrefs.SetInt("hasExtraFP", hasExtraFP);
				PlayerPrefs.Save();
				rdFP = 4;
				firerate = 0.2f;
			}
		}
		// Mode 3 starts at 0.1 health so any hit ends the run unless a stored extra armor item is
		// consumed, which raises it to 1.1.
		if (Mode == 3)
		{
			rdhealth = 0.1f;
			normalFlyForce = PlayerPrefs.GetFloat("ClassicFlyForce");
			if (hasExtraArmor == 1)
			{
				hasExtraArmor = 0;
				PlayerPrefs.SetInt("hasExtraArmor", hasExtraArmor);
				PlayerPrefs.Save();
				rdhealth += 1;
			}
		}
		normalJetForce = PlayerPrefs.GetFloat("boost3Stat0");
		normalLiftForce = PlayerPrefs.GetFloat("power3Stat0");
		// The health bar divides by this, so it must be set after the mode-specific health is
		// chosen.
		maxHealth = rdhealth;
		startrdLevel = PlayerPrefs.GetInt("rdLevel");
		finalHealth = false;
		floorScraping = false;
		canSmokeNoise = true;
		// Starting point and -45 degree tilt for the entrance dive; OnTriggerEnter2D levels the
		// character on reaching the floor.
		lz.transform.position = new Vector3(-5, 10, 98);
		lz.transform.eulerAngles = new Vector3(0, 0, -45);
		hitEyes.SetActive(true);
		hitMouth.SetActive(true);
		canShootAnim = true;
		healthPerkAmount = PlayerPrefs.GetFloat("Perk3Time");
		// Higher jet tiers burn less fuel per step: tier 0 uses 1, tier 3 uses 0.2, so 100 fuel
		// lasts 100 or 500 steps.
		if (rdJet == 0)
		{
			jetUse = 1;
		}
		if (rdJet == 1)
		{
			jetUse = 0.8f;
		}
		if (rdJet == 2)
		{
			jetUse = 0.5f;
		}
		if (rdJet == 3)
		{
			jetUse = 0.2f;
		}
		levelUpBonus = 0;
		StartCounting = false;
		Increment = PlayerPrefs.GetFloat("Increment");
	}
	
	/// <summary>
	/// Resets the static distances of this and the other character classes, clears the boss stop
	/// flags, starts the entrance, then schedules the mode timers.
	/// </summary>
	public virtual void  Start()
	{
		GreenDragon.Distance1 = 0;
		BlueBob.Distance2 = 0;
		Distance3 = 0;
		Dino.Distance4 = 0;
		YG.Distance5 = 0;
		Cyan.Distance6 = 0;
		BossG.stopChar = false;
		BossP.stopChar = false;
		BossB.stopChar = false;
		BossR.stopChar = false;
		CharacterEntrance();
		lz.gravityScale = 1;
		if (Mode == 1)
		{
			// Mode 1 raises normalFlyForce by Increment every second through IncFlyForce.
			InvokeRepeating("IncFlyForce", 0, 1);
		}
		if (Mode == 2)
		{
			// Mode 2 counts down from 60 s; StartCounting is only set three seconds later by
			// TimeCountDown, after the entrance.
			TimeCounter = 60;
			Invoke("TimeCountDown", 3);
		}
		if (Mode == 3)
		{
			// Mode 3 counts elapsed time upward from zero and also speeds up over time.
			TimeCounter = 0;
			InvokeRepeating("IncFlyForce", 0, 1);
			Invoke("TimeCountDown", 3);
		}
		// The jet sprite matches the rdJet tier chosen in Awake.
		if (rdJet == 0)
		{
			JetImage.sprite = JetPic;
		}
		if (rdJet == 1)
		{
			JetImage.sprite = JetPic2;
		}
		if (rdJet == 2)
		{
			JetImage.sprite = JetPic3;
		}
		if (rdJet == 3)
		{
			JetImage.sprite = JetPic4;
		}
		canLife = true;
	}
	
	/// <summary>
	/// Runs once per physics step, so per-step amounts such as jetUse and the velocity scaling
	/// depend on the fixed timestep.
	/// </summary>
	public virtual void  FixedUpdate()
	{
		TDT2 = TDT1 + Distance3;
		// The negated comparison also catches a NaN health; finalHealth stops this from firing
		// again while GameOver is handling the death.
		if (!(rdhealth > 0) && !finalHealth)
		{
			rdhealth = 0;
			SetGameOver = true;
		}
		if (SetGameOver)
		{
			StartCoroutine(GameOver());
		}
		// Bar fills are ratios; speed uses the local forward velocity over 20, so 10 units per
		// second shows half a bar.
		calcHealth = rdhealth / maxHealth;
		healthBar.fillAmount = calcHealth;
		calcJet = curJet / maxJet;
		jetBar.fillAmount = calcJet;
		speedCalc = transform.InverseTransformDirection(lz.velocity).x / 20;
		speedBar.fillAmount = speedCalc;
		// Clamps fuel into 0 to 100 after any changes made since the last step.
		if (!(curJet >= 0))
		{
			curJet = 0;
		}
		if (!(curJet <= 100))
		{
			curJet = 100;
		}
		// Constant forward thrust every step; flyForce3 is zero during boss stops and game over.
		lz.AddForce(transform.right * flyForce3);
		if (flyTouch || Input.GetKey(KeyCode.Q))
		{
			lz.AddForce(transform.up * liftForce3);
			rdWings1.SetBool("Flap", true);
		}
		else
		{
			if (!GameOver3)
			{
				rdWings1.SetBool("Flap", false);
			}
			JetAnim.SetBool("Jet", false);
			JetSmokeAnim.SetBool("JetSmokeIn", false);
			IncreaseDistance = true;
			jetInUse = false;
		}
		if (jetTouch || Input.GetKey(KeyCode.D))
		{
			// Jetting needs fuel above zero; each step drains jetUse and jitters ObjToShake by up
			// to 0.1 on each axis.
			if (!(curJet <= 0))
			{
				if (canJetNoise)
				{
					JetNoise();
				}
				lz.AddForce(transform.right * jetForce3);
				IncreaseDistance = true;
				JetAnim.SetBool("Jet", true);
				curJet -= jetUse;
				jetInUse = true;
				ShakeX = Random.Range(0.1f, -0.1f);
				ShakeY = Random.Range(0.1f, -0.1f);
				ObjToShake.transform.localPosition = new Vector2(ShakeX, ShakeY);
			}
			// With the tank empty while the jet input is held, the smoke loop and animation play
			// instead.
			if (!(curJet > 0))
			{
				if (canSmokeNoise)
				{
					SmokeNoise();
				}
				JetSmokeAnim.SetBool("JetSmokeIn", true);
			}
		}
		// canJetNoise is re-armed only once jetting stops, so the jet clip starts once per burst
		// rather than every step.
		if (!jetInUse)
		{
			canJetNoise = true;
			AudioJet.Stop();
		}
		// Releasing the D key plays the after-jet sound and re-arms the smoke sound; onJetTouchUp
		// does the same for touch input.
		if (Input.GetKeyUp(KeyCode.D))
		{
			AudioAfterJet.Play();
			canSmokeNoise = true;
			AudioSmoke.Stop();
		}
		// Keyboard and touch both wait until Time.time passes nextfire; rdFP 0 to 4 selects the
		// bullet prefab, sound and spawn offset.
		if (Input.GetKey(KeyCode.Space) && Time.time > nextfire || (shootTouch && !(Time.time <= nextfire)))
		{
			nextfire = Time.time + firerate;
			if (rdFP == 0)
			{
				AudioShoot1.Play();
				Instantiate(bullet, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
			}
			if (rdFP == 1)
			{
				AudioShoot2.Play();
				Instantiate(bullet1, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
			}
			if (rdFP == 2)
			{
				AudioShoot3.Play();
				Instantiate(bullet2, new Vector3(transform.position.x + 0.2f, transform.position.y, transform.position.z), transform.rotation);
			}
			if (rdFP == 3)
			{
				AudioShoot4.Play();
				Instantiate(bullet3, new Vector3(transform.position.x + 0.65f, transform.position.y, transform.position.z), transform.rotation);
			}
			if (rdFP == 4)
			{
				AudioShoot5.Play();
				Instantiate(bullet4, new Vector3(transform.position.x + 0.5f, transform.position.y - 0.2f, transform.position.z), transform.rotation);
			}
			// canShootAnim stays false until ShootingAnim finishes, so rapid shots never stack
			// mouth swaps.
			if (canShootAnim)
			{
				StartCoroutine(ShootingAnim());
				canShootAnim = false;
			}
		}
		// Distance counts only once the desert level reports loaded; moving 5 world units adds
		// 0.5.
		if (Desert1.DesertLoaded && IncreaseDistance)
		{
			Distance3 += Vector3.Distance(transform.position, lastPosition3) / 10;
			lastPosition3 = transform.position;
		}
		if (character == 3)
		{
			rdLevelNoUI.text = rdLevel.ToString();
		}
		// Picks the level from TDT2, e.g. 300 lies between D2 (250) and D3 (500) and gives level
		// 2; a total exactly equal to a threshold matches no branch and keeps the previous level.
		if (!(TDT2 >= D1))
		{
			rdLevel = 0;
		}
		if (!(TDT2 <= D1) && !(TDT2 >= D2))
		{
			rdLevel = 1;
		}
		if (!(TDT2 <= D2) && !(TDT2 >= D3))
		{
			rdLevel = 2;
		}
		if (!(TDT2 <= D3) && !(TDT2 >= D4))
		{
			rdLevel = 3;
		}
		if (!(TDT2 <= D4) && !(TDT2 >= D5))
		{
			rdLevel = 4;
		}
		if (!(TDT2 <= D5) && !(TDT2 >= D6))
		{
			rdLevel = 5;
		}
		if (!(TDT2 <= D6) && !(TDT2 >= D7))
		{
			rdLevel = 6;
		}
		if (!(TDT2 <= D7) && !(TDT2 >= D8))
		{
			rdLevel = 7;
		}
		if (!(TDT2 <= D8) && !(TDT2 >= D9))
		{
			rdLevel = 8;
		}
		if (!(TDT2 <= D9) && !(TDT2 >= D10))
		{
			rdLevel = 9;
		}
		if (!(TDT2 <= D10))
		{
			rdLevel = 10;
		}
		// Any difference from the stored level, upward or downward, triggers setRdLevelUp, which
		// stores the new level so it fires once per change.
		if (startrdLevel != rdLevel)
		{
			rdLevelUp = true;
		}
		if (rdLevelUp)
		{
			StartCoroutine(setRdLevelUp());
		}
		if (!GameOver3)
		{
			// While any boss holds the character and invincibility is off, the x velocity is
			// halved each step and forward forces are zeroed.
			if (BossG.stopChar || BossP.stopChar || BossB.stopChar || BossR.stopChar)
			{
				if (!Invincible.InvMode)
				{
					float slowedX;
					Vector2 slowedVelocity;
					slowedX = lz.velocity.x * 0.5f;
					slowedVelocity = lz.velocity;
					slowedVelocity.x = slowedX;
					lz.velocity = slowedVelocity;
					flyForce3 = 0;
					jetForce3 = 0;
				}
			}
			// With no boss, invincibility, entrance or car state active, the base forces are
			// restored; the x velocity is multiplied by 1, so it is unchanged.
			if (!BossG.stopChar && !BossP.stopChar && !BossB.stopChar && !BossR.stopChar && !Invincible.InvMode && !Entrance && !Car.CarMode)
			{
				float normalX;
				Vector2 normalVelocity;
				normalX = lz.velocity.x * 1;
				normalVelocity = lz.velocity;
				normalVelocity.x = normalX;
				lz.velocity = normalVelocity;
				flyForce3 = normalFlyForce;
				jetForce3 = normalJetForce;
				liftForce3 = (int)normalLiftForce;
			}
			// Invincibility uses a fixed forward force of 50, and afterburn trims 2% off the x
			// velocity each step.
			if (Invincible.InvMode)
			{
				flyForce3 = 50;
			}
			if (Invincible.AfterBurn)
			{
				float dampedX;
				Vector2 dampedVelocity;
				dampedX = lz.velocity.x * 0.98f;
				dampedVelocity = lz.velocity;
				dampedVelocity.x = dampedX;
				lz.velocity = dampedVelocity;
			}
			if (Car.CarMode)
			{
				liftForce3 = 0;
			}
			if (!Car.CarMode)
			{
				transform.parent = gameObject.transform;
			}
		}
		// The health perk is applied once; healthPerk clears Perks.Health.
		if (Perks.Health)
		{
			healthPerk();
		}
		// Mode 2 countdown; reaching zero sets health to 0, which the death check turns into game
		// over on the next step.
		if (StartCounting && Mode == 2)
		{
			TimeCounter -= Time.deltaTime;
			TimeCounterBar.fillAmount = TimeCounterBarCalc;
			TimeCounterBarCalc = TimeCounter / 60;
		}
		if (!(TimeCounter > 0) && Mode == 2)
		{
			StartCounting = false;
			TimeCounter = 0;
			rdhealth = 0;
		}
		// Mode 3 keeps counting elapsed time until the game ends.
		if (StartCounting && Mode == 3 && !GameOver3)
		{
			TimeCounter += Time.deltaTime;
		}
		// A continue granted from outside (LifeContinue.Continue) restores health through
		// WatchLife.
		if (LifeContinue.Continue)
		{
			WatchLife();
		}
	}
	
	/// <summary>
	/// Declared as a coroutine so the hit face can be shown for half a second; damage applies only
	/// to the four boss bullet clones, and only when neither ghost nor invincibility is active.
	/// </summary>
	public virtual IEnumerator OnCollisionEnter2D( Collision2D other)
	{
		if (!Perks.ghost && !Invincible.InvMode)
		{
			Instantiate(charHitExplode, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
			if (other.gameObject.name == "BossGBullet(Clone)")
			{
				AudioHit.Play();
				rdhealth -= BossG.bossGDamage;
			}
			if (other.gameObject.name == "BossPBullet(Clone)")
			{
				AudioHit.Play();
				rdhealth -= BossP.bossPDamage;
			}
			if (other.gameObject.name == "BossBBullet(Clone)")
			{
				AudioHit.Play();
				rdhealth -= BossB.bossBDamage;
			}
			if (other.gameObject.name == "BossRBullet(Clone)")
			{
				AudioHit.Play();
				rdhealth -= BossR.bossRDamage;
			}
			if (!GameOver3)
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
	
	/// <summary>
	/// Landing on the floor ends the entrance: drag and gravity go back to 1, the character is
	/// levelled and pushed up by 1250.
	/// </summary>
	public virtual IEnumerator OnTriggerEnter2D( Collider2D other)
	{
		if (other.gameObject.name == "Floor")
		{
			if (Entrance)
			{
				Entrance = false;
				EntryFire.SetActive(false);
				lz.drag = 1;
				lz.gravityScale = 1;
				lz.transform.eulerAngles = new Vector3(0, 0, 0);
				lz.AddForce(transform.up * 1250);
				hitEyes.SetActive(false);
				hitMouth.SetActive(false);
				normalEyes.SetActive(true);
				normalMouth.SetActive(true);
			}
			// After the first exit from the floor, touching it again plays the looping scrape
			// sound and sets floorScraping for other scripts.
			if (AllowScrape)
			{
				AudioScrape.Play();
				floorScraping = true;
				hitEyes.SetActive(true);
				hitMouth.SetActive(true);
				normalEyes.SetActive(false);
				normalMouth.SetActive(false);
			}
		}
		// Spawns the explosion at once, then hides the trigger a second later so it cannot fire
		// again.
		if (other.gameObject.name == "EntranceTrigger")
		{
			Instantiate(explosionPrefab, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
			yield return new WaitForSeconds(1);
			other.gameObject.SetActive(false);
		}
	}
	
	/// <summary>
	/// Leaving the floor stops scraping, restores the normal face and enables scraping for later
	/// contacts.
	/// </summary>
	public virtual void  OnTriggerExit2D( Collider2D other)
	{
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
	
	public virtual void  onFlyTouchDown()
	{
		flyTouch = true;
	}
	
	public virtual void  onFlyTouchUp()
	{
		flyTouch = false;
	}
	
	public virtual void  onJetTouchDown()
	{
		jetTouch = true;
	}
	
	/// <summary>
	/// Unlike the key release path, this only clears jetTouch when character is 3.
	/// </summary>
	public virtual void  onJetTouchUp()
	{
		if (character == 3)
		{
			jetTouch = false;
			canSmokeNoise = true;
			AudioAfterJet.Play();
			AudioSmoke.Stop();
		}
	}
	
	public virtual void  onShootTouchDown()
	{
		shootTouch = true;
	}
	
	public virtual void  onShootTouchUp()
	{
		shootTouch = false;
	}
	
	/// <summary>
	/// Spends one stored life to refill health from the saved stat, reopens the death check via
	/// finalHealth and saves the remaining lives; nothing happens with zero lives.
	/// </summary>
	public virtual void  Life()
	{
		if (character == 3 && Perks.Lives > 0)
		{
			rdhealth = PlayerPrefs.GetFloat("health3Stat0");
			Perks.Lives--;
			useLife = true;
			finalHealth = false;
			LifeContinue.LifeConTime = 3;
			LifeContinuePanel.SetActive(false);
			PlayerPrefs.SetInt("Lives", Perks.Lives);
			PlayerPrefs.Save();
		}
	}
	
	/// <summary>
	/// Deducts 500 from the total score and saves it before restoring health; the score is not
	/// checked first.
	/// </summary>
	public virtual void  BuyLife()
	{
		if (character == 3)
		{
			Points.TotalScore -= 500;
			PlayerPrefs.SetInt("TotalScore", Points.TotalScore);
			PlayerPrefs.Save();
			rdhealth = PlayerPrefs.GetFloat("health3Stat0");
			useLife = true;
			finalHealth = false;
			LifeContinue.LifeConTime = 3;
			LifeContinuePanel.SetActive(false);
		}
	}
	
	/// <summary>
	/// Clears LifeContinue.Continue first so FixedUpdate calls this only once per granted continue.
	/// </summary>
	public virtual void  WatchLife()
	{
		if (character == 3)
		{
			LifeContinue.Continue = false;
			rdhealth = PlayerPrefs.GetFloat("health3Stat0");
			useLife = true;
			finalHealth = false;
			LifeContinue.LifeConTime = 3;
			LifeContinuePanel.SetActive(false);
		}
	}
	
	/// <summary>
	/// Started from FixedUpdate while SetGameOver is set; each branch clears it first, so repeated
	/// starts stop after one step.
	/// </summary>
	public virtual IEnumerator GameOver()
	{
		if (Mode == 1)
		{
			SetGameOver = false;
			finalHealth = true;
			// In mode 1 the first death shows the continue panel; canLife is cleared at the end,
			// so a later death skips straight to ending the run.
			if (canLife)
			{
				LifeContinuePanel.SetActive(true);
			}
			yield return new WaitForSeconds(0.1f);
			// Waits out the roughly three-second continue window; if a life was used meanwhile,
			// LifeConTime was reset to 3 and the run goes on.
			if (LifeContinue.shouldWait && canLife)
			{
				yield return new WaitForSeconds(3.1f);
			}
			// Ending the run zeroes the forces, saves level, total distance and scores, shows the
			// dead face, spawns the explosion and moves the object to y = 15.
			if (LifeContinue.LifeConTime <= 0 || !LifeContinue.shouldWait || !canLife)
			{
				LifeContinuePanel.SetActive(false);
				flyForce3 = 0;
				liftForce3 = 0;
				jetForce3 = 0;
				PlayerPrefs.SetInt("rdLevel", rdLevel);
				PlayerPrefs.Save();
				finalHealth = true;
				GameOver3 = true;
				floorScraping = false;
				TotalDistance3 += Distance3;
				PlayerPrefs.SetFloat("TotalDistance3", TotalDistance3);
				PlayerPrefs.Save();
				Perks.Lives--;
				normalEyes.SetActive(false);
				deadEyes.SetActive(true);
				normalMouth.SetActive(false);
				deadMouth.SetActive(true);
				JetAnim.SetBool("Jet", false);
				Points.TotalPlayerScore += Points.PlayerScore;
				Points.TotalScore += Points.Score;
				PlayerPrefs.SetInt("TotalScore", Points.TotalScore);
				PlayerPrefs.Save();
				PlayerPrefs.SetFloat("TotalPlayerScore", Points.TotalPlayerScore);
				PlayerPrefs.Save();
				Instantiate(GOExplode, transform.position, transform.rotation);
				Vector3 deadPosition = rdGameObject.transform.position;
				deadPosition.y = 15;
				rdGameObject.transform.position = deadPosition;
			}
			canLife = false;
		}
		// Modes 2 and 3 end the run immediately with the same saving steps, without the continue
		// panel.
		if (Mode == 2)
		{
			SetGameOver = false;
			finalHealth = true;
			PlayerPrefs.SetInt("rdLevel", rdLevel);
			PlayerPrefs.Save();
			GameOver3 = true;
			floorScraping = false;
			TotalDistance3 += Distance3;
			PlayerPrefs.SetFloat("TotalDistance3", TotalDistance3);
			PlayerPrefs.Save();
			Points.TotalPlayerScore += Points.PlayerScore;
			Points.TotalScore += Points.Score;
			PlayerPrefs.SetInt("TotalScore", Points.TotalScore);
			PlayerPrefs.Save();
			PlayerPrefs.SetFloat("TotalPlayerScore", Points.TotalPlayerScore);
			PlayerPrefs.Save();
			Instantiate(GOExplode, transform.position, transform.rotation);
			Vector3 deadPosition = rdGameObject.transform.position;
			deadPosition.y = 15;
			rdGameObject.transform.position = deadPosition;
		}
		if (Mode == 3)
		{
			SetGameOver = false;
			finalHealth = true;
			PlayerPrefs.SetInt("rdLevel", rdLevel);
			PlayerPrefs.Save();
			GameOver3 = true;
			floorScraping = false;
			TotalDistance3 += Distance3;
			PlayerPrefs.SetFloat("TotalDistance3", TotalDistance3);
			PlayerPrefs.Save();
			Points.TotalPlayerScore += Points.PlayerScore;
			Points.TotalScore += Points.Score;
			PlayerPrefs.SetInt("TotalScore", Points.TotalScore);
			PlayerPrefs.Save();
			PlayerPrefs.SetFloat("TotalPlayerScore", Points.TotalPlayerScore);
			PlayerPrefs.Save();
			Instantiate(GOExplode, transform.position, transform.rotation);
			Vector3 deadPosition = rdGameObject.transform.position;
			deadPosition.y = 15;
			rdGameObject.transform.position = deadPosition;
		}
	}
	
	/// <summary>
	/// Stores the new level first and clears the flag so FixedUpdate does not start it again, then
	/// awards the bonus and saves the level.
	/// </summary>
	public virtual IEnumerator setRdLevelUp()
	{
		startrdLevel = rdLevel;
		rdLevelUp = false;
		AudioLevelUp.Play();
		levelUpBonus += 100;
		Points.Score += levelUpBonus;
		PlayerPrefs.SetInt("rdLevel", rdLevel);
		PlayerPrefs.Save();
		// TDT2 is the saved total plus the run so far; TotalDistance3 gets the run once, at game over.
		PlayerPrefs.SetFloat("TotalDistance3", TDT2);
		PlayerPrefs.Save();
		CharacterUpgradePanel.SetActive(true);
		rdUpIcon.SetActive(true);
		rdLevelNo.SetActive(true);
		// The upgrade panel stays up for four seconds before its animator gets "Up".
		yield return new WaitForSeconds(4);
		charUpgradePanel.SetBool("Up", true);
	}
	
	/// <summary>
	/// Swaps to the shooting mouth for 0.1 s, then re-arms canShootAnim.
	/// </summary>
	public virtual IEnumerator ShootingAnim()
	{
		normalMouth.SetActive(false);
		shootMouth.SetActive(true);
		yield return new WaitForSeconds(0.1f);
		normalMouth.SetActive(true);
		shootMouth.SetActive(false);
		canShootAnim = true;
	}
	
	/// <summary>
	/// Adds a new AudioSource to this GameObject on every call; Awake calls it once per clip.
	/// </summary>
	public virtual AudioSource AddAudio( AudioClip clip,  bool loop,  bool playAwake,  float vol)
	{
		AudioSource newAudio;
		newAudio = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
		newAudio.clip = clip;
		newAudio.loop = loop;
		newAudio.playOnAwake = playAwake;
		newAudio.volume = vol;
		return newAudio;
	}
	
	public virtual void  JetNoise()
	{
		canJetNoise = false;
		AudioJet.Play();
	}
	
	public virtual void  SmokeNoise()
	{
		canSmokeNoise = false;
		AudioSmoke.Play();
	}
	
	/// <summary>
	/// Puts the character into the falling entrance state: no drag, double gravity and the fire
	/// effect, with the incoming sound delayed 0.4 s.
	/// </summary>
	public virtual void  CharacterEntrance()
	{
		Entrance = true;
		EntryFire.SetActive(true);
		lz.drag = 0;
		lz.gravityScale = 2;
		AudioIncoming.PlayDelayed(0.4f);
	}
	
	/// <summary>
	/// Adds healthPerkAmount times the stored base health, e.g. 0.5 of 4 adds 2; health is not
	/// capped at maxHealth.
	/// </summary>
	public virtual void  healthPerk()
	{
		rdhealth += healthPerkAmount * PlayerPrefs.GetFloat("health3Stat0");
		Perks.Health = false;
	}
	
	/// <summary>
	/// Invoked each second in modes 1 and 3; the speed-up pauses while any boss stop flag is set.
	/// </summary>
	public virtual void  IncFlyForce()
	{
		if (!BossG.stopChar && !BossP.stopChar && !BossB.stopChar && !BossR.stopChar)
		{
			normalFlyForce += Increment;
		}
	}
	
	public virtual void  FlapNoise()
	{
		canFlapNoise = false;
		AudioFlap.Play();
	}
	
	/// <summary>
	/// Invoked three seconds after Start so the mode 2 and 3 timers begin after the entrance.
	/// </summary>
	public virtual void  TimeCountDown()
	{
		StartCounting = true;
	}
	
	/// <summary>
	/// Default level thresholds; values serialized on the component in the editor replace these
	/// when it loads.
	/// </summary>
	public RedDragon()
	{
		this.D1 = 100;
		this.D2 = 250;
		this.D3 = 500;
		this.D4 = 1000;
		this.D5 = 2000;
		this.D6 = 4000;
		this.D7 = 8000;
		this.D8 = 12000;
		this.D9 = 16000;
		this.D10 = 20000;
	}
}
