/*
 * A player character for a Unity 2D side-scroller. Awake reads the saved stats and game mode from
 * PlayerPrefs and builds the audio sources, and Start resets the shared per-character state and
 * begins the entrance fall. Each physics step in FixedUpdate applies forward, lift and jet forces,
 * fires bullets, adds up distance and level, and updates the UI bars. The class shares static
 * flags with the boss, Invincible, Car, Perks, Points and LifeContinue classes. When health
 * reaches zero, the GameOver coroutine saves totals to PlayerPrefs and hides the character, and a
 * continue or bought life can undo this first.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;

[Serializable]

public class Cyan : MonoBehaviour
{
	public Rigidbody2D jo;
	public Animator CyanAnim;
	public Animator cyWings1;
	public Animator JetAnim;
	/// <summary>
	/// Static, so other scripts read it directly; FixedUpdate resets it from normalFlyForce each
	/// step unless a boss, invincibility or car mode overrides it.
	/// </summary>
	[NonSerialized]
	public static float flyForce6;
	public Text flyForce6UI;
	[NonSerialized]
	public static float jetForce6;
	public Text jetForce6UI;
	/// <summary>
	/// Filled from normalLiftForce by an int cast, so a saved lift of 12.7 becomes 12.
	/// </summary>
	public int liftForce6;
	public Text liftForce6UI;
	public int cyWings;
	public Text cyWingsUI;
	/// <summary>
	/// Static health. Awake sets it per Mode, and FixedUpdate starts game over once it drops to 0
	/// or below while finalHealth is false.
	/// </summary>
	[NonSerialized]
	public static float cyhealth;
	public Text cyhealthUI;
	public int cyArmor;
	public Text cyArmorUI;
	public int cyJet;
	public Text cyJetUI;
	public int cyPower;
	public Text cyPowerUI;
	public int cyFP;
	public Text cyFPUI;
	public int cyLevel;
	public Text cyLevelUI;
	/// <summary>
	/// Level when the run started, or when the last level-up happened; any difference from cyLevel,
	/// up or down, triggers setCyLevelUp.
	/// </summary>
	public int startcyLevel;
	/// <summary>
	/// D1 to D10 are TDT2 thresholds for levels 1 to 10. A value exactly on a threshold matches no
	/// branch, so cyLevel keeps its previous value that step.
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
	public int bonusSpeed1;
	public Text bonusSpeed1UI;
	public int bonusHealth;
	public int bonusJet1;
	public Text bonusJet1UI;
	public int bonusPower1;
	/// <summary>
	/// Position at the last distance sample; FixedUpdate adds the gap from here to the current
	/// position.
	/// </summary>
	public Vector3 lastPosition6;
	public bool IncreaseDistance;
	/// <summary>
	/// Distance this run, in world units divided by 10, counted only while Desert1.DesertLoaded is
	/// set.
	/// </summary>
	[NonSerialized]
	public static float Distance6;
	[NonSerialized]
	public static bool GameOver6;
	public Text GameOver6UI;
	public float TotalDistance6;
	public Text TotalDistance6UI;
	public GameObject bullet;
	public GameObject bullet1;
	public GameObject bullet2;
	public GameObject bullet3;
	public GameObject bullet4;
	/// <summary>
	/// Seconds between shots. Shooting sets nextfire to Time.time + firerate.
	/// </summary>
	public float firerate;
	private float nextfire;
	public bool Attracted;
	public GameObject brownBat;
	public Image healthBar;
	public float calcHealth;
	public float maxHealth;
	public Image jetBar;
	public float calcJet;
	public float maxJet;
	[NonSerialized]
	public static float curJet;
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
	[NonSerialized]
	public static bool floorScraping;
	/// <summary>
	/// Set when health runs out; GameOver clears it at its start so the coroutine is not started
	/// again on every step.
	/// </summary>
	public bool SetGameOver;
	public bool cyLevelUp;
	/// <summary>
	/// TDT1 is the saved lifetime distance at Awake, and TDT2 is TDT1 plus this run's Distance6;
	/// the level is judged from TDT2.
	/// </summary>
	public float TDT1;
	public float TDT2;
	public GameObject CharacterUpgradePanel;
	public GameObject cyUpIcon;
	public GameObject cyLevelNo;
	public Text cyLevelNoUI;
	public int character;
	public Animator charUpgradePanel;
	public Animator JetSmokeAnim;
	public bool waited;
	/// <summary>
	/// While true, zero health does not restart game over. The GameOver and life-restore methods
	/// toggle it.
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
	[NonSerialized]
	public static bool Entrance;
	public Transform explosionPrefab;
	public bool AllowScrape;
	public GameObject EntryFire;
	public GameObject normalEyes;
	public GameObject hitEyes;
	public GameObject deadEyes;
	public GameObject dizzyEyes;
	public GameObject normalMouth;
	public GameObject hitMouth;
	public GameObject deadMouth;
	public GameObject shootMouth;
	public bool canShootAnim;
	public float normalFlyForce;
	public float normalJetForce;
	public float normalLiftForce;
	public float healthPerkAmount;
	public int levelUpBonus;
	public Transform charHitExplode;
	public AudioClip ClipFlap;
	public AudioSource AudioFlap;
	public bool canFlapNoise;
	/// <summary>
	/// Game mode from PlayerPrefs: 1 gives saved health and the continue panel, 2 a 60-second
	/// countdown, 3 a count-up timer with one-hit health.
	/// </summary>
	public int Mode;
	[NonSerialized]
	public static float TimeCounter;
	public bool StartCounting;
	public Transform GOExplode;
	public GameObject cyGameObject;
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
	/// <summary>
	/// Allows one continue offer per run; GameOver sets it false after its first Mode 1 pass.
	/// </summary>
	public bool canLife;
	public Transform ObjToShake;
	public float ShakeX;
	public float ShakeY;

	
	/// <summary>
	/// Runs before Start, so Mode, cyJet, jetUse and jo are ready when Start uses them.
	/// </summary>
	public virtual void  Awake ()
	{
		Mode = PlayerPrefs.GetInt("Mode");
		hasExtraArmor = PlayerPrefs.GetInt("hasExtraArmor");
		hasExtraFP = PlayerPrefs.GetInt("hasExtraFP");
		// Each call adds a new AudioSource to this object. Scrape, smoke and flap loop, and only
		// flap plays on awake.
		AudioShoot1 = AddAudio (ClipShoot1, false, false, 1.0f);
		AudioShoot2 = AddAudio (ClipShoot2, false, false, 1.0f);
		AudioShoot3 = AddAudio (ClipShoot3, false, false, 1.0f);
		AudioShoot4 = AddAudio (ClipShoot4, false, false, 1.0f);
		AudioShoot5 = AddAudio (ClipShoot5, false, false, 1.0f);
		AudioScrape = AddAudio (ClipScrape, true, false, 1.0f);
		AudioHit = AddAudio (ClipHit, false, false, 1.0f);
		AudioJet = AddAudio (ClipJet, false, false, 1.0f);
		AudioAfterJet = AddAudio (ClipAfterJet, false, false, 1.0f);
		AudioSmoke = AddAudio (ClipSmoke, true, false, 1.0f);
		AudioIncoming = AddAudio (ClipIncoming, false, false, 0.5f);
		AudioLevelUp = AddAudio (ClipLevelUp, false, false, 1.0f);
		AudioFlap = AddAudio (ClipFlap, true, true, 1.0f);

		character = PlayerPrefs.GetInt ("character");
		jo = GetComponent<Rigidbody2D> ();
		GameOver6 = false;
		lastPosition6 = transform.position;
		TotalDistance6 = PlayerPrefs.GetFloat("TotalDistance6");
		// TDT1 keeps the total as loaded, while TotalDistance6 gets this run's distance added at
		// game over.
		TDT1 = PlayerPrefs.GetFloat("TotalDistance6");
		Attracted = false;
		curJet = 100;
		maxJet = 100;
		Distance6 = 0;

		cyWings = PlayerPrefs.GetInt("currentWings6");
		cyArmor = PlayerPrefs.GetInt ("currentArmor6");
		cyJet = PlayerPrefs.GetInt ("currentJet6");
		cyPower = PlayerPrefs.GetInt ("currentPower6");
		cyFP = PlayerPrefs.GetInt ("currentFP6");

		// A saved stat of 0.3 gives 0.7 seconds between shots.
		firerate = 1 - PlayerPrefs.GetFloat ("fp6Stat0");

		if (Mode == 1) {
			cyhealth = PlayerPrefs.GetFloat ("health6Stat0");
			normalFlyForce = PlayerPrefs.GetFloat ("ClassicFlyForce");
		} 
		// Time attack: health starts at 999, and the countdown reaching 0 sets it to 0.
		if (Mode == 2) {
			cyhealth = 999;
			normalFlyForce = PlayerPrefs.GetFloat ("TAFlyForce");

			// The extra fire power is used once: the flag is cleared and saved before it sets the
			// top bullet type and a 0.2 s rate.
			if(hasExtraFP == 1){
				hasExtraFP = 0;
				PlayerPrefs.SetInt("hasExtraFP",hasExtraFP);
				PlayerPrefs.Save();
				cyFP = 4;
				firerate = 0.2f;
			}
		}
		// Health of 0.1 means any boss bullet doing at least 0.1 ends the run; a stored extra
		// armor raises it to 1.1 and is used up.
		if (Mode == 3) {
			cyhealth = 0.1f;
			normalFlyForce = PlayerPrefs.GetFloat ("ClassicFlyForce");

			if(hasExtraArmor == 1){
				hasExtraArmor = 0;
				PlayerPrefs.SetInt("hasExtraArmor",hasExtraArmor);
				PlayerPrefs.Save();
				cyhealth = cyhealth + 1;
			}
		}

		normalJetForce = PlayerPrefs.GetFloat ("boost6Stat0");
		normalLiftForce = PlayerPrefs.GetFloat ("power6Stat0");
		// Taken after the mode changes, so the health bar is full at the start; in Mode 2 this is
		// 999.
		maxHealth = cyhealth;
		startcyLevel = PlayerPrefs.GetInt ("cyLevel");
		finalHealth = false;
		floorScraping = false;
		canSmokeNoise = true;
		// Starts high and tilted down for the entrance dive; the first Floor trigger stands it
		// upright.
		jo.transform.position = new Vector3 (-5,10,98);
		jo.transform.eulerAngles = new Vector3 (0,0,-45);
		hitEyes.SetActive (true);
		hitMouth.SetActive (true);
		canShootAnim = true;
		healthPerkAmount = PlayerPrefs.GetFloat ("Perk3Time");
		// Fuel cost per physics step by jet tier: with cyJet 2, a full tank of 100 lasts 200 jet
		// steps. Any other tier keeps the inspector value.
		if (cyJet == 0)
			jetUse = 1;
		if (cyJet == 1)
			jetUse = 0.8f;
		if (cyJet == 2)
			jetUse = 0.5f;
		if (cyJet == 3)
			jetUse = 0.2f;

		levelUpBonus = 0;
		StartCounting = false;
		Increment = PlayerPrefs.GetFloat ("Increment");
	}

	/// <summary>
	/// Clears static state left over from earlier scenes, because static fields outlive a scene
	/// load.
	/// </summary>
	public virtual void  Start ()
	{
		GreenDragon.Distance1 = 0;
		BlueBob.Distance2 = 0;
		RedDragon.Distance3 = 0;
		Dino.Distance4 = 0;
		YG.Distance5 = 0;
		Distance6 = 0;

		BossG.stopChar = false;
		BossP.stopChar = false;
		BossB.stopChar = false;
		BossR.stopChar = false;

		// Sets a gravity scale of 2 for the fall, but the next line sets it back to 1.
		CharacterEntrance ();

		jo.gravityScale = 1f;
		// Mode 1 raises the forward force once per second from the start.
		if (Mode == 1)
			InvokeRepeating ("IncFlyForce", 0, 1);
		if (Mode == 2) {
			TimeCounter = 60;
			// The countdown starts 3 seconds in, when TimeCountDown sets StartCounting.
			Invoke ("TimeCountDown", 3);
		}
		if (Mode == 3) {
			TimeCounter = 0;
			InvokeRepeating ("IncFlyForce", 0, 1);
			Invoke ("TimeCountDown", 3);
		}
		if (cyJet == 0)
			JetImage.sprite = JetPic;
		if (cyJet == 1)
			JetImage.sprite = JetPic2;
		if (cyJet == 2)
			JetImage.sprite = JetPic3;
		if (cyJet == 3)
			JetImage.sprite = JetPic4;
		canLife = true;
	}

	/// <summary>
	/// One physics step. It checks health, draws the bars, applies forces, shoots, adds distance
	/// and level, applies boss and perk overrides, and then advances the timers.
	/// </summary>
	public virtual void  FixedUpdate ()
	{

		TDT2 = TDT1 + Distance6;

		// finalHealth keeps a run that is already ending from setting SetGameOver again.
		if (cyhealth <= 0 && !finalHealth) {
			cyhealth = 0;
			SetGameOver = true;
		}

		if (SetGameOver)
			 StartCoroutine(GameOver());

		// Example: 50 health of a 200 maximum fills the bar to 0.25.
		calcHealth = cyhealth / maxHealth;
		healthBar.fillAmount = calcHealth;
		
		calcJet = curJet / maxJet;
		jetBar.fillAmount = calcJet;
		
		// Forward speed in local space over 20, so 20 units per second fills the bar.
		speedCalc = transform.InverseTransformDirection(jo.velocity).x / 20;
		speedBar.fillAmount = speedCalc;
		
		// The clamp comes after the bar reads curJet and before this step's drain, so fuel can go
		// briefly below 0 until the next step.
		if (curJet < 0)
			curJet = 0;
		if (curJet > 100)
			curJet = 100;

		jo.AddForce(transform.right * flyForce6);
		// Q or the fly button lifts. The else branch clears the jet animation and jetInUse, and
		// the jet block below sets them again in the same step if the jet still fires.
		if (flyTouch || Input.GetKey(KeyCode.Q)) {
			jo.AddForce(transform.up * liftForce6);
			cyWings1.SetBool("Flap",true);
		} else {
			if(GameOver6 == false)
			cyWings1.SetBool("Flap",false);
			JetAnim.SetBool ("Jet", false);
			JetSmokeAnim.SetBool ("JetSmokeIn", false);
			IncreaseDistance = true;
			jetInUse = false;
		}
		
		// While fuel remains, the jet pushes forward, drains fuel, and offsets ObjToShake by a
		// random amount up to 0.1 on each axis for a shake.
		if (jetTouch || Input.GetKey(KeyCode.D)) {
			if (curJet > 0) {
				if (canJetNoise == true)
					JetNoise ();
				jo.AddForce(transform.right * jetForce6);
				IncreaseDistance = true;
				JetAnim.SetBool ("Jet", true);
					curJet -= jetUse;
				jetInUse = true;

				ShakeX = UnityEngine.Random.Range (0.1f, -0.1f);
				ShakeY = UnityEngine.Random.Range (0.1f, -0.1f);
				ObjToShake.transform.localPosition = new Vector2(ShakeX, ShakeY);
			}
			// With no fuel, holding the jet shows smoke; the smoke sound starts once per press
			// through canSmokeNoise.
			if (curJet <= 0) {
				if (canSmokeNoise == true)
					SmokeNoise ();
				JetSmokeAnim.SetBool ("JetSmokeIn", true);
			}
		}
		// Stops the jet sound and lets JetNoise play again on the next burst.
		if (jetInUse == false) {
			canJetNoise = true;
			AudioJet.Stop ();
		}

		// Handles a keyboard release; a touch release goes through onJetTouchUp.
		if (Input.GetKeyUp (KeyCode.D)) {
			AudioAfterJet.Play ();
			canSmokeNoise = true;
			AudioSmoke.Stop ();
		}
		
		
		
		// Both parts need Time.time past nextfire. With firerate 0.7, a shot at 10.0 s blocks the
		// next one until after 10.7 s.
		if (Input.GetKey (KeyCode.Space) && Time.time > nextfire || shootTouch && (Time.time <= nextfire) == false) {
			nextfire = Time.time + firerate;
			// cyFP picks the prefab, sound and spawn offset. A value outside 0 to 4 spawns
			// nothing, but it still sets nextfire and plays the mouth animation.
			if (cyFP == 0) {
				AudioShoot1.Play ();
					GameObject shot = Instantiate (bullet, new Vector3 (transform.position.x, transform.position.y, transform.position.z), transform.rotation) as GameObject;
			}
			if (cyFP == 1) {
				AudioShoot2.Play ();
				GameObject shot = Instantiate (bullet1, new Vector3 (transform.position.x, transform.position.y, transform.position.z), transform.rotation) as GameObject;
			}
			if (cyFP == 2) {
				AudioShoot3.Play ();
				GameObject shot = Instantiate (bullet2, new Vector3 (transform.position.x + 0.2f, transform.position.y, transform.position.z), transform.rotation) as GameObject;
			}
			if (cyFP == 3) {
				AudioShoot4.Play ();
				GameObject shot = Instantiate (bullet3, new Vector3 (transform.position.x + 0.65f, transform.position.y, transform.position.z), transform.rotation) as GameObject;
			}
			if (cyFP == 4) {
				AudioShoot5.Play ();
				GameObject shot = Instantiate (bullet4, new Vector3 (transform.position.x + 0.5f, transform.position.y - 0.2f, transform.position.z), transform.rotation) as GameObject;
			}
			// Only one ShootingAnim runs at a time; it sets canShootAnim back to true when it
			// ends.
			if (canShootAnim == true) {
				 StartCoroutine(ShootingAnim ());
				canShootAnim = false;
			}
		}
		
		// lastPosition6 moves only while the desert is loaded, so the first sample after loading
		// counts the whole gap since the last sample.
		if (Desert1.DesertLoaded) {
			if (IncreaseDistance) {
				Distance6 += (Vector3.Distance (transform.position, lastPosition6) / 10);
				lastPosition6 = transform.position;
			}
		}

		if (character == 6) 
			cyLevelNoUI.text = cyLevel.ToString ();

		// Example: TDT2 at 3000 is above D5 (2000) and below D6 (4000), which gives level 5.
		if (TDT2 < D1)
			cyLevel = 0;
		if (TDT2 > D1 && TDT2 < D2)
			cyLevel = 1;
		if (TDT2 > D2 && TDT2 < D3)
			cyLevel = 2;
		if (TDT2 > D3 && TDT2 < D4)
			cyLevel = 3;
		if (TDT2 > D4 && TDT2 < D5)
			cyLevel = 4;
		if (TDT2 > D5 && TDT2 < D6)
			cyLevel = 5;
		if (TDT2 > D6 && TDT2 < D7)
			cyLevel = 6;
		if (TDT2 > D7 && TDT2 < D8)
			cyLevel = 7;
		if (TDT2 > D8 && TDT2 < D9)
			cyLevel = 8;
		if (TDT2 > D9 && TDT2 < D10)
			cyLevel = 9;
		if (TDT2 > D10)
			cyLevel = 10;

		if (startcyLevel != cyLevel)
			cyLevelUp = true;

		// setCyLevelUp sets startcyLevel and clears cyLevelUp before its first yield, so each
		// level change starts one coroutine.
		if (cyLevelUp)
			 StartCoroutine(setCyLevelUp ());
		
		if (GameOver6 == false) {
			
			// While a boss holds the character and it is not invincible, x velocity halves each
			// step (10, 5, 2.5) and the forward and jet forces are zero.
			if (BossG.stopChar || BossP.stopChar || BossB.stopChar || BossR.stopChar) {
				if (Invincible.InvMode == false) {
					float velX = jo.velocity.x * 0.5f;
					Vector2 vel = jo.velocity;
					vel.x=velX;
					Vector2 newVel=vel;
					jo.velocity = newVel;
					flyForce6 = 0;
					jetForce6 = 0;
				}
			}
			// In normal play the velocity is multiplied by 1, so it stays the same, and the three
			// forces are restored from their saved values.
			if (BossG.stopChar == false && BossP.stopChar == false && BossB.stopChar == false && BossR.stopChar == false && Invincible.InvMode == false && Entrance == false && Car.CarMode == false) {
				float velX = jo.velocity.x * 1f;
				Vector2 vel = jo.velocity;
				vel.x=velX;
				Vector2 newVel=vel;
				jo.velocity = newVel;
				flyForce6 = normalFlyForce;
				jetForce6 = normalJetForce;
				liftForce6 = (int)normalLiftForce;
			}
			
			if (Invincible.InvMode)
				flyForce6 = 50;
			// Afterburn slows x velocity by 2% each step.
			if (Invincible.AfterBurn) {
				float velX = jo.velocity.x * 0.98f;
				Vector2 vel = jo.velocity;
				vel.x=velX;
				Vector2 newVel=vel;
				jo.velocity = newVel;
			}
			// Car mode removes lift. Outside car mode the character is detached from any parent.
			if (Car.CarMode)
				liftForce6 = 0;
			if (Car.CarMode == false)
				transform.parent = null;
		}

		// healthPerk clears Perks.Health, so the bonus is applied once for each time the flag is
		// set.
		if (Perks.Health)
			healthPerk ();
		
		// The bar reads the fraction from the previous step before it is recomputed; 30 seconds
		// left gives 0.5.
		if (StartCounting && Mode == 2) {
			TimeCounter -= Time.deltaTime;
			TimeCounterBar.fillAmount = TimeCounterBarCalc;
			TimeCounterBarCalc = TimeCounter/60;
		}
		
		// When the countdown runs out, health goes to 0, and the check at the top of the next step
		// starts game over.
		if (TimeCounter <= 0 && Mode == 2) {
			StartCounting = false;
				TimeCounter = 0;
			cyhealth = 0;
		}
		
		if (StartCounting && Mode == 3 && GameOver6 == false) {
			TimeCounter += Time.deltaTime;
		}
		
		// WatchLife clears LifeContinue.Continue, so one continue restores health once.
		if (LifeContinue.Continue)
			WatchLife ();
	}
	
	/// <summary>
	/// Every collision outside ghost and invincible modes spawns the hit effect. Health drops only
	/// for boss bullet instances, which are matched by their "(Clone)" names.
	/// </summary>
	public virtual IEnumerator  OnCollisionEnter2D (Collision2D other)
	{
		if (Perks.ghost == false && Invincible.InvMode == false) {

			Instantiate (charHitExplode, new Vector3 (transform.position.x, transform.position.y, transform.position.z), transform.rotation);

			if (other.gameObject.name == "BossGBullet(Clone)") {
				AudioHit.Play ();
				cyhealth -= BossG.bossGDamage;
			}
			if (other.gameObject.name == "BossPBullet(Clone)") {
				AudioHit.Play ();
				cyhealth -= BossP.bossPDamage;
			}
			if (other.gameObject.name == "BossBBullet(Clone)") {
				AudioHit.Play ();
				cyhealth -= BossB.bossBDamage;
			}
			if (other.gameObject.name == "BossRBullet(Clone)") {
				AudioHit.Play ();
				cyhealth -= BossR.bossRDamage;
			}
			
			// The hit face shows for half a second. A second hit in that window is cut short when
			// the first coroutine restores the normal face.
			if (GameOver6 == false) {
				normalEyes.SetActive (false);
				normalMouth.SetActive (false);
				hitEyes.SetActive (true);
				hitMouth.SetActive (true);
				yield return new WaitForSeconds (0.5f);
				
				
				hitEyes.SetActive (false);
				hitMouth.SetActive (false);
				normalEyes.SetActive (true);
				normalMouth.SetActive (true);
			}
		}
	}
	
	/// <summary>
	/// The first Floor contact during the entrance ends it: drag and gravity go back to normal, the
	/// character stands upright, and an upward push of 1250 is applied.
	/// </summary>
	public virtual IEnumerator  OnTriggerEnter2D (Collider2D other)
	{
		if (other.gameObject.name == "Floor") {
			if (Entrance) {
				Entrance = false;
				EntryFire.SetActive (false);
				jo.drag = 1f;
				jo.gravityScale = 1f;
				jo.transform.eulerAngles = new Vector3 (0, 0, 0);
				jo.AddForce (transform.up * 1250);
				hitEyes.SetActive (false);
				hitMouth.SetActive (false);
				normalEyes.SetActive (true);
				normalMouth.SetActive (true);
			}
			
			// AllowScrape is set only by OnTriggerExit2D, so scraping starts from the second floor
			// contact unless it is already true from the inspector.
			if (AllowScrape) {
				AudioScrape.Play ();
				floorScraping = true;
				hitEyes.SetActive (true);
				hitMouth.SetActive (true);
				normalEyes.SetActive (false);
				normalMouth.SetActive (false);
			}
		}
		// Spawns the explosion, then waits a second before it hides the trigger.
		if (other.gameObject.name == "EntranceTrigger") {
			Instantiate (explosionPrefab, new Vector3 (transform.position.x, transform.position.y, transform.position.z), transform.rotation);
			yield return new WaitForSeconds(1);
			other.gameObject.SetActive(false);
		}
	}
	
	/// <summary>
	/// Leaving the floor stops the scrape sound, restores the normal face and turns scraping on for
	/// later contacts.
	/// </summary>
	public virtual void  OnTriggerExit2D (Collider2D other)
	{
		if (other.gameObject.name == "Floor") {
			hitEyes.SetActive (false);
			hitMouth.SetActive (false);
			normalEyes.SetActive (true);
			normalMouth.SetActive (true);
			AllowScrape = true;
			AudioScrape.Stop ();
			floorScraping = false;
		}
	}
	
	public virtual void  onFlyTouchDown ()
	{
		flyTouch = true;
	}
	public virtual void  onFlyTouchUp ()
	{
		flyTouch = false;
	}
	public virtual void  onJetTouchDown ()
	{
		jetTouch = true;
	}
	/// <summary>
	/// The jet touch is released only when character is 6; for other values jetTouch stays as it
	/// was.
	/// </summary>
	public virtual void  onJetTouchUp ()
	{
		if (character == 6) {		
			jetTouch = false;
			canSmokeNoise = true;
			AudioAfterJet.Play ();
			AudioSmoke.Stop ();
		}
	}
	public virtual void  onShootTouchDown ()
	{
		shootTouch = true;
	}
	public virtual void  onShootTouchUp ()
	{
		shootTouch = false;
	}

	/// <summary>
	/// Spends one stored life: it restores health from the saved stat, saves the new count, and
	/// clears finalHealth so a later zero can end the run again.
	/// </summary>
	public virtual void  Life()
	{
		if (character == 6) {
			if (Perks.Lives > 0) {
				cyhealth = PlayerPrefs.GetFloat("health6Stat0");
				Perks.Lives--;
				useLife = true;
				finalHealth = false;
				// Sets the continue timer back to 3, so the pending GameOver check at LifeConTime
				// <= 0 does not finish the run.
				LifeContinue.LifeConTime = 3;
				LifeContinuePanel.SetActive (false);
				PlayerPrefs.SetInt ("Lives", Perks.Lives);
				PlayerPrefs.Save();
			}
		}
	}
	/// <summary>
	/// Deducts 500 from TotalScore and saves it, then restores health the same way Life does.
	/// </summary>
	public virtual void  BuyLife ()
    {
		if (character == 6) {
			Points.TotalScore -= 500;
			PlayerPrefs.SetInt ("TotalScore", Points.TotalScore);
			PlayerPrefs.Save();
			cyhealth = PlayerPrefs.GetFloat("health6Stat0");
			useLife = true;
			finalHealth = false;
			LifeContinue.LifeConTime = 3;
			LifeContinuePanel.SetActive (false);
		}
	}
	/// <summary>
	/// Clears LifeContinue.Continue first so FixedUpdate does not call this again on the next step.
	/// </summary>
	public virtual void  WatchLife ()
	{
		if (character == 6) {
			LifeContinue.Continue = false;
			cyhealth = PlayerPrefs.GetFloat("health6Stat0");
			useLife = true;
			finalHealth = false;
			LifeContinue.LifeConTime = 3;
			LifeContinuePanel.SetActive (false);
		}
	}
	/// <summary>
	/// In Mode 1 the continue panel shows, then the coroutine waits 0.1 s plus 3.1 s if
	/// LifeContinue.shouldWait. Afterwards it ends the run unless a continue has set LifeConTime
	/// back above 0 while shouldWait stays true.
	/// </summary>
	public virtual IEnumerator  GameOver ()
	{
		if(Mode ==1){

			SetGameOver = false;
			
			finalHealth = true;
			if (canLife == true)
				LifeContinuePanel.SetActive (true);
			yield return new WaitForSeconds(0.1f);
			
			if (LifeContinue.shouldWait && canLife)
				yield return new WaitForSeconds(3.1f);
			
			if (LifeContinue.LifeConTime <= 0 || LifeContinue.shouldWait == false || canLife == false) {
				LifeContinuePanel.SetActive (false);
				flyForce6 = 0;
				liftForce6 = 0;
				jetForce6 = 0;
				PlayerPrefs.SetInt ("cyLevel", cyLevel);
				PlayerPrefs.Save ();
				finalHealth = true;
				GameOver6 = true;
				floorScraping = false;
				TotalDistance6 += Distance6;
				PlayerPrefs.SetFloat ("TotalDistance6", TotalDistance6);
				PlayerPrefs.Save ();

				Perks.Lives -= 1;
				normalEyes.SetActive (false);
				deadEyes.SetActive (true);
				normalMouth.SetActive (false);
				deadMouth.SetActive (true);
				JetAnim.SetBool ("Jet", false);

				// Adds this run's scores to the saved totals.
				Points.TotalPlayerScore += Points.PlayerScore;
				Points.TotalScore += Points.Score;

				PlayerPrefs.SetInt ("TotalScore", Points.TotalScore);
				PlayerPrefs.Save ();
				PlayerPrefs.SetFloat ("TotalPlayerScore", Points.TotalPlayerScore);
				PlayerPrefs.Save ();
				Instantiate (GOExplode, transform.position, transform.rotation);

				// Moves the character to a y of 15 to take it out of view.
				int hiddenY = 15;
				Vector3 pos = cyGameObject.transform.position;
				pos.y = hiddenY;
				cyGameObject.transform.position = pos;
			}
			// Later deaths in Mode 1 skip the panel and the wait, so the run ends at once.
			canLife = false;
		} 
		
		// Modes 2 and 3 end at once with no continue offer, saving the same totals as Mode 1.
		if (Mode == 2) {

			SetGameOver = false;

			finalHealth = true;
			PlayerPrefs.SetInt ("cyLevel", cyLevel);
			PlayerPrefs.Save ();
			GameOver6 = true;
			floorScraping = false;
			TotalDistance6 += Distance6;
			PlayerPrefs.SetFloat ("TotalDistance6", TotalDistance6);
			PlayerPrefs.Save ();
			Points.TotalPlayerScore += Points.PlayerScore;
			Points.TotalScore += Points.Score;
			PlayerPrefs.SetInt ("TotalScore", Points.TotalScore);
			PlayerPrefs.Save ();
			PlayerPrefs.SetFloat ("TotalPlayerScore", Points.TotalPlayerScore);
			PlayerPrefs.Save ();
			Instantiate (GOExplode, transform.position, transform.rotation);
			
			int hiddenY = 15;
			Vector3 pos = cyGameObject.transform.position;
			pos.y = hiddenY;
			cyGameObject.transform.position = pos;
		} 
		
		if (Mode == 3) {

			SetGameOver = false;

			finalHealth = true;
			PlayerPrefs.SetInt ("cyLevel", cyLevel);
			PlayerPrefs.Save ();
			GameOver6 = true;
			floorScraping = false;
			TotalDistance6 += Distance6;
			PlayerPrefs.SetFloat ("TotalDistance6", TotalDistance6);
			PlayerPrefs.Save ();
			Points.TotalPlayerScore += Points.PlayerScore;
			Points.TotalScore += Points.Score;
			PlayerPrefs.SetInt ("TotalScore", Points.TotalScore);
			PlayerPrefs.Save ();
			PlayerPrefs.SetFloat ("TotalPlayerScore", Points.TotalPlayerScore);
			PlayerPrefs.Save ();
			Instantiate (GOExplode, transform.position, transform.rotation);
			
			int hiddenY = 15;
			Vector3 pos = cyGameObject.transform.position;
			pos.y = hiddenY;
			cyGameObject.transform.position = pos;
		}
	}
	
	/// <summary>
	/// The bonus rises by 100 for each level gained in a run, so two level-ups add 100 and then
	/// 200.
	/// </summary>
	public virtual IEnumerator  setCyLevelUp ()
	{
		startcyLevel = cyLevel;
		cyLevelUp = false;
		AudioLevelUp.Play ();
		levelUpBonus += 100;
		Points.Score += levelUpBonus;
		PlayerPrefs.SetInt ("cyLevel", cyLevel);
		PlayerPrefs.Save ();
		// TDT2 is the saved total plus the run so far; TotalDistance6 gets the run once, at game over.
		PlayerPrefs.SetFloat ("TotalDistance6", TDT2);
		PlayerPrefs.Save ();
		CharacterUpgradePanel.SetActive (true);
		cyUpIcon.SetActive (true);
		cyLevelNo.SetActive (true);
		// The upgrade panel stays up for 4 seconds before the animator's "Up" flag is set.
		yield return new WaitForSeconds (4);
		charUpgradePanel.SetBool ("Up", true);
    }


    /// <summary>
    /// Swaps in the shooting mouth for 0.1 s and then allows the next swap.
    /// </summary>
    public virtual IEnumerator  ShootingAnim ()
	{
		normalMouth.SetActive (false);
		shootMouth.SetActive (true);
		yield return new WaitForSeconds(0.1f);
		normalMouth.SetActive (true);
		shootMouth.SetActive (false);
		canShootAnim = true;
	}

	/// <summary>
	/// Adds an AudioSource to this object with the given clip, looping, play-on-awake and volume
	/// settings.
	/// </summary>
	public virtual AudioSource AddAudio (AudioClip clip, bool loop, bool playAwake, float vol)
	{
		AudioSource newAudio = (AudioSource)gameObject.AddComponent (typeof(AudioSource));
		newAudio.clip = clip;
		newAudio.loop = loop;
		newAudio.playOnAwake = playAwake;
		newAudio.volume = vol;
		return newAudio;
	}

	/// <summary>
	/// Clears canJetNoise so the jet sound starts once per burst; FixedUpdate sets it again when
	/// the jet stops.
	/// </summary>
	public virtual void  JetNoise ()
	{
		canJetNoise = false;
		AudioJet.Play ();
	}

	public virtual void  SmokeNoise ()
	{
		canSmokeNoise = false;
		AudioSmoke.Play ();
	}

	/// <summary>
	/// Sets the state for the falling entrance. Entrance stays true until the first Floor trigger,
	/// and the normal force reset is skipped until then.
	/// </summary>
	public virtual void  CharacterEntrance()
	{
		Entrance = true;
		EntryFire.SetActive (true);
		jo.drag = 0f;
		jo.gravityScale = 2;
		AudioIncoming.PlayDelayed (0.4f);
	}
	
	/// <summary>
	/// Example: a Perk3Time of 0.5 and a saved health stat of 100 add 50 health.
	/// </summary>
	public virtual void  healthPerk()
	{
		cyhealth += (healthPerkAmount*PlayerPrefs.GetFloat ("health6Stat0"));
		Perks.Health = false;
	}

	/// <summary>
	/// Called every second in Modes 1 and 3. With an Increment of 0.5, ten seconds without a boss
	/// add 5 to the forward force.
	/// </summary>
	public virtual void  IncFlyForce ()
	{
		if (BossG.stopChar == false && BossP.stopChar == false && BossB.stopChar == false && BossR.stopChar == false) {
			normalFlyForce += Increment;
		}
	}

	public virtual void FlapNoise ()
	{
		canFlapNoise = false;
		AudioFlap.Play ();
    }

	/// <summary>
	/// Invoked 3 seconds after Start; the timers count only after this.
	/// </summary>
	public virtual void  TimeCountDown ()
	{
		StartCounting = true;
	}
}
