/*
 * Controls one playable flying character. Awake reads upgrades and mode settings from PlayerPrefs
 * and creates one AudioSource per clip. Start resets the shared distance counters and begins the
 * entrance dive. FixedUpdate then applies thrust, lift, jet and firing each physics step, and
 * updates the health, jet, speed and timer bars, the run distance and the level. Mode values 1, 2
 * and 3 choose the starting health, the fly force and the timer rules, while boss stopChar flags
 * and perk flags from other classes override the forces. Game over, level-up and the face changes
 * run as coroutines, and the life methods restore health so a run can continue.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

[System.Serializable]

public class YG : MonoBehaviour {
	/// <summary>
	/// Replaced in Awake by GetComponent, so any Inspector assignment is overwritten.
	/// </summary>
	public Rigidbody2D mv;


	//animation bool
	public Animator YGAnim;
	/// <summary>
	/// Its "Flap" bool follows the fly input in FixedUpdate, except that it is left set once
	/// GameOver5 is true.
	/// </summary>
	public Animator ygWings1;

	//Jet Animator
	public Animator JetAnim;

	//fly speed
	public static float flyForce5;
	/// <summary>
	/// Forward force along transform.right applied every physics step; FixedUpdate copies
	/// normalFlyForce into it when no boss stop flag is set and zeroes it when one is.
	/// </summary>
	public Text flyForce5UI;

	//jet speed
	public static float jetForce5;
	/// <summary>
	/// Extra forward force, applied only while the jet input is held and curJet is above 0.
	/// </summary>
	public Text jetForce5UI;

	//lift
	public int liftForce5;
	/// <summary>
	/// Stored as int, so the float normalLiftForce is truncated when copied in, e.g. 12.7 becomes
	/// 12.
	/// </summary>
	public Text liftForce5UI;


	//------------------------------------------------

	//Wings
	public int ygWings;
	public Text ygWingsUI;

	//Health
	public static float yghealth;
	/// <summary>
	/// Game over starts when this reaches 0 or below while finalHealth is false; the life methods
	/// refill it from the "health5Stat0" preference.
	/// </summary>
	public Text yghealthUI;

	//Armor
	public int ygArmor;
	public Text ygArmorUI;

	//Jet
	public int ygJet;
	public Text ygJetUI;

	//Power
	public int ygPower;
	public Text ygPowerUI;

	//FP
	public int ygFP;
	public Text ygFPUI;

	//Level
	public int ygLevel;
	public Text ygLevelUI;

	/// <summary>
	/// Level loaded from the "ygLevel" preference; any difference from the level computed each step
	/// triggers setYgLevelUp.
	/// </summary>
	public int startygLevel;

	//------------------------------------------------

	//base bonus speed
	public int bonusSpeed1;
	public Text bonusSpeed1UI;

	public int bonusHealth;

	public int bonusJet1;
	public Text bonusJet1UI;

	public int bonusPower1;

	//----------------------Distance----------
	public Vector3 lastPosition5;

	/// <summary>
	/// Distance accumulates only while this is true and Desert1.DesertLoaded is true.
	/// </summary>
	public bool IncreaseDistance;

	/// <summary>
	/// Run distance, zeroed in both Awake and Start, and added to TotalDistance5 once at game over.
	/// </summary>
	public static float Distance5; 

	//----------------------Game Over----------
	public static bool GameOver5;
	public Text GameOver5UI;

	// Total Distance
	public float TotalDistance5;
	public Text TotalDistance5UI;

	//---------------------------Shoot-------------
	public GameObject bullet;
	public GameObject bullet1;
	public GameObject bullet2;
	public GameObject bullet3;
	public GameObject bullet4;
	//Bullet shoot
	public float firerate;
	/// <summary>
	/// Time.time before which another shot is refused.
	/// </summary>
	private float nextfire;

	//----------------------Acceleration Perk--------------------
	public bool Attracted;
	//Brown bat
	public GameObject brownBat;



	//--------------------Health----------------------------
	//Health Bar
	public Image healthBar;
	public float calcHealth;
	/// <summary>
	/// Health after the mode setup in Awake, used as the health bar denominator.
	/// </summary>
	public float maxHealth;



	//-----------------------Jet------------------------
	//Jet Bar
	public Image jetBar;
	public float calcJet;
	public float maxJet;

	//Cur Jet Amount
	public static float curJet;

	/// <summary>
	/// Fuel removed per physics step while the jet fires; for example 0.5 empties a full 100 tank
	/// in 200 steps.
	/// </summary>
	public float jetUse;

	//----------------------Speed------------
	public float speedCalc;
	public Image speedBar;

	//------------Misc Checks --------------------
	public bool jetInUse;

	public bool stopFilling;

	/// <summary>
	/// Set and cleared by the on...TouchDown/Up button handlers below, and read alongside the
	/// keyboard keys.
	/// </summary>
	public bool flyTouch, jetTouch, shootTouch;//Buttons for touch

	public bool useLife;


	//----------------Continue?
	public GameObject LifeContinuePanel;

	//Floor
	 public static bool floorScraping;

	//------------------SetGO--------------------
	public bool SetGameOver;
	//------------Level UP
	public bool ygLevelUp;
	/// <summary>
	/// Total-distance thresholds for levels 1 to 10, compared against TDT2 in FixedUpdate.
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
	/// TDT1 is the saved total distance at load; TDT2 is recomputed each step as TDT1 + Distance5.
	/// </summary>
	public float TDT1;
	public float TDT2;

	public GameObject CharacterUpgradePanel;
	public GameObject ygUpIcon;
	public GameObject ygLevelNo;
	public Text ygLevelNoUI;

	public int character;
	public Animator charUpgradePanel;


	public Animator JetSmokeAnim;

	//WaitFor Time
	public bool waited;

	/// <summary>
	/// While true, zero health no longer sets SetGameOver, so game over is triggered once per
	/// death; the life methods clear it.
	/// </summary>
	public bool finalHealth;

	public bool canJetNoise;
	public bool canSmokeNoise;

	//Sounds
	public AudioClip ClipShoot1, ClipShoot2, ClipShoot3, ClipShoot4, ClipShoot5, ClipScrape, ClipHit, ClipJet, ClipAfterJet, 
	ClipSmoke, ClipIncoming, ClipLevelUp;
	/// <summary>
	/// Each source is created by AddAudio in Awake, so Inspector values for these are overwritten.
	/// </summary>
	public AudioSource AudioShoot1, AudioShoot2, AudioShoot3, AudioShoot4, AudioShoot5, AudioScrape, AudioHit, AudioJet, 
	AudioAfterJet, AudioSmoke, AudioIncoming, AudioLevelUp;

	//Entrance
	public static bool Entrance;
	//Explosion
	public Transform explosionPrefab;

	/// <summary>
	/// Stays false until the first exit from the floor trigger, so the entrance landing plays no
	/// scrape.
	/// </summary>
	public bool AllowScrape;

	//Animator Entry
	public GameObject EntryFire;

	//Animator Eyes/Mouth
	public GameObject normalEyes;
	public GameObject hitEyes;
	public GameObject dizzyEyes;
	public GameObject deadEyes;

	//Animator Mouth
	public GameObject normalMouth;
	public GameObject hitMouth;
	public GameObject deadMouth;
	public GameObject shootMouth;

	public bool canShootAnim;

	//Normal forces
	public float normalFlyForce;
	public float normalJetForce;
	public float normalLiftForce;

	public float healthPerkAmount;

	/// <summary>
	/// Grows by 100 on each level-up, so successive bonuses are 100, 200, 300 and so on.
	/// </summary>
	public int levelUpBonus;

	public Transform charHitExplode;

	public AudioClip ClipFlap;
	public AudioSource AudioFlap;
	public bool canFlapNoise;

	public int Mode;

	//Counter
	public static float TimeCounter;
	public bool StartCounting;
	public Transform GOExplode;

	public GameObject ygGameObject;

	public Image TimeCounterBar;
	public float TimeCounterBarCalc;

	//Jet image
	public SpriteRenderer JetImage;
	public Sprite JetPic;
	public Sprite JetPic2;
	public Sprite JetPic3;
	public Sprite JetPic4;

	/// <summary>
	/// Added to normalFlyForce once per second by IncFlyForce in Modes 1 and 3.
	/// </summary>
	public float Increment;

	//Extra Armor
	public int hasExtraArmor;
	public int hasExtraFP;

	//Lives
	public bool canLife;

	//Shake
	public Transform ObjToShake;
	public float ShakeX;
	public float ShakeY;



	//**************************AWAKE********************

	public void  Awake (){

		// Read first because the mode blocks below depend on it; PlayerPrefs.GetInt returns 0 for
		// a missing key, and 0 matches no mode block.
		Mode = PlayerPrefs.GetInt ("Mode");

		hasExtraArmor = PlayerPrefs.GetInt ("hasExtraArmor");
		hasExtraFP = PlayerPrefs.GetInt ("hasExtraFP");

		// Scrape, smoke and flap loop; the others play once per Play call.
		AudioShoot1 = AddAudio (ClipShoot1, false, false, 1.0f);
		AudioShoot2 = AddAudio (ClipShoot2, false, false, 1.0f);
		AudioShoot3 = AddAudio (ClipShoot3, false, false, 1.0f);
		AudioShoot4 = AddAudio (ClipShoot4, false, false, 1.0f);
		AudioShoot5 = AddAudio (ClipShoot5, false, false, 1.0f);
		AudioScrape = AddAudio(ClipScrape, true, false, 1.0f);
		AudioHit = AddAudio(ClipHit, false, false, 1.0f);
		AudioJet = AddAudio(ClipJet, false, false, 1.0f);
		AudioAfterJet = AddAudio(ClipAfterJet, false, false, 1.0f);
		AudioSmoke = AddAudio(ClipSmoke, true, false, 1.0f);
		AudioIncoming = AddAudio(ClipIncoming, false, false, 0.5f);
		AudioLevelUp = AddAudio(ClipLevelUp, false, false, 1.0f);
		AudioFlap = AddAudio (ClipFlap, true, true, 1.0f);
		character  =	PlayerPrefs.GetInt("character");

		// Must be assigned before mv is used to place the character further down.
		mv = GetComponent<Rigidbody2D>( );
		GameOver5 = false;

		lastPosition5 = transform.position;

		//Loading playerprefs
		TotalDistance5 = PlayerPrefs.GetFloat("TotalDistance5");

		// Same key as TotalDistance5; it is kept as the fixed baseline for TDT2 while
		// TotalDistance5 is updated at game over.
		TDT1 =	PlayerPrefs.GetFloat("TotalDistance5");

		Attracted = false;

		curJet = 100;
		maxJet = 100;

		Distance5 = 0;

		//Loading playerprefs
		ygWings = 	PlayerPrefs.GetInt("currentWings5");

		ygArmor =  	PlayerPrefs.GetInt("currentArmor5");

		ygJet = 	PlayerPrefs.GetInt("currentJet5");

		ygPower =  	PlayerPrefs.GetInt("currentPower5");

		ygFP = 	PlayerPrefs.GetInt("currentFP5");

		// The stat shortens the delay between shots; for example a stat of 0.4 gives 0.6 seconds.
		firerate = 1 - PlayerPrefs.GetFloat("fp5Stat0");

		//-------------------Mode 1

		if (Mode == 1) {

			//Loading Health
			yghealth = 	PlayerPrefs.GetFloat("health5Stat0");

			normalFlyForce = 	PlayerPrefs.GetFloat("ClassicFlyForce");

		}

		//-------------------Mode 2


		if (Mode == 2) {

			// Health is set high because in this mode the timer ends the run by zeroing health.
			yghealth = 999;

			normalFlyForce = 	PlayerPrefs.GetFloat("TAFlyForce");

			// The extra-firepower item is used up: the flag is saved as 0, so it applies to this
			// one run only, with firepower 4 and 0.3 seconds between shots.
			if (hasExtraFP == 1) {

				hasExtraFP = 0;

				PlayerPrefs.SetInt ("hasExtraFP",hasExtraFP);
				PlayerPrefs.Save ();

				ygFP = 4;
				firerate = 0.3f;

			}

		}

		//----------------------Mode 3

		if (Mode == 3) {

			// At 0.1 health any damage ends the run; the extra-armor item, also used up and saved,
			// raises it to 1.1.
			yghealth = 0.1f;

			normalFlyForce = 	PlayerPrefs.GetFloat("ClassicFlyForce");

			if (hasExtraArmor == 1) {

				hasExtraArmor = 0;

				PlayerPrefs.SetInt ("hasExtraArmor",hasExtraArmor);
				PlayerPrefs.Save ();

				yghealth +=1;

			}

		}

		//----common

		normalJetForce = 	PlayerPrefs.GetFloat("boost5Stat0");

		normalLiftForce = 	PlayerPrefs.GetFloat("power5Stat0");

		// Computed after the mode blocks, so it includes mode values and the extra-armor bonus,
		// e.g. 1.1 in Mode 3.
		maxHealth =  yghealth;



		startygLevel = PlayerPrefs.GetInt ("ygLevel");

		finalHealth = false;

		floorScraping = false;

		canSmokeNoise = true;

		// Places the character up and to the left, tilted -45 degrees for the entrance dive, with
		// the hit face shown until the floor is reached.
		mv.transform.position = new Vector3 (-5,10,98);
		mv.transform.eulerAngles = new Vector3 (0, 0, -45);
		hitEyes.SetActive (true);
		hitMouth.SetActive (true);

		canShootAnim = true;

		healthPerkAmount = PlayerPrefs.GetFloat("Perk3Time");


		// ygJet values 0 to 3 pick the fuel cost per step and the jet sprite; any other value
		// leaves jetUse and the sprite as they already were.
		if (ygJet == 0) {

			jetUse = 1;

			JetImage.sprite = JetPic;
		}
		if (ygJet == 1) {

			jetUse = 0.8f;

			JetImage.sprite = JetPic2;
		}
		if (ygJet == 2) {

			jetUse = 0.5f;

			JetImage.sprite = JetPic3;

		}
		if (ygJet == 3) {

			jetUse = 0.2f;

			JetImage.sprite = JetPic4;
		}

		levelUpBonus = 0;

		StartCounting = false;

		Increment = PlayerPrefs.GetFloat("Increment");

	}

	//******************START**************************



	public void  Start (){

		// Zeroes the static run distance of each character class, not only this one.
		GreenDragon.Distance1 = 0;
		BlueBob.Distance2 = 0;
		RedDragon.Distance3 = 0;
		Dino.Distance4 = 0;
		Distance5 = 0;
		Cyan.Distance6 = 0;

		// Cleared so the forces are restored at the start instead of staying stopped from an
		// earlier boss.
		BossG.stopChar = false;
		BossP.stopChar = false;
		BossB.stopChar = false;
		BossR.stopChar = false;

		CharacterEntrance ();

		mv.gravityScale = 1;

		// Mode 1 raises fly force every second from the first frame.
		if (Mode == 1)
			InvokeRepeating ("IncFlyForce", 0.0f, 1.0f);


		// Mode 2 sets a 60-second countdown; TimeCountDown starts it 3 seconds later.
		if (Mode == 2) {

			TimeCounter = 60;

			Invoke ("TimeCountDown", 3.0f);

		}

		// Mode 3 counts survival time up from 0 after 3 seconds, with fly force rising as in Mode
		// 1.
		if (Mode == 3) {

			TimeCounter = 0;
			InvokeRepeating ("IncFlyForce", 0.0f, 1.0f);
			Invoke ("TimeCountDown", 3.0f);

		}

		canLife = true;


	}

	//**************************FIXED UPDATE********************

	public void  FixedUpdate (){

		//GLOBAL------------------
		TDT2 = TDT1 + Distance5;

		//-------------------Game over----------------
		if (yghealth <= 0 && finalHealth == false) {
			
			// Health is clamped to 0 so the bar never goes negative.
			yghealth = 0;	
			SetGameOver = true;
		}

		// Each mode block of GameOver clears SetGameOver first, so one coroutine starts per
		// trigger.
		if (SetGameOver == true){
		
			StartCoroutine (GameOver());
		}

		//HEALTH CALCULATION
		calcHealth = yghealth / maxHealth;
		// For example 50 health out of 100 fills half the bar.
		healthBar.fillAmount = calcHealth;

		//JET CALCULATIONS
		calcJet = curJet / maxJet;

		jetBar.fillAmount = calcJet;

		// Forward speed in local space divided by 20, so 20 units per second shows a full bar and
		// 10 shows half.
		speedCalc = transform.InverseTransformDirection(mv.velocity).x / 20;

		speedBar.fillAmount = speedCalc;





		//CANT EXCEED LIMITS
		if (curJet < 0) {
			
			// curJet can go below 0 by up to one jetUse, because the drain below only checks for a
			// positive value before subtracting; for example 0.3 - 1 leaves -0.7, reset here on
			// the next step.
			curJet = 0;
			
		}
		
		if (curJet > 100) {
			
			curJet = 100;
			
		}

		//FORWARD THRUST
		mv.AddForce (transform.right * flyForce5);


		//BUTTON FLY ACTIVATION
		if (flyTouch == true || Input.GetKey (KeyCode.Q)) {

			// Lift acts along the character's own up direction while either fly input is held.
			mv.AddForce (transform.up * liftForce5);

			ygWings1.SetBool ("Flap", true);
	

			} else {
				
			if (GameOver5 == false){
				ygWings1.SetBool ("Flap", false);

			}
				// These are cleared whenever fly is released; if the jet is still held, the jet
				// block below sets them again in the same step.
				JetAnim.SetBool("Jet", false);

				JetSmokeAnim.SetBool("JetSmokeIn", false);

				IncreaseDistance = true;

				jetInUse = false;

			}

			
		//BUTTON ACTIVATED JET

		if (jetTouch == true || Input.GetKey (KeyCode.D)) {

			// Fuel, force and shake apply only with fuel left.
			if (curJet > 0) {

				if (canJetNoise == true)
					JetNoise();

				mv.AddForce (transform.right * jetForce5);

				IncreaseDistance = true;
				
				JetAnim.SetBool("Jet", true);

				curJet -= jetUse;
				
				jetInUse = true;

				// A small random offset moves the shake object each jet step, giving a jitter.
				ShakeX = Random.Range(0.1f,-0.1f);
				ShakeY = Random.Range(0.1f,-0.1f);
				
				ObjToShake.transform.localPosition = new Vector2(ShakeX, ShakeY);

			}

			// When the tank is empty, the smoke loop starts once; canSmokeNoise stops it
			// restarting every step.
			if (curJet <= 0) {

				if (canSmokeNoise == true)
					SmokeNoise();
				JetSmokeAnim.SetBool("JetSmokeIn", true);
			}

		} 

		//BOOL CHECK FOR JET NOISE

		if (jetInUse == false) {

			// jetInUse is cleared only in the fly-released branch, so the jet sound is stopped and
			// re-armed only on steps without fly input.
			canJetNoise = true;

			AudioJet.Stop();
		}


		//BOOL CHECK FOR SMOKE NOISE
		if(Input.GetKeyUp(KeyCode.D)){

			// Handles keyboard release; onJetTouchUp handles the touch button.
			AudioAfterJet.Play();

			canSmokeNoise = true;
			
			AudioSmoke.Stop();

		}




		//FIRING BULLET
		if (Input.GetKey (KeyCode.Space) && Time.time > nextfire || shootTouch == true && Time.time > nextfire) {
			
			// For example firerate 0.6 at Time.time 10 blocks shots until after 10.6; && binds
			// tighter than ||, so each input is checked against the cooldown.
			nextfire = Time.time + firerate;

			// ygFP picks the bullet prefab, the sound and the spawn offset; a value outside 0 to 4
			// spawns nothing but still sets the cooldown.
			if (ygFP == 0) {
				
				AudioShoot1.Play ();
				GameObject shot =  
					Instantiate (bullet, new Vector3 (transform.position.x, transform.position.y - 0.27f, transform.position.z), transform.rotation) as GameObject;
			}
			
			if (ygFP == 1) {

				AudioShoot2.Play ();

				GameObject shot =  
					Instantiate (bullet1, new Vector3 (transform.position.x , transform.position.y - 0.24f, transform.position.z), transform.rotation) as GameObject;
			}
			
			if (ygFP == 2) {
				
				AudioShoot3.Play ();
			
				GameObject shot =  
					Instantiate (bullet2, new Vector3 (transform.position.x , transform.position.y - 0.2f, transform.position.z), transform.rotation) as GameObject;
			}
			
			if (ygFP == 3) {

				AudioShoot4.Play ();

				GameObject shot =  
					Instantiate (bullet3, new Vector3 (transform.position.x + 0.78f, transform.position.y - 0.07f, transform.position.z), transform.rotation) as GameObject;
			}

			if (ygFP == 4) {

				AudioShoot5.Play ();

				GameObject shot =  
					Instantiate (bullet4, new Vector3 (transform.position.x + 0.73f, transform.position.y - 0.2f, transform.position.z), transform.rotation) as GameObject;


			}
			// Prevents overlapping ShootingAnim coroutines; ShootingAnim sets it back when done.
			if (canShootAnim == true) {
			
				StartCoroutine(ShootingAnim());

				canShootAnim = false;
			}

		}

		if (Desert1.DesertLoaded == true && IncreaseDistance == true) {

			// Adds the straight-line move since the last counted position, divided by 10; moving 2
			// units adds 0.2.
			Distance5 += Vector3.Distance (transform.position, lastPosition5)/10;
			lastPosition5 = transform.position;

		}
	




		// The level label is written only when the saved character selection is 5.
		if (character == 5)
			ygLevelNoUI.text = ygLevel.ToString();

		// Bands use strict comparisons; for example TDT2 300 gives level 2, while a value exactly
		// equal to a threshold matches no band and keeps the previous level.
		if (TDT2 < D1) {
		
			ygLevel = 0;

		}

		if (TDT2 > D1 && TDT2 < D2) {

			ygLevel = 1;
			
		}

		if (TDT2 > D2 && TDT2 < D3) {
			
			ygLevel = 2;
			
		}

		if (TDT2 > D3 && TDT2 < D4) {
			
			ygLevel = 3;
			
		}

		if (TDT2 > D4 && TDT2 < D5) {
			
			ygLevel = 4;
			
		}

		if (TDT2 > D5 && TDT2 < D6) {
			
			ygLevel = 5;
			
		}

		if (TDT2 > D6 && TDT2 < D7) {
			
			ygLevel = 6;
			
		}

		if (TDT2 > D7 && TDT2 < D8) {
			
			ygLevel = 7;
			
		}

		if (TDT2 > D8 && TDT2 < D9) {
			
			ygLevel = 8;
			
		}

		if (TDT2 > D9 && TDT2 < D10) {
			
			ygLevel = 9;
			
		}

		if (TDT2 > D10) {
			
			ygLevel = 10;
			
		}

		// setYgLevelUp copies ygLevel into startygLevel, so one change starts one coroutine.
		if (startygLevel != ygLevel) {

			ygLevelUp = true;

		}


		if (ygLevelUp == true)
			StartCoroutine (setYgLevelUp ());


		//-----------Crash Up!!!!
		if (GameOver5 == false) {

			// While any boss stop flag is set, forward velocity is halved every step (10, 5, 2.5)
			// and forward forces are zeroed, unless invincible.
			if (BossG.stopChar == true || BossP.stopChar == true || BossB.stopChar == true || BossR.stopChar == true){

				if (Invincible.InvMode == false) {

					float tempSpeed = mv.velocity.x * 0.5f;
					Vector2 tempSpeed2 = mv.velocity;
						tempSpeed2.x = tempSpeed;
					mv.velocity = tempSpeed2;

					flyForce5 = 0;
	
					jetForce5 = 0;


				}
			}

			if (BossG.stopChar == false && BossP.stopChar == false && BossB.stopChar == false && BossR.stopChar == false){
				
				// Multiplying by 1 leaves velocity as is; the normal forces are restored only
				// outside entrance, car mode and invincibility.
				if (Invincible.InvMode == false && Entrance == false && Car.CarMode == false) {

					float tempSpeed = mv.velocity.x * 1;

					
					Vector2 tempSpeed2 = mv.velocity;

					tempSpeed2.x = tempSpeed;

					mv.velocity = tempSpeed2;

					flyForce5 = normalFlyForce;

					jetForce5 = normalJetForce;

					liftForce5 = (int)normalLiftForce;


				}


			}

			//----------------------Perk Invincibility

			if (Invincible.InvMode == true) {



					// Invincibility uses a fixed forward force instead of the upgrade-based one.
					flyForce5 = 50;

			}

			//---------------------Perk Afterburn

			if (Invincible.AfterBurn == true) {



				// Afterburn scales forward velocity by 0.98 each step, e.g. 10 to 9.8 to 9.604.
				float afterBurnSpeed = mv.velocity.x * 0.98f;
				
				Vector2 afterBurnSpeed2 = mv.velocity;
				
				afterBurnSpeed2.x =  afterBurnSpeed;
				
				mv.velocity = afterBurnSpeed2;


			}

			if (Car.CarMode == true) {
		
				// Car mode removes lift.
				liftForce5 = 0;

			}

			if (Car.CarMode == false) {

				transform.parent = this.gameObject.transform;

			}


		}

		// healthPerk clears Perks.Health, so the restore happens once per activation.
		if (Perks.Health == true) {

		
			healthPerk();

		}


		//Counter-----------
		if (StartCounting == true && Mode == 2) {

			// Mode 2 countdown using the fixed step's deltaTime.
			TimeCounter -=  Time.deltaTime;

			// The bar gets last step's fraction before it is recalculated; 30 seconds left gives
			// 0.5.
			TimeCounterBar.fillAmount = TimeCounterBarCalc;
			TimeCounterBarCalc = TimeCounter / 60;



		}

		// Zeroing health hands off to the game-over check at the top of the next step.
		if (TimeCounter <= 0 && Mode == 2) {

			StartCounting = false;

			TimeCounter = 0;

			yghealth = 0;

		}

		if (StartCounting == true && Mode ==3 && GameOver5 == false) {

			// Mode 3 counts survival time only until game over.
			TimeCounter += Time.deltaTime;
		}

		//Watch Life for Extra Life
		if (LifeContinue.Continue == true){

			// WatchLife clears LifeContinue.Continue only for character 5.
			WatchLife ();

		}




	}

	//***********************************COLLISION*********
	
	public IEnumerator  OnCollisionEnter2D ( Collision2D other  ){
		// With the ghost perk or invincibility active, collisions do nothing. Damage is matched by
		// clone name, so other objects show the hit effect and face but remove no health.
		if (Perks.ghost == false && Invincible.InvMode == false) {

			Instantiate(charHitExplode, new Vector3 (transform.position.x, transform.position.y, transform.position.z), transform.rotation);

			if (other.gameObject.name == "BossGBullet(Clone)") {
			
				AudioHit.Play();
			
				yghealth -= BossG.bossGDamage;
			
			}

			if (other.gameObject.name == "BossPBullet(Clone)") {
				
				AudioHit.Play();
				
				yghealth -= BossP.bossPDamage;
				
			}

			if (other.gameObject.name == "BossBBullet(Clone)") {
				
				AudioHit.Play();
				
				yghealth -= BossB.bossBDamage;
				
			}
			if (other.gameObject.name == "BossRBullet(Clone)") {
				
				AudioHit.Play();
				
				yghealth -= BossR.bossRDamage;
				
			}

			// Shows the hit face for half a second, then restores the normal face.
			if (GameOver5 == false) {
				
				normalEyes.SetActive(false);
				normalMouth.SetActive(false);
				
				hitEyes.SetActive(true);
				hitMouth.SetActive(true);
				
				yield return new WaitForSeconds (0.5f); 
				
				hitEyes.SetActive(false);
				hitMouth.SetActive(false);
				
				normalEyes.SetActive(true);
				normalMouth.SetActive(true);
				
			}
		}
	}



	public IEnumerator  OnTriggerEnter2D ( Collider2D other  ){

		// The first floor contact during the entrance ends the dive: drag and gravity go back to
		// 1, the character is levelled and pushed upward with a force of 1250.
		if (other.gameObject.name == "Floor") {

			if (Entrance == true) {

				Entrance = false;

				EntryFire.SetActive (false);
			
				mv.drag = 1;
				mv.gravityScale = 1;
			
			
				mv.transform.eulerAngles = new Vector3 (0, 0, 0);
				mv.AddForce (transform.up * 1250);
			
				hitEyes.SetActive (false);
				hitMouth.SetActive (false);
			
				normalEyes.SetActive (true);
				normalMouth.SetActive (true);



			}

			// Scraping sound and face apply only after the floor has been left once.
			if (AllowScrape == true) {

				AudioScrape.Play ();

				floorScraping = true;

				hitEyes.SetActive (true);
				hitMouth.SetActive (true);

				normalEyes.SetActive (false);
				normalMouth.SetActive (false);

			}

		}


		// The entrance trigger gets an explosion and is disabled one second later.
		if (other.gameObject.name == "EntranceTrigger") {

			Instantiate(explosionPrefab, new Vector3 (transform.position.x, transform.position.y, transform.position.z), transform.rotation);

			yield return new WaitForSeconds (1.0f);

			other.gameObject.SetActive (false);
		}
	}

	public void  OnTriggerExit2D ( Collider2D other  ){
		
		// Leaving the floor resets the face, stops the scrape and allows scraping on later
		// contacts.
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

	//---------------Buttons-------------

	public void onFlyTouchDown() {flyTouch = true;}

	public void onFlyTouchUp() {flyTouch = false;}

	public void onJetTouchDown() {jetTouch = true;}

	/// <summary>
	/// Releases the jet only when character is 5; for any other value, jetTouch stays as it was.
	/// </summary>
	public void onJetTouchUp() {

		if (character == 5) {

			jetTouch= false;

			canSmokeNoise = true;
			
			AudioAfterJet.Play();
			
			AudioSmoke.Stop();
		}


	}

	public void onShootTouchDown() {shootTouch = true;}

	public void onShootTouchUp() {shootTouch = false;}

	//--------------Life--------
	public void Life(){


		// Uses one stored life, refills health from the stat (not maxHealth), resets the continue
		// timer to 3 and saves the remaining lives.
		if (character == 5 && Perks.Lives > 0) {

			yghealth = PlayerPrefs.GetFloat("health5Stat0");
			
			Perks.Lives -= 1;
			
			useLife = true;
			
			finalHealth = false;
			
			LifeContinue.LifeConTime = 3;
			
			LifeContinuePanel.SetActive (false);

			PlayerPrefs.SetInt ("Lives", Perks.Lives);
			PlayerPrefs.Save ();

		}
	}

	public void BuyLife(){

		// Deducts 500 points and saves the score, then refills health as in Life.
		if (character == 5) {

			Points.TotalScore -= 500;

			PlayerPrefs.SetInt ("TotalScore",Points.TotalScore);
			PlayerPrefs.Save ();

		yghealth = PlayerPrefs.GetFloat("health5Stat0");
		
		useLife = true;
		
		finalHealth = false;
		
		LifeContinue.LifeConTime = 3;
		
		LifeContinuePanel.SetActive (false);

	}

		}

	

	public void WatchLife(){

		// Refills health like Life without using a stored life, and clears LifeContinue.Continue
		// so FixedUpdate calls this once.
		if (character == 5) {

			LifeContinue.Continue = false;
		
			yghealth = PlayerPrefs.GetFloat("health5Stat0");
		
			useLife = true;
		
			finalHealth = false;
		
			LifeContinue.LifeConTime = 3;
		
			LifeContinuePanel.SetActive (false);

		}

	}
	
	//************************GAME OVER***************
	
	public IEnumerator GameOver (){
		// Mode 1 shows the continue panel, waits 0.1 seconds, then 3.1 more if the continue timer
		// applies. If a life method ran in that time, LifeConTime is back to 3 and the final
		// game-over steps are skipped. canLife then goes false, so the next death ends the run
		// without the panel.
		if (Mode == 1) {

			SetGameOver = false;
			
			finalHealth = true;
			
			if (canLife == true)
				LifeContinuePanel.SetActive (true);
			
			//Waiting Time! 0-3
			yield return new WaitForSeconds (0.1f);
			if (LifeContinue.shouldWait == true && canLife == true)
				yield return new WaitForSeconds (3.1f);
			
			if (LifeContinue.LifeConTime <= 0 || LifeContinue.shouldWait == false || canLife == false) {
				
				LifeContinuePanel.SetActive (false);
				
				
				flyForce5 = 0;
				
				liftForce5 = 0;
				
				jetForce5 = 0;

				PlayerPrefs.SetInt("ygLevel" , ygLevel);
				PlayerPrefs.Save ();

				finalHealth = true;
				
				GameOver5 = true;
				
				floorScraping = false;
				
				//save distance5
				TotalDistance5 += Distance5;
				PlayerPrefs.SetFloat ("TotalDistance5", TotalDistance5);
				PlayerPrefs.Save ();
				Perks.Lives -= 1;
				
				//deactivate eyes
				normalEyes.SetActive (false);
				deadEyes.SetActive (true);
				
				normalMouth.SetActive (false);
				deadMouth.SetActive (true);
				
				JetAnim.SetBool ("Jet", false);
				
				Points.TotalPlayerScore += Points.PlayerScore;
				
				Points.TotalScore += Points.Score;
				
				PlayerPrefs.SetInt ("TotalScore",Points.TotalScore);
				PlayerPrefs.Save ();
				
				PlayerPrefs.SetFloat ("TotalPlayerScore",Points.TotalPlayerScore);
				PlayerPrefs.Save ();


				Instantiate(GOExplode, transform.position, transform.rotation);

				// Moves the character object to y 15 instead of destroying it.
				int hiddenY = 15;

				Vector3 pos = ygGameObject.transform.position;
				
				pos.y = hiddenY;
				
				ygGameObject.transform.position = pos;

			}

			canLife = false;
		}

		// Mode 2 ends at once with no continue offer, saving level, distance and scores.
		if (Mode == 2) {

			SetGameOver = false;

			finalHealth = true;
			
			PlayerPrefs.SetInt("ygLevel" , ygLevel);
			PlayerPrefs.Save ();

			
			
			GameOver5 = true;
			
			floorScraping = false;
			
			//save distance5
			TotalDistance5 += Distance5;
			PlayerPrefs.SetFloat ("TotalDistance5", TotalDistance5);
			PlayerPrefs.Save ();

			Points.TotalPlayerScore += Points.PlayerScore;
			
			Points.TotalScore += Points.Score;
			
			PlayerPrefs.SetInt ("TotalScore",Points.TotalScore);
			PlayerPrefs.Save ();
			
			PlayerPrefs.SetFloat ("TotalPlayerScore",Points.TotalPlayerScore);
			PlayerPrefs.Save ();


			Instantiate(GOExplode, transform.position, transform.rotation);

			int hiddenY = 15;
			
			Vector3 pos = ygGameObject.transform.position;
			
			pos.y = hiddenY;
			
			ygGameObject.transform.position = pos;

		}

		// Mode 3 ends the same way as Mode 2.
		if (Mode == 3) {

			SetGameOver = false;

			finalHealth = true;
			
			PlayerPrefs.SetInt("ygLevel" , ygLevel);
			PlayerPrefs.Save ();

			
			
			GameOver5 = true;
			
			floorScraping = false;
			
			//save distance5
			TotalDistance5 += Distance5;
			PlayerPrefs.SetFloat ("TotalDistance5", TotalDistance5);
			PlayerPrefs.Save ();

			Points.TotalPlayerScore += Points.PlayerScore;
			
			Points.TotalScore += Points.Score;
			
			PlayerPrefs.SetInt ("TotalScore",Points.TotalScore);
			PlayerPrefs.Save ();
			
			PlayerPrefs.SetFloat ("TotalPlayerScore",Points.TotalPlayerScore);
			PlayerPrefs.Save ();


			Instantiate(GOExplode, transform.position, transform.rotation);

			int hiddenY = 15;
			
			Vector3 pos = ygGameObject.transform.position;
			
			pos.y = hiddenY;
			
			ygGameObject.transform.position = pos;
		}

	}

	//----------Level Up

	public IEnumerator setYgLevelUp (){

		// startygLevel and the flag are set first so FixedUpdate does not start this again on the
		// next step.
		startygLevel = ygLevel;

		ygLevelUp = false;

		AudioLevelUp.Play ();

		levelUpBonus += 100;

		Points.Score += levelUpBonus;

		PlayerPrefs.SetInt ("ygLevel" , ygLevel);
		PlayerPrefs.Save ();
		

		// TDT2 is the saved total plus the run so far; TotalDistance5 gets the run once, at game over.
		PlayerPrefs.SetFloat ("TotalDistance5", TDT2);
		PlayerPrefs.Save ();

		CharacterUpgradePanel.SetActive (true);

		ygUpIcon.SetActive (true);
		ygLevelNo.SetActive (true);

		// The upgrade panel stays up for 4 seconds before its "Up" animation is triggered.
		yield return new WaitForSeconds (4.0f);

		charUpgradePanel.SetBool ("Up", true);
		

	}

	//**************Shooting Anim

	public IEnumerator ShootingAnim(){

		// Swaps to the shooting mouth for 0.1 seconds.
		normalMouth.SetActive (false);
		hitMouth.SetActive (true);
		shootMouth.SetActive (true);

		yield return new WaitForSeconds (0.1f);

		normalMouth.SetActive (true);
		hitMouth.SetActive (false);
		shootMouth.SetActive (false);

		canShootAnim = true;
	}

	//Audio source setup
	
	public AudioSource AddAudio(AudioClip clip, bool loop, bool playAwake, float vol) {
		// Adds a new AudioSource to this GameObject on every call, so Awake's calls make one
		// source per clip.
		AudioSource newAudio = (AudioSource) gameObject.AddComponent(typeof(AudioSource));
		newAudio.clip = clip;
		newAudio.loop = loop;
		newAudio.playOnAwake = playAwake;
		newAudio.volume = vol;
		return newAudio;
	}


	public void JetNoise(){

		// Clearing the flag keeps the jet sound from restarting every physics step; FixedUpdate
		// re-arms it.
		canJetNoise = false;
		AudioJet.Play();

	}


	public void SmokeNoise(){
		
		canSmokeNoise = false;
		AudioSmoke.Play();
	
	}

	//------------Character Entrance
	public void CharacterEntrance(){

		// Entrance stays true until the floor trigger ends the dive; FixedUpdate does not restore
		// the normal forces in the meantime.
		Entrance = true;

		EntryFire.SetActive (true);
		

		mv.drag = 0;
		mv.gravityScale = 2;

		AudioIncoming.PlayDelayed (0.4f);

		}

	//--------Health Perk ---------
	public void healthPerk(){

		//player health restore

		yghealth += healthPerkAmount * PlayerPrefs.GetFloat("health5Stat0");

		// Restores healthPerkAmount times the stat, e.g. 0.25 × 100 adds 25, and clears the flag
		// so it applies once.
		Perks.Health = false;

	}


	//----increase fly force

	public void IncFlyForce(){

		// Paused while any boss stops the character; FixedUpdate copies the new value into
		// flyForce5 on the next step, so Increment 0.5 adds 5 after 10 seconds.
		if (BossG.stopChar == false && BossP.stopChar == false && BossB.stopChar == false && BossR.stopChar == false) {

			normalFlyForce += Increment;
		
		}
	}

	public void FlapNoise(){
		
		// The flag is cleared here, and the flap source loops once played.
		canFlapNoise = false;
		AudioFlap.Play();

	}

	//---------Time Survival

	public void TimeCountDown (){

		// Called through Invoke 3 seconds after Start, so the timer in FixedUpdate begins after
		// the entrance.
		StartCounting = true;

	}
}
