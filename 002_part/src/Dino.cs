/*
 * Runs a player character in a side-scrolling flyer. Awake reads the game mode and saved upgrades
 * from PlayerPrefs, builds audio sources and places the body for a diving entrance. Start resets
 * shared run state and schedules the mode's timers. Each FixedUpdate applies forward, lift and jet
 * forces from keys or touch flags, fires bullets, adds up run distance, derives a level from saved
 * plus run distance, and fills the health, jet, speed and timer bars. Collisions and floor
 * triggers lower health or end the entrance; at zero health GameOver either offers a continue
 * (mode 1) or saves level, distance and scores.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;


[System.Serializable]
public class Dino : MonoBehaviour {

	public Rigidbody2D kj;
	public Animator DinoAnim;
	public Animator dnWings1;
	public Animator JetAnim;
	[System.NonSerialized] public static float flyForce4;
	public Text flyForce4UI;
	[System.NonSerialized] public static float jetForce4;
	public Text jetForce4UI;
	public int liftForce4;
	public Text liftForce4UI;
	public int dnWings;
	public Text dnWingsUI;
	/// <summary>
	/// Static health. Mode 1 loads it from the saved stat, mode 2 sets 999 and lets the timer zero
	/// it, and mode 3 starts at 0.1, or 1.1 with the extra-armor purchase.
	/// </summary>
	[System.NonSerialized] public static float dnhealth;
	public Text dnhealthUI;
	public int dnArmor;
	public Text dnArmorUI;
	public int dnJet;
	public Text dnJetUI;
	public int dnPower;
	public Text dnPowerUI;
	public int dnFP;
	public Text dnFPUI;
	public int dnLevel;
	public Text dnLevelUI;
	public int startdnLevel;

	public int bonusSpeed1;
	public Text bonusSpeed1UI;
	public int bonusHealth;
	public int bonusJet1;
	public Text bonusJet1UI;
	public int bonusPower1;

	public Vector3 lastPosition4;
	public bool IncreaseDistance;
	/// <summary>
	/// Run distance: world units moved divided by 10, added only while Desert1.DesertLoaded and
	/// IncreaseDistance are both true.
	/// </summary>
	[System.NonSerialized] public static float Distance4;
	[System.NonSerialized] public static bool GameOver4;
	public Text GameOver4UI;
	public float TotalDistance4;
	public Text TotalDistance4UI;
	public GameObject bullet;
	public GameObject bullet1;
	public GameObject bullet2;
	public GameObject bullet3;
	public GameObject bullet4;
	public float firerate;
	/// <summary>
	/// Time.time after which the next shot is allowed.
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
	/// <summary>
	/// Jet fuel, kept within 0 to 100 by FixedUpdate; each step the jet fires subtracts jetUse.
	/// </summary>
	[System.NonSerialized] public static float curJet;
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
	[System.NonSerialized] public static bool floorScraping;
	public bool SetGameOver;
	public bool dnLevelUp;
	/// <summary>
	/// Level thresholds compared against TDT2; for example TDT2 = 300 lies between D2 and D3 and
	/// gives level 2.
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
	/// TDT1 is the total saved at Awake, and TDT2 = TDT1 + Distance4 is recomputed every step.
	/// </summary>
	public float TDT1;
	public float TDT2;
	public GameObject CharacterUpgradePanel;
	public GameObject dnUpIcon;
	public GameObject dnLevelNo;
	public Text dnLevelNoUI;
	public int character;
	public Animator charUpgradePanel;
	public Animator JetSmokeAnim;
	public bool waited;
	/// <summary>
	/// While set, the zero-health check in FixedUpdate does not request GameOver again.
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
	[System.NonSerialized] public static bool Entrance;
	public Transform explosionPrefab;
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
	public float normalFlyForce;
	public float normalJetForce;
	public float normalLiftForce;
	public float healthPerkAmount;
	public int levelUpBonus;
	public Transform charHitExplode;
	public AudioClip ClipFlap;
	public AudioSource AudioFlap;
	public bool canFlapNoise;
	public int Mode;
	/// <summary>
	/// Mode 2 counts this down from 60 and zeroes health at 0; mode 3 counts it up while alive.
	/// </summary>
	[System.NonSerialized] public static float TimeCounter;
	public bool StartCounting;
	public Transform GOExplode;
	public GameObject dnGameObject;
	public Image TimeCounterBar;
	public float TimeCounterBarCalc;
	public SpriteRenderer JetImage;
	public Sprite JetPic;
	public Sprite JetPic2;
	public Sprite JetPic3;
	public Sprite JetPic4;
	/// <summary>
	/// Added to normalFlyForce once per second in modes 1 and 3.
	/// </summary>
	public float Increment;
	public int hasExtraArmor;
	public int hasExtraFP;
	public bool canLife;
	public Transform ObjToShake;
	public float ShakeX;
	public float ShakeY;


	public virtual void Awake ()
	{
		// Mode picks the health source, fly force key and timer. For values other than 1 to 3,
		// dnhealth keeps its previous static value and maxHealth copies it.
		Mode = PlayerPrefs.GetInt("Mode");
		hasExtraArmor = PlayerPrefs.GetInt("hasExtraArmor");
		hasExtraFP = PlayerPrefs.GetInt("hasExtraFP");


		// Each call adds a new AudioSource to this object. Scrape, smoke and flap loop, and only
		// flap plays on awake.
		AudioShoot1 = AddAudio (ClipShoot1, false, false, 1);
		AudioShoot2 = AddAudio (ClipShoot2, false, false, 1);
		AudioShoot3 = AddAudio (ClipShoot3, false, false, 1);
		AudioShoot4 = AddAudio (ClipShoot4, false, false, 1);
		AudioShoot5 = AddAudio (ClipShoot5, false, false, 1);
		AudioScrape = AddAudio (ClipScrape, true, false, 1);
		AudioHit = AddAudio (ClipHit, false, false, 1);
		AudioJet = AddAudio (ClipJet, false, false, 1);
		AudioAfterJet = AddAudio (ClipAfterJet, false, false, 1);
		AudioSmoke = AddAudio (ClipSmoke, true, false, 1);
		AudioIncoming = AddAudio (ClipIncoming, false, false, 0.5f);
		AudioLevelUp = AddAudio (ClipLevelUp, false, false, 1);
		AudioFlap = AddAudio (ClipFlap, true, true, 1);


		character = PlayerPrefs.GetInt ("character");
		
		kj = GetComponent<Rigidbody2D>();

		GameOver4 = false;
		lastPosition4 = transform.position;
		TotalDistance4 = PlayerPrefs.GetFloat("TotalDistance4");

		TDT1 = PlayerPrefs.GetFloat ("TotalDistance4");
		
		Attracted = false;

		curJet = 100;
		maxJet = 100;

		
		Distance4 = 0;
		
		dnWings = PlayerPrefs.GetInt("currentWings4");
		dnArmor = PlayerPrefs.GetInt("currentArmor4");
		dnJet = PlayerPrefs.GetInt("currentJet4");
		dnPower = PlayerPrefs.GetInt("currentPower4");
		dnFP = PlayerPrefs.GetInt("currentFP4");


		float fp4upg = PlayerPrefs.GetFloat("fp4Stat0");
		// A saved stat of 0.25 gives 0.75 seconds between shots.
		firerate = 1 - fp4upg;

		if (Mode == 1){
			dnhealth = PlayerPrefs.GetFloat("health4Stat0");
			normalFlyForce = PlayerPrefs.GetFloat("ClassicFlyForce");
		}

		if (Mode == 2){
			dnhealth = 999;
			normalFlyForce = PlayerPrefs.GetFloat("TAFlyForce");

			// One-shot purchase: the flag is cleared and saved before use, so the top bullet tier
			// and 0.5 s rate apply to this run only.
			if (hasExtraFP == 1){
				hasExtraFP = 0;
				PlayerPrefs.SetInt("hasExtraFP", hasExtraFP);
				PlayerPrefs.Save ();
				dnFP = 4;
				firerate = 0.5f;
			}
		}
		if (Mode == 3){
			dnhealth = 0.1f;
			normalFlyForce = PlayerPrefs.GetFloat("ClassicFlyForce");

			// Same consume-once pattern; health goes from 0.1 to 1.1.
			if (hasExtraArmor == 1){
				hasExtraArmor = 0;
				PlayerPrefs.SetInt("hasExtraArmor", hasExtraArmor);
				PlayerPrefs.Save ();
				dnhealth++;
			}
		}


		float boost = PlayerPrefs.GetFloat("boost4Stat0");
		normalJetForce = boost;

		float lift = PlayerPrefs.GetFloat("power4Stat0");
		normalLiftForce = lift;



		// Taken after the mode adjustments so the health bar starts full; in mode 2 the bar
		// divides by 999.
		maxHealth = dnhealth;


		startdnLevel = PlayerPrefs.GetInt ("dnLevel");

		finalHealth = false;
		floorScraping = false;

		canSmokeNoise = true;

		// Start high and tilted down 45 degrees; the dive ends when the body enters the Floor
		// trigger.
		kj.transform.position = new Vector3(-5, 10, 98);
		kj.transform.eulerAngles = new Vector3(0, 0, -45);
		hitEyes.SetActive(true);
		hitMouth.SetActive(true);

		canShootAnim = true;


		healthPerkAmount = PlayerPrefs.GetFloat("Perk3Time");

		// Fuel drained per physics step by jet tier: a full tank lasts 100 steps at tier 0 and 500
		// at tier 3.
		if (dnJet == 0)
			jetUse = 1;
		if (dnJet == 1)
			jetUse = 0.8f;
		if (dnJet == 2)
			jetUse = 0.5f;
		if (dnJet == 3)
			jetUse = 0.2f;

		levelUpBonus = 0;

		StartCounting = false;

		Increment = PlayerPrefs.GetFloat ("Increment");


	}


	public virtual void Start () {
		// Static fields keep their values between scene loads, so every character's run distance
		// and every boss halt flag is reset here.
		GreenDragon.Distance1 = 0;	
		BlueBob.Distance2 = 0;	
		RedDragon.Distance3 = 0;	
		Dino.Distance4 = 0;	
		YG.Distance5 = 0;	
		Cyan.Distance6 = 0;	
		BossG.stopChar = false;	
		BossP.stopChar = false;	
		BossB.stopChar = false;	
		BossR.stopChar = false;	


		// CharacterEntrance sets gravity scale 2, but the next line sets it back to 1, so the dive
		// runs at scale 1 with zero drag.
		CharacterEntrance();

		kj.gravityScale = 1;

		// Mode 1 raises fly force every second. Mode 2 starts a 60-second countdown after 3 s.
		// Mode 3 raises fly force and starts counting up after 3 s.
		if (Mode == 1)
			InvokeRepeating("IncFlyForce", 0, 1);
		if (Mode == 2){
			TimeCounter = 60;
			Invoke("TimeCountDown", 3);
		}
		if (Mode == 3){
			TimeCounter = 0;
			InvokeRepeating("IncFlyForce", 0, 1);
			Invoke("TimeCountDown", 3);
		}

		if (dnJet == 0)
			JetImage.sprite = JetPic;
		if (dnJet == 1)
			JetImage.sprite = JetPic2;
		if (dnJet == 2)
			JetImage.sprite = JetPic3;
		if (dnJet == 3)
			JetImage.sprite = JetPic4;

		canLife = true;
	}
	
	public virtual void FixedUpdate () {


		TDT2 = TDT1 + Distance4;


		// Life, BuyLife and WatchLife clear finalHealth after restoring health, which re-arms this
		// check.
		if (dnhealth <= 0 && !finalHealth){
			dnhealth = 0;
			SetGameOver = true;
		}

		// SetGameOver stays true until the coroutine's first statement clears it.
		if (SetGameOver)
			StartCoroutine (GameOver());


		calcHealth = dnhealth/maxHealth;
		healthBar.fillAmount = calcHealth;
		
		calcJet = curJet/maxJet;
		jetBar.fillAmount = calcJet;


		// Forward speed in the body's local frame; 20 units per second fills the bar.
		speedCalc = (transform.InverseTransformDirection (kj.velocity).x) / 20;
		speedBar.fillAmount = speedCalc;


		// The jet bar above was already set from the unclamped value; the clamp affects the next
		// step.
		if (curJet < 0)
			curJet = 0;
		if (curJet > 100)
			curJet = 100;


		// flyForce4 is assigned further down in this method, so this push uses the previous step's
		// value.
		kj.AddForce(transform.right * flyForce4);


		// Jet animation and jetInUse are reset only in the else branch, so while lift is held
		// jetInUse keeps its last value.
		if (flyTouch || Input.GetKey("q")){
			kj.AddForce(transform.up * liftForce4);

			dnWings1.SetBool("Flap", true);
			
		}
		else{
			if (GameOver4 == false)
				dnWings1.SetBool("Flap", false);
			
			JetAnim.SetBool("Jet", false);

			JetSmokeAnim.SetBool("JetSmokeIn", false);

			IncreaseDistance = true;
			jetInUse = false;
			

		}
		
		// Thrust needs fuel above 0. Once fuel reaches 0, the looping smoke sound starts once,
		// guarded by canSmokeNoise.
		if (jetTouch || Input.GetKey("d")){
			if (curJet > 0){

				if (canJetNoise == true)
					JetNoise();

				kj.AddForce(transform.right * jetForce4);
				IncreaseDistance = true;
				
				JetAnim.SetBool("Jet", true);
				
				curJet -= jetUse;
				
				jetInUse = true;

				// Offsets ObjToShake by up to 0.1 on each axis on every jet step.
				ShakeX = Random.Range(0.1f, -0.1f);
				ShakeY = Random.Range(0.1f, -0.1f);
				ObjToShake.transform.localPosition = new Vector2(ShakeX, ShakeY);
			}
			if (curJet <= 0){

				if (canSmokeNoise == true)
					SmokeNoise();

				JetSmokeAnim.SetBool("JetSmokeIn", true);
			}
		}
		// Re-arms the jet sound so the next jet press plays it from the start.
		if (jetInUse == false){
			canJetNoise = true;
			AudioJet.Stop();
		}
					
		// Keyboard release path; touch release goes through onJetTouchUp.
		if (Input.GetKeyUp("d")){
			AudioAfterJet.Play();
			canSmokeNoise = true;
			AudioSmoke.Stop();
		}
	
		
		// && binds tighter than ||, so space and touch are each gated by nextfire separately.
		if (Input.GetKey("space") && Time.time > nextfire || shootTouch && !(Time.time <= nextfire))
		{
			
			nextfire = Time.time + firerate;



			// dnFP selects prefab, sound and spawn offset. Values outside 0 to 4 still advance
			// nextfire but spawn nothing.
			if (dnFP == 0){

				AudioShoot1.Play();
				
				GameObject clone = Instantiate (bullet, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation) as GameObject;
			}
			if (dnFP == 1){
				AudioShoot2.Play();
				GameObject clone = Instantiate (bullet1, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation) as GameObject;
			}
			if (dnFP == 2){
				AudioShoot3.Play();
				GameObject clone = Instantiate (bullet2, new Vector3(transform.position.x + 0.2f, transform.position.y, transform.position.z), transform.rotation) as GameObject;
			}
			if (dnFP == 3){
				AudioShoot4.Play();
				GameObject clone = Instantiate (bullet3, new Vector3(transform.position.x + 0.65f, transform.position.y, transform.position.z), transform.rotation) as GameObject;
			}
			if (dnFP == 4){
				AudioShoot5.Play();
				GameObject clone = Instantiate (bullet4, new Vector3(transform.position.x + 0.5f, transform.position.y - 0.2f, transform.position.z), transform.rotation) as GameObject;
			}

			// canShootAnim stops mouth-swap coroutines from overlapping.
			if (canShootAnim == true){
				StartCoroutine(ShootingAnim());
				canShootAnim = false;
			}
			
			
			
		}
		
		

		if (Desert1.DesertLoaded && IncreaseDistance)
		{
			// Moving 5 units between counted steps adds 0.5.
			Distance4 += Vector3.Distance(transform.position, lastPosition4)/10;
			
			lastPosition4 = transform.position;
			
		}

		if (character == 4)
			dnLevelNoUI.text = dnLevel.ToString();

		// Comparisons are strict, so a TDT2 exactly on a threshold such as 250 matches no branch
		// and keeps the previous level.
		if (TDT2 < D1)
			dnLevel = 0;
		if (TDT2 > D1 && TDT2 < D2)
			dnLevel = 1;
		if (TDT2 > D2 && TDT2 < D3)
			dnLevel = 2;
		if (TDT2 > D3 && TDT2 < D4)
			dnLevel = 3;
		if (TDT2 > D4 && TDT2 < D5)
			dnLevel = 4;
		if (TDT2 > D5 && TDT2 < D6)
			dnLevel = 5;
		if (TDT2 > D6 && TDT2 < D7)
			dnLevel = 6;
		if (TDT2 > D7 && TDT2 < D8)
			dnLevel = 7;
		if (TDT2 > D8 && TDT2 < D9)
			dnLevel = 8;
		if (TDT2 > D9 && TDT2 < D10)
			dnLevel = 9;
		if (TDT2 > D10)
			dnLevel = 10;

		// Any change from the stored level starts one level-up; setDnLevelUp then stores the new
		// level.
		if (startdnLevel != dnLevel)
			dnLevelUp = true;

		if (dnLevelUp)
			StartCoroutine(setDnLevelUp());

		if (GameOver4 == false){
			// While any boss halts the character and invincibility is off, horizontal velocity
			// halves every step and both forces are zeroed.
			if ((BossG.stopChar || BossP.stopChar || BossB.stopChar || BossR.stopChar) && Invincible.InvMode == false){

				float newVx = kj.velocity.x * 0.5f;//process velocity.x
				Vector2 vel;
						
				vel = kj.velocity;
				vel.x = newVx;
				kj.velocity = vel;

				flyForce4 = 0;
				jetForce4 = 0;


			}//slowBars
			
			// Normal forces return only outside boss halts, invincibility, entrance and car mode;
			// multiplying by 1 leaves velocity unchanged.
			if (BossG.stopChar == false  && BossP.stopChar == false  && BossB.stopChar == false  && BossR.stopChar == false && Invincible.InvMode == false && Entrance == false && Car.CarMode == false){

				float newVx = kj.velocity.x * 1;//process velocity.x
				Vector2 vel;
				
				vel = kj.velocity;
				vel.x = newVx;
				kj.velocity = vel;
				
				flyForce4 = normalFlyForce;
				
				jetForce4 = normalJetForce;
				liftForce4 = (int)normalLiftForce;

			}//normalBars

			// Invincibility overrides fly force with a fixed 50.
			if (Invincible.InvMode){
				flyForce4 = 50;
			}

			// Afterburn removes 2% of horizontal velocity per step.
			if (Invincible.AfterBurn){
				float newVx = kj.velocity.x * 0.98f;//process velocity.x
				Vector2 vel;
				
				vel = kj.velocity;
				vel.x = newVx;
				kj.velocity = vel;
			}//slowBars

			if (Car.CarMode == true)
				liftForce4 = 0;

			if (Car.CarMode == false)
				transform.parent = gameObject.transform;

		}//not GameOver



		if (Perks.Health)
			healthPerk();

		// The bar is set before the ratio is recomputed, so it shows the previous step's value; 30
		// s left gives 0.5.
		if (StartCounting == true && Mode == 2){
			TimeCounter -= Time.deltaTime;
			TimeCounterBar.fillAmount = TimeCounterBarCalc;
			TimeCounterBarCalc = TimeCounter/60;
		}

		// Timeout kills through health; the next step's zero-health check requests GameOver.
		if (TimeCounter <= 0 && Mode == 2){
			StartCounting = false;
			TimeCounter = 0;
			dnhealth = 0;
		}
		if (StartCounting == true && Mode == 3 && GameOver4 == false)
			TimeCounter += Time.deltaTime;


		// The Continue flag is consumed by WatchLife, which clears it so this runs once per
		// request.
		if (LifeContinue.Continue)
			WatchLife();

	}

	/// <summary>
	/// Unity runs collision handlers that return IEnumerator as coroutines. Any contact spawns the
	/// hit effect, but only boss bullet clones, matched by name, lower health. The face swaps for
	/// 0.5 s.
	/// </summary>
	public virtual IEnumerator OnCollisionEnter2D (Collision2D other)
	{
		if (Perks.ghost == false && Invincible.InvMode == false){
			Instantiate(charHitExplode, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
			
			if (other.gameObject.name == "BossGBullet(Clone)"){
				AudioHit.Play();
				dnhealth -= BossG.bossGDamage;}
			if (other.gameObject.name == "BossPBullet(Clone)"){
				AudioHit.Play();
				dnhealth -= BossP.bossPDamage;}
			if (other.gameObject.name == "BossBBullet(Clone)"){
				AudioHit.Play();
				dnhealth -= BossB.bossBDamage;}
			if (other.gameObject.name == "BossRBullet(Clone)"){
				AudioHit.Play();
				dnhealth -= BossR.bossRDamage;}
			
			if (GameOver4 == false){
				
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

		}//Perks

	}
	
	public virtual IEnumerator OnTriggerEnter2D (Collider2D other){

		
		// The first floor touch ends the entrance: drag 1, gravity 1, level rotation and an upward
		// push of 1250.
		if (other.gameObject.name == "Floor"){
			if (Entrance){
				Entrance = false;
				EntryFire.SetActive(false);
				kj.drag = 1;
				kj.gravityScale = 1;
				kj.transform.eulerAngles = new Vector3(0, 0, 0);
				kj.AddForce(transform.up * 1250);

				hitEyes.SetActive(false);
				hitMouth.SetActive(false);
				normalEyes.SetActive(true);
				normalMouth.SetActive(true);
			}

			// AllowScrape becomes true on leaving the Floor trigger, so unless it is set in the
			// inspector, scraping starts from the second touch.
			if (AllowScrape){
				AudioScrape.Play();
				floorScraping = true;
				hitEyes.SetActive(true);
				hitMouth.SetActive(true);
				normalEyes.SetActive(false);
				normalMouth.SetActive(false);
				
			}

		}



		// Spawns the explosion, then disables the trigger one second later.
		if (other.gameObject.name == "EntranceTrigger"){
			Instantiate(explosionPrefab, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
			yield return new WaitForSeconds(1);
			other.gameObject.SetActive(false);
		}


		
	}
	
	public virtual void OnTriggerExit2D (Collider2D other){
		
		if (other.gameObject.name == "Floor"){
			hitEyes.SetActive(false);
			hitMouth.SetActive(false);
			normalEyes.SetActive(true);
			normalMouth.SetActive(true);
			AllowScrape = true;

			AudioScrape.Stop();
			floorScraping = false;
		}
	}

	//fly via TouchPad
	public virtual void onFlyTouchDown() {
		flyTouch = true;
	}

	public virtual void onFlyTouchUp() {
		flyTouch = false;
	}

	//jet via TouchPad
	public virtual void onJetTouchDown() {
		jetTouch = true;
	}
	
	/// <summary>
	/// Acts only when character is 4; for other values jetTouch stays true.
	/// </summary>
	public virtual void onJetTouchUp() {
		if (character == 4){
			jetTouch = false;
			canSmokeNoise = true;
			AudioAfterJet.Play();
			AudioSmoke.Stop();
		}
	}

	//shoot via TouchPad
	public virtual void onShootTouchDown() {
		shootTouch = true;
	}

	public virtual void onShootTouchUp() {
		shootTouch = false;
	}

	/// <summary>
	/// Spends a stored life, restores the saved health stat, resets the continue timer to 3 and
	/// saves the remaining lives.
	/// </summary>
	public virtual void Life() {
		if (character == 4){
			if (Perks.Lives > 0){
				dnhealth = PlayerPrefs.GetFloat("health4Stat0");
				Perks.Lives--;
				useLife = true;
				finalHealth = false;
				LifeContinue.LifeConTime = 3;
				LifeContinuePanel.SetActive(false);			
				PlayerPrefs.SetInt ("Lives", Perks.Lives);
				PlayerPrefs.Save ();
			}
		}
	}

	/// <summary>
	/// Charges 500 from the saved total score and restores health as Life does, but spends no
	/// stored life.
	/// </summary>
	public virtual void BuyLife() {
		if (character == 4){
			Points.TotalScore -= 500;
			PlayerPrefs.SetInt ("TotalScore", Points.TotalScore);
			PlayerPrefs.Save ();

			dnhealth = PlayerPrefs.GetFloat("health4Stat0");
			useLife = true;
			finalHealth = false;
			LifeContinue.LifeConTime = 3;
			LifeContinuePanel.SetActive(false);			
		}
	}

	public virtual void WatchLife() {
		if (character == 4){
			LifeContinue.Continue = false;
			dnhealth = PlayerPrefs.GetFloat("health4Stat0");
			useLife = true;
			finalHealth = false;
			LifeContinue.LifeConTime = 3;
			LifeContinuePanel.SetActive(false);			
		}
	}


	/// <summary>
	/// In mode 1, taking a continue resets LifeConTime to 3, so the end block is skipped. canLife
	/// is then cleared, so the next death ends the run without an offer.
	/// </summary>
	public virtual IEnumerator GameOver() {



		if (Mode == 1){
			SetGameOver = false;
			finalHealth = true;

			if (canLife == true)
				LifeContinuePanel.SetActive(true);

			// Waits 3.1 s more when the continue panel asks for a wait, giving the player time to
			// choose.
			yield return new WaitForSeconds(0.1f);
			if (LifeContinue.shouldWait && canLife)
				yield return new WaitForSeconds(3.1f);

			if (LifeContinue.LifeConTime <= 0 || LifeContinue.shouldWait == false || canLife == false){
				LifeContinuePanel.SetActive(false);
				flyForce4 = 0;
				liftForce4 = 0;
				jetForce4 = 0;

				PlayerPrefs.SetInt ("dnLevel", dnLevel);
				PlayerPrefs.Save ();

				LifeContinuePanel.SetActive(false);

				finalHealth = true;

				GameOver4 = true;
				
				floorScraping = false;
				
				// TotalDistance4 was loaded at Awake, so the run is added once; this equals TDT2,
				// the value level-ups already saved.
				TotalDistance4 += Distance4;
				
				PlayerPrefs.SetFloat("TotalDistance4", TotalDistance4);
				
				PlayerPrefs.Save ();
				
				Perks.Lives--;
				
				normalEyes.SetActive(false);
				deadEyes.SetActive(true);
				normalMouth.SetActive(false);
				deadMouth.SetActive(true);
				
				JetAnim.SetBool("Jet", false);
				
				Points.TotalPlayerScore += Points.PlayerScore;
				Points.TotalScore += Points.Score;
				PlayerPrefs.SetInt ("TotalScore", Points.TotalScore);
				PlayerPrefs.Save ();
				PlayerPrefs.SetFloat ("TotalPlayerScore", Points.TotalPlayerScore);
				PlayerPrefs.Save ();
				Instantiate(GOExplode, transform.position, transform.rotation);
				// Moves dnGameObject to y 15 after the explosion.
				Vector3 deadPos = dnGameObject.transform.position;
				deadPos.y = 15;
				dnGameObject.transform.position = deadPos;
			}


			canLife = false;
		}

		// Modes 2 and 3 end immediately, with no continue offer.
		if (Mode == 2){
			SetGameOver = false;
			finalHealth = true;

			PlayerPrefs.SetInt ("dnLevel", dnLevel);
			PlayerPrefs.Save ();
			GameOver4 = true;
			floorScraping = false;
			
			TotalDistance4 += Distance4;
			
			PlayerPrefs.SetFloat("TotalDistance4", TotalDistance4);
			
			PlayerPrefs.Save ();


			Points.TotalPlayerScore += Points.PlayerScore;
			Points.TotalScore += Points.Score;
			PlayerPrefs.SetInt ("TotalScore", Points.TotalScore);
			PlayerPrefs.Save ();
			PlayerPrefs.SetFloat ("TotalPlayerScore", Points.TotalPlayerScore);
			PlayerPrefs.Save ();
			Instantiate(GOExplode, transform.position, transform.rotation);
			Vector3 deadPos = dnGameObject.transform.position;
			deadPos.y = 15;
			dnGameObject.transform.position = deadPos;
		
		}

		if (Mode == 3){
			SetGameOver = false;
			finalHealth = true;
			
			PlayerPrefs.SetInt ("dnLevel", dnLevel);
			PlayerPrefs.Save ();
			GameOver4 = true;
			floorScraping = false;
			
			TotalDistance4 += Distance4;
			
			PlayerPrefs.SetFloat("TotalDistance4", TotalDistance4);
			
			PlayerPrefs.Save ();
			
			
			Points.TotalPlayerScore += Points.PlayerScore;
			Points.TotalScore += Points.Score;
			PlayerPrefs.SetInt ("TotalScore", Points.TotalScore);
			PlayerPrefs.Save ();
			PlayerPrefs.SetFloat ("TotalPlayerScore", Points.TotalPlayerScore);
			PlayerPrefs.Save ();
			Instantiate(GOExplode, transform.position, transform.rotation);
			Vector3 deadPos = dnGameObject.transform.position;
			deadPos.y = 15;
			dnGameObject.transform.position = deadPos;
			
		}

	}

	public virtual IEnumerator setDnLevelUp() {
		startdnLevel = dnLevel;

		dnLevelUp = false;
		
		AudioLevelUp.Play();
		// The bonus grows by 100 per level-up: the first adds 100 points and the second 200.
		levelUpBonus += 100;
		Points.Score += levelUpBonus;

		PlayerPrefs.SetInt ("dnLevel", dnLevel);
		PlayerPrefs.Save ();
		
		// TDT2 is the saved total plus the run so far; TotalDistance4 gets the run once, at game over.
		PlayerPrefs.SetFloat("TotalDistance4", TDT2);
		PlayerPrefs.Save ();
		
		CharacterUpgradePanel.SetActive(true);
		dnUpIcon.SetActive(true);
		dnLevelNo.SetActive(true);
		
		yield return new WaitForSeconds(4);
		// After 4 s, sets the panel's Up animation parameter.
		charUpgradePanel.SetBool("Up", true);
	}

	public virtual IEnumerator ShootingAnim() {
		normalMouth.SetActive(false);

		shootMouth.SetActive(true);

		yield return new WaitForSeconds(0.1f);

		normalMouth.SetActive(true);

		shootMouth.SetActive(false);

		canShootAnim = true;

	}
	
	/// <summary>
	/// Adds a component on every call, so calling it repeatedly stacks sources.
	/// </summary>
	public virtual AudioSource AddAudio (AudioClip clip, bool loop, bool playAwake, float vol) {
		AudioSource newAudio = (AudioSource) gameObject.AddComponent(typeof(AudioSource));
		
		newAudio.clip = clip;
		newAudio.loop = loop;
		newAudio.playOnAwake = playAwake;
		newAudio.volume = vol;

		return newAudio;
	}
	
	public virtual void JetNoise() {
		canJetNoise = false;
		AudioJet.Play();
	}
	
	public virtual void SmokeNoise() {
		canSmokeNoise = false;
		AudioSmoke.Play();
	}
	
	/// <summary>
	/// Entrance stays true until the Floor trigger clears it, which keeps normal forces from being
	/// restored in FixedUpdate during the dive.
	/// </summary>
	public virtual void CharacterEntrance() {

		Entrance = true;
		EntryFire.SetActive(true);

		kj.drag = 0;
		kj.gravityScale = 2;
		AudioIncoming.PlayDelayed(0.4f);

	}

	/// <summary>
	/// Adds the perk amount times the saved health stat once, then clears the flag; 0.5 × 10 adds
	/// 5.
	/// </summary>
	public virtual void healthPerk() {
		dnhealth += healthPerkAmount * PlayerPrefs.GetFloat ("health4Stat0");
		Perks.Health = false;
	}

	/// <summary>
	/// Skipped while any boss halts the character.
	/// </summary>
	public virtual void IncFlyForce (){
		if (BossG.stopChar == false && BossP.stopChar == false && BossB.stopChar == false && BossR.stopChar == false)
			normalFlyForce += Increment;
	}

	public virtual void FlapNoise() {
		canFlapNoise = false;
		AudioFlap.Play();
	}

	/// <summary>
	/// Invoked 3 s after Start in modes 2 and 3.
	/// </summary>
	public virtual void TimeCountDown() {
		StartCounting = true;
	}
}
