/*
 * Runs a player-controlled flying character as a Unity MonoBehaviour. Awake reads the chosen mode
 * and saved upgrades from PlayerPrefs, creates one AudioSource per clip, and sets starting health,
 * forces and jet drain; Start resets the other characters' distances and the boss stop flags, then
 * begins the entrance dive and the mode's timers. Each physics step, FixedUpdate applies flight,
 * lift and jet forces from touch flags or keys, fires bullets at a capped rate, adds distance,
 * derives the level from total distance, and starts the GameOver coroutine once health is gone.
 * Static fields such as gdhealth, flyForce1, curJet, GameOver1 and Entrance are shared with other
 * classes, and the touch handlers, life methods and collision callbacks change this state between
 * steps.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

[System.Serializable]
public class GreenDragon : MonoBehaviour {
      public Rigidbody2D le;		
      public Animator GreenDragonAnim;
      public Animator gdWings1;
      public Animator JetAnim;
      /// <summary>
      /// Forward force applied every physics step. FixedUpdate copies normalFlyForce into it unless
      /// a boss stop, invincibility, the entrance or car mode is active. GameOver sets it to zero.
      /// </summary>
      public static float flyForce1;
    	public Text flyForce1UI;
      /// <summary>
      /// Extra forward force, added only while the jet input is held and curJet is above zero.
      /// </summary>
      public static float jetForce1;	
      public Text jetForce1UI;
      /// <summary>
      /// Set by casting normalLiftForce to int, which drops the fraction: a saved 12.7 becomes 12.
      /// </summary>
      public int liftForce1;	
      public Text liftForce1UI;
      public int gdWings;
      public Text gdWingsUI;
      /// <summary>
      /// Mode 2 sets this to 999, so its timer ends the run rather than damage. At zero or below,
      /// FixedUpdate starts game over.
      /// </summary>
      public static float gdhealth;
      public Text gdhealthUI;
      public int gdArmor;
      public Text gdArmorUI;
      public int gdJet;
      public Text gdJetUI;
     	public int gdPower;
      public Text gdPowerUI;
     	public int gdFP;
      public Text gdFPUI;
     	public int gdLevel;
      public Text gdLevelUI;
      public int startgdLevel;	
      public int bonusSpeed1;
      public Text bonusSpeed1UI;			
      public int bonusHealth;
      public int bonusJet1;
      public Text bonusJet1UI;			
      public int bonusPower1;	
      public Vector3 lastPosition1;	
      public bool IncreaseDistance;
      /// <summary>
      /// Distance covered this run. Each step adds a tenth of the world-space movement.
      /// </summary>
      public static float Distance1;
      public static bool GameOver1;
      public Text GameOver1UI;			
      public float TotalDistance1;
      public Text TotalDistance1UI;		
      public GameObject bullet;
      public GameObject bullet1;
      public GameObject bullet2;
      public GameObject bullet3;
      public GameObject bullet4;
      /// <summary>
      /// Seconds between shots. It is 1 minus the saved fire-power stat, so a stat of 0.3 gives 0.7
      /// s.
      /// </summary>
      public float firerate;
	  /// <summary>
	  /// Earliest Time.time at which another shot may be fired.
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
      /// Jet fuel. It is clamped to 0..100 each step and starts full in Awake.
      /// </summary>
      public static float curJet;
      /// <summary>
      /// Fuel spent per physics step while jetting, set by the jet tier. Tier 0 spends 1, so a full
      /// tank lasts 100 steps; tier 3 spends 0.2, so it lasts 500 steps.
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
      public static bool floorScraping;
      public bool SetGameOver;
      public bool gdLevelUp;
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
      /// Saved total distance at scene load. TDT2 is TDT1 plus Distance1, recomputed every step.
      /// </summary>
      public float TDT1;	
      public float TDT2;
      public GameObject CharacterUpgradePanel;
      public GameObject gdUpIcon;
      public GameObject gdLevelNo;
      public Text gdLevelNoUI;
      public int character;
      public Animator charUpgradePanel;
      public Animator JetSmokeAnim;
      public bool waited;
      /// <summary>
      /// Once game-over handling starts, this stops FixedUpdate from raising SetGameOver again. The
      /// life methods clear it so a later death can be handled.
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
      public static bool Entrance;
      public Transform explosionPrefab;		
      public bool AllowScrape;	
      public GameObject EntryFire;
      public GameObject normalEyes;
      public GameObject hitEyes;
      public GameObject deadEyes;
      public GameObject eyeShadow;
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
      /// Saved play mode. Mode 1 offers a continue, mode 2 counts 60 s down, and mode 3 starts with
      /// 0.1 health and counts time up.
      /// </summary>
      public int Mode;
      public static float TimeCounter;
      public bool StartCounting;
      public Transform GOExplode;
      public GameObject gdGameObject;
      public Image TimeCounterBar;
      public float TimeCounterBarCalc;
      public SpriteRenderer JetImage;
      public Sprite JetPic;
      public Sprite JetPic2;		
      public Sprite JetPic3;
      public Sprite JetPic4;
      /// <summary>
      /// Amount IncFlyForce adds to normalFlyForce each second in modes 1 and 3.
      /// </summary>
      public float Increment;
      public int hasExtraArmor;
      public int hasExtraFP;
      public SpriteRenderer Sprite;
      /// <summary>
      /// Start sets this true, and the first mode-1 GameOver pass clears it. The continue panel is
      /// therefore offered at most once per scene load.
      /// </summary>
      public bool canLife;
      public Transform ObjToShake;	
      public float ShakeX;		
	public float ShakeY;

public void Awake() {
// A missing key reads as 0, which matches none of the mode branches below, so those branches then
// leave health and normalFlyForce untouched.
Mode = PlayerPrefs. GetInt("Mode");
hasExtraArmor = PlayerPrefs. GetInt("hasExtraArmor");
hasExtraFP = PlayerPrefs. GetInt("hasExtraFP");
// Scrape, smoke and flap sources loop, flap is the only one flagged to play on awake, and the
// incoming sound is at half volume.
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
AudioFlap = AddAudio(ClipFlap, true, true, 1.0f);
character = PlayerPrefs. GetInt("character");
le = GetComponent<Rigidbody2D>();
GameOver1 = false;
lastPosition1 = (transform. position);
TotalDistance1 = PlayerPrefs. GetFloat("TotalDistance1");
TDT1 = PlayerPrefs. GetFloat("TotalDistance1");
Attracted = false;
curJet = 100;
maxJet = 100;
Distance1 = 0;
gdWings = PlayerPrefs. GetInt("currentWings1");
gdArmor = PlayerPrefs. GetInt("currentArmor1");
gdJet=PlayerPrefs. GetInt("currentJet1");
gdPower = PlayerPrefs. GetInt("currentPower1");
gdFP = PlayerPrefs. GetInt("currentFP1");
// Example: a saved stat of 0.6 gives 0.4 s between shots.
firerate = 1 - PlayerPrefs. GetFloat("fp1Stat0");
if (Mode == 1) {
gdhealth =  PlayerPrefs. GetFloat("health1Stat0");
normalFlyForce =  PlayerPrefs. GetFloat("ClassicFlyForce");
}
if (Mode == 2) {
gdhealth = 999;
normalFlyForce =  PlayerPrefs. GetFloat("TAFlyForce");
// The extra fire-power item is used up here. The flag is cleared and saved first, then this run
// gets tier 4 bullets with a 0.4 s rate.
if (hasExtraFP == 1) {
hasExtraFP = 0;
PlayerPrefs. SetInt("hasExtraFP", hasExtraFP);
PlayerPrefs. Save();
gdFP = 4;
firerate = 0.4f;
}
}
if (Mode == 3) {
gdhealth = 0.1f;
normalFlyForce =  PlayerPrefs. GetFloat("ClassicFlyForce");
// The extra armor item is consumed the same way and raises the one-hit health of 0.1 to 1.1.
if (hasExtraArmor == 1) {
hasExtraArmor = 0;
PlayerPrefs. SetInt("hasExtraArmor", hasExtraArmor);
PlayerPrefs. Save();
gdhealth = gdhealth + 1;
}
}
normalJetForce =  PlayerPrefs. GetFloat("boost1Stat0");
normalLiftForce =  PlayerPrefs. GetFloat("power1Stat0");
// Read after the mode adjustments, so the health bar is relative to this run's starting health
// (for example, 1.1).
maxHealth = gdhealth;
startgdLevel = PlayerPrefs. GetInt("gdLevel");
finalHealth = false;
floorScraping = false;
canSmokeNoise = true;
// Starts high and tilted -45 degrees for the entrance dive. The hit face stays on until floor
// contact in OnTriggerEnter2D restores the normal face.
le.transform.position = new Vector3(-5f, 10.0f, 98.0f);
le.transform.eulerAngles = new Vector3(0.0f, 0.0f, -45.0f);
hitEyes.SetActive(true);
hitMouth.SetActive(true);
canShootAnim = true;
healthPerkAmount =  PlayerPrefs. GetFloat("Perk3Time");
// A tier outside 0..3 matches no branch, leaving jetUse at its serialized value and the sprite
// unchanged.
if (gdJet == 0) {
jetUse = 1;
JetImage.sprite = JetPic;
}
if (gdJet == 1) {
jetUse = 0.8f;
JetImage.sprite = JetPic2;
}
if (gdJet == 2) {
jetUse = 0.5f;
JetImage.sprite = JetPic3;
}
if (gdJet == 3) {
jetUse = 0.2f;
JetImage.sprite = JetPic4;
}
levelUpBonus = 0;
StartCounting = false;
Increment =  PlayerPrefs. GetFloat("Increment");
}

    	public void Start() {
// These statics are shared across characters and bosses, so each run zeroes them before play
// starts.
Distance1 = 0;
BlueBob.Distance2 = 0;
RedDragon.Distance3 = 0;
Dino.Distance4 = 0;
YG.Distance5 = 0;
Cyan.Distance6 = 0;
BossG.stopChar = false;
BossP.stopChar = false;
BossB.stopChar = false;
BossR.stopChar = false;
le.gravityScale = 1;
// Setting Entrance blocks FixedUpdate's normal force assignment until OnTriggerEnter2D sees the
// floor.
CharacterEntrance();
// Only modes 1 and 3 ramp the flight force. Modes 2 and 3 delay their timers by 3 s through
// TimeCountDown.
if (Mode == 1) InvokeRepeating("IncFlyForce", 0f, 1f);
 if (Mode == 2) {
 TimeCounter = 60;
 Invoke("TimeCountDown", 3f);
 }
 if (Mode == 3) {
 TimeCounter = 0;
 InvokeRepeating("IncFlyForce", 0f, 1f);
 Invoke("TimeCountDown", 3f);
 }
canLife = true;
	}

    public void FixedUpdate () {
				TDT2 = TDT1 + Distance1;
		// The negated comparison also treats a NaN health as dead. finalHealth keeps a game over
		// already in progress from being raised again.
		if (!(gdhealth > 0) && !finalHealth) {
gdhealth = 0;
SetGameOver = true;
}
// Each mode branch of GameOver clears SetGameOver before its first yield, so one death starts one
// coroutine.
if (SetGameOver) StartCoroutine(GameOver());

// Example: 0.55 health out of a 1.1 maximum gives half a bar.
calcHealth = gdhealth / maxHealth;
healthBar.fillAmount = calcHealth;

calcJet = curJet / maxJet;
jetBar.fillAmount = calcJet;

// Forward speed in the character's local space divided by 20, so 20 units/s fills the bar.
speedCalc = (transform.InverseTransformDirection(le.velocity).x / 20);
speedBar.fillAmount = speedCalc;

if  (!(curJet >= 0)) curJet = 0;
if (!(curJet <= 100)) curJet = 100;
				le.AddForce (transform.right * flyForce1);
// The else branch resets the jet animation and jetInUse only when lift is not held. The jet block
// below sets them again while fuel lasts.
if (flyTouch || Input.GetKey(KeyCode.Q)) {
le.AddForce (transform.up * liftForce1);
gdWings1.SetBool("Flap", true);
} else {
if (!GameOver1) gdWings1.SetBool("Flap", false);
JetAnim.SetBool("Jet", false);
JetSmokeAnim.SetBool("JetSmokeIn", false);
IncreaseDistance = true;
jetInUse = false;
}
// At tier 2, 0.5 fuel per step empties a full tank in 200 steps, which is 4 s at a 0.02 s fixed
// step.
if (jetTouch || Input.GetKey(KeyCode.D)) {
if (!(curJet <= 0)) {
if(canJetNoise) JetNoise();
le.AddForce (transform.right * jetForce1);
IncreaseDistance = true;
JetAnim.SetBool("Jet", true);
curJet = curJet - jetUse;
jetInUse = true;
// Moves the shake object to a random offset of up to 0.1 on each axis every jetting step.
ShakeX = Random.Range(0.1f, -0.1f);
ShakeY = Random.Range(0.1f, -0.1f);
ObjToShake.transform.localPosition = new Vector2(ShakeX, ShakeY);
}
// With the tank empty, canSmokeNoise lets the looping smoke sound start once until a jet release
// re-arms it.
if (!(curJet > 0)) {
if(canSmokeNoise) SmokeNoise();
JetSmokeAnim.SetBool("JetSmokeIn", true);
}
}
// Re-arms the one-shot jet sound for the next jet press.
if (!jetInUse) {
canJetNoise = true;
AudioJet.Stop();
}
// Keyboard release of the jet; touch release is handled in onJetTouchUp.
if (Input.GetKeyUp(KeyCode.D)) {
AudioAfterJet.Play();
canSmokeNoise = true;
AudioSmoke.Stop();
}
GameObject bullet8;
GameObject bullet7;
GameObject bullet6;
GameObject bullet5;
GameObject bullet14;
// The rate limit is Time.time against nextfire. gdFP picks the prefab, sound and spawn offset; a
// tier outside 0..4 spawns nothing but still uses up the shot interval.
if ((Input.GetKey(KeyCode.Space) && Time.time > nextfire) || (shootTouch && Time.time > nextfire)) 
			 {nextfire = Time.time + firerate;
			if (gdFP == 0) {
			AudioShoot1.Play();
			bullet8 = Instantiate(bullet, new Vector3((transform.position).x,(transform.position).y, (transform.position).z), transform.rotation) as GameObject;
			}
			if (gdFP == 1) {
			AudioShoot2.Play();
			bullet7 = Instantiate(bullet1, new Vector3((transform.position).x,(transform.position).y, (transform.position).z), transform.rotation) as GameObject;
			}
			if (gdFP == 2) {
			AudioShoot3.Play();
			bullet6 = Instantiate(bullet2, new Vector3((transform.position).x+0.2f,(transform.position).y, (transform.position).z), transform.rotation) as GameObject;
			}
			if (gdFP == 3) {
			AudioShoot4.Play();
			bullet5 = Instantiate(bullet3, new Vector3((transform.position).x+0.65f,(transform.position).y, (transform.position).z), transform.rotation) as GameObject;
			}
			if (gdFP == 4) {
			AudioShoot5.Play();
			bullet14 = Instantiate(bullet4, new Vector3((transform.position).x+0.5f,(transform.position).y-0.2f, (transform.position).z), transform.rotation) as GameObject;
			}
			// canShootAnim stops a second mouth coroutine from starting while one is running.
			if (canShootAnim) {
			StartCoroutine(ShootingAnim());
			canShootAnim = false;
			}
			}
// Moving 3 units since lastPosition1 adds 0.3. lastPosition1 advances only inside this block.
if (Desert1.DesertLoaded && IncreaseDistance) {
Distance1 = Distance1 + Vector3.Distance(transform.position, lastPosition1) / 10;
lastPosition1 = (transform.position);
}
if (character == 1) gdLevelNoUI.text = gdLevel.ToString();
// Each band is strict on both ends. For example, 300 lies between D2 and D3 and gives level 2. A
// total exactly on a threshold, such as 250, matches no line, so gdLevel keeps its previous value.
if (!(TDT2 >= D1)) gdLevel = 0; 
if (!(TDT2 <= D1) && !(TDT2 >= D2)) gdLevel = 1;	
if (!(TDT2 <= D2) && !(TDT2 >= D3)) gdLevel = 2;
if (!(TDT2 <= D3) && !(TDT2 >= D4)) gdLevel = 3;
if (!(TDT2 <= D4) && !(TDT2 >= D5)) gdLevel = 4;
if (!(TDT2 <= D5) && !(TDT2 >= D6)) gdLevel = 5;
if (!(TDT2 <= D6) && !(TDT2 >= D7)) gdLevel = 6;
if (!(TDT2 <= D7) && !(TDT2 >= D8)) gdLevel = 7;
if (!(TDT2 <= D8) && !(TDT2 >= D9)) gdLevel = 8;
if (!(TDT2 <= D9) && !(TDT2 >= D10)) gdLevel = 9;
if (!(TDT2 <= D10)) gdLevel = 10;
// setGdLevelUp syncs startgdLevel and clears gdLevelUp before its first yield, so each change
// starts it once.
if (startgdLevel != gdLevel) gdLevelUp = true;
if (gdLevelUp) StartCoroutine(setGdLevelUp());
float slowedX;
Vector2 slowedVelocity;
float normalX;
Vector2 normalVelocity;
float burnX;
Vector2 burnVelocity;
if (!GameOver1) {
				// While a boss holds the character (and it isn't invincible), horizontal speed
				// halves every step, falling to 12.5% after three steps, and the forward forces
				// are zeroed.
				if (BossG.stopChar || BossP.stopChar || BossB.stopChar || BossR.stopChar) if (!Invincible.InvMode) {
slowedX = le.velocity.x * 0.5f;
slowedVelocity = le.velocity;
float slowedXValue;
slowedVelocity.x = slowedXValue = slowedX;
Vector2 appliedSlowedVelocity;
le.velocity = appliedSlowedVelocity = slowedVelocity;
flyForce1 = 0;
jetForce1 = 0;
}
			// Multiplying by 1 leaves velocity unchanged; the effect here is restoring the normal
			// forces. During the entrance or car mode, the forces keep their previous values.
			if (!BossG.stopChar && !BossP.stopChar && !BossB.stopChar && !BossR.stopChar && !Invincible.InvMode && !Entrance && !Car.CarMode) {
normalX = le.velocity.x * 1f;
normalVelocity = le.velocity;
float normalXValue;
normalVelocity.x = normalXValue = normalX;
Vector2 appliedNormalVelocity;
le.velocity = appliedNormalVelocity = normalVelocity;
flyForce1 = normalFlyForce;
jetForce1 = normalJetForce;
liftForce1 = (int) normalLiftForce;
}
// Invincibility overrides the flight force with a fixed 50.
if (Invincible.InvMode) flyForce1 = 50;
// Afterburn trims 2% of horizontal speed per step: 10 becomes 9.8, then 9.604.
if (Invincible.AfterBurn) {
burnX = le.velocity.x * 0.98f;
burnVelocity = le.velocity;
float burnXValue;
burnVelocity.x = burnXValue = burnX;
Vector2 appliedBurnVelocity;
le.velocity = appliedBurnVelocity = burnVelocity;
}
}
if (Perks.Health) healthPerk();
// The bar shows TimeCounter divided by 60, so 45 s left fills three quarters of it.
if (StartCounting && Mode == 2) {
TimeCounter -= Time.deltaTime;
TimeCounterBar.fillAmount = TimeCounterBarCalc;
TimeCounterBarCalc = TimeCounter / 60;
}
// An expired mode-2 timer zeroes health, and the health check at the top of the next step starts
// game over.
if (!(TimeCounter > 0) && Mode == 2) {
StartCounting = false;
TimeCounter = 0;
gdhealth = 0;
}
// Mode 3 counts survival time up until GameOver1 is set.
if (StartCounting && Mode == 3 && !GameOver1) TimeCounter += Time.deltaTime;
if (LifeContinue.Continue) WatchLife();
				}
	/// <summary>
	/// Any collision spawns the hit effect unless the ghost perk or invincibility is active. Only
	/// instantiated boss bullets, matched by name including the "(Clone)" suffix, deal damage. The
	/// hit face then shows for 0.5 s.
	/// </summary>
	public IEnumerator  OnCollisionEnter2D (Collision2D other) {
if(!Perks.ghost && !Invincible.InvMode) {
Instantiate(charHitExplode, new Vector3(transform.position.x,transform.position.y, transform.position.z), transform.rotation);
if (other.gameObject.name == "BossGBullet(Clone)") {
AudioHit.Play();
gdhealth = gdhealth - BossG.bossGDamage;
}
			if (other.gameObject.name == "BossPBullet(Clone)") {
AudioHit.Play();
gdhealth = gdhealth - BossP.bossPDamage;
}
			if (other.gameObject.name == "BossBBullet(Clone)") {
AudioHit.Play();
gdhealth = gdhealth - BossB.bossBDamage;
}
			if (other.gameObject.name == "BossRBullet(Clone)") {
AudioHit.Play();
gdhealth = gdhealth - BossR.bossRDamage;
}

if (!GameOver1) {
normalEyes.SetActive(false);
normalMouth.SetActive(false);
hitEyes.SetActive(true);
hitMouth.SetActive(true);
eyeShadow.SetActive(false);
yield return new WaitForSeconds(0.5f);
hitEyes.SetActive(false);
hitMouth.SetActive(false);
eyeShadow.SetActive(true);
normalEyes.SetActive(true);
normalMouth.SetActive(true);
}
}
	}

	public IEnumerator  OnTriggerEnter2D (Collider2D other) {
		// The first floor contact ends the entrance: drag returns to 1, gravity to 1, the body is
		// set upright, and it gets an upward push of 1250.
		if (other.gameObject.name == "Floor") {
		if (Entrance) {
		Entrance = false;
		EntryFire.SetActive(false);
		le.drag = 1;
		le.gravityScale = 1;
		le.transform.eulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
		le.AddForce (transform.up * 1250);
hitEyes.SetActive (false);
hitMouth.SetActive (false);
normalEyes.SetActive (true);
normalMouth.SetActive (true);
eyeShadow.SetActive (true);
}
		// OnTriggerExit2D sets AllowScrape. After the character has left the floor once, later
		// contacts start the looping scrape sound and set floorScraping.
		if (AllowScrape) {
		AudioScrape.Play();
				floorScraping = true;
hitEyes.SetActive (true);
hitMouth.SetActive (true);
normalEyes.SetActive (false);
normalMouth.SetActive (false);
eyeShadow.SetActive (false);
}
			}
// The entrance trigger explodes on contact and is disabled one second later.
if (other.gameObject.name == "EntranceTrigger") {
Instantiate(explosionPrefab, new Vector3((transform.position).x,(transform.position).y, (transform.position).z), transform.rotation);
yield return new WaitForSeconds(1);
other.gameObject.SetActive(false);
}
	}

	/// <summary>
	/// Leaving the floor restores the normal face and stops the scrape.
	/// </summary>
	public void OnTriggerExit2D (Collider2D other) {
		if (other.gameObject.name == "Floor") {
hitEyes.SetActive(false);
hitMouth.SetActive(false);
normalEyes.SetActive(true);
normalMouth.SetActive(true);
eyeShadow.SetActive(true);
AllowScrape = true;
AudioScrape.Stop();
floorScraping = false;
			}
}

    /// <summary>
    /// UI event targets. They only set the flags that FixedUpdate reads.
    /// </summary>
    public void onFlyTouchDown () => flyTouch = true;
    public void onFlyTouchUp () => flyTouch = false;
	public void onJetTouchDown () => jetTouch = true;

    /// <summary>
    /// Releasing jet touch clears jetTouch only when character is 1, and re-arms the smoke sound.
    /// </summary>
    public void onJetTouchUp () {
        if (character == 1) {
            jetTouch = false;
            canSmokeNoise = true;
            AudioAfterJet.Play();
            AudioSmoke.Stop();
        }
    }

    public void onShootTouchDown () => shootTouch = true;
    public void onShootTouchUp () => shootTouch = false;

    /// <summary>
    /// Spends a stored life: it restores the saved health stat, decrements and saves Lives, sets
    /// LifeConTime to 3 and hides the panel. Clearing finalHealth lets a later death be handled
    /// again.
    /// </summary>
    public void Life () {
        if (character == 1 && Perks.Lives > 0) {
            gdhealth = PlayerPrefs.GetFloat("health1Stat0");
            Perks.Lives -= 1;
            useLife = true;
            finalHealth = false;
            LifeContinue.LifeConTime = 3;
            LifeContinuePanel.SetActive(false);
            PlayerPrefs.SetInt("Lives", Perks.Lives);
            PlayerPrefs.Save();
        }
    }

    /// <summary>
    /// Takes 500 from the total score and saves it, then restores the character the same way as
    /// Life, without touching Lives.
    /// </summary>
    public void BuyLife () {
        if (character == 1) {
            Points.TotalScore -= 500;
            PlayerPrefs.SetInt("TotalScore", Points.TotalScore);
            PlayerPrefs.Save();
            gdhealth = PlayerPrefs.GetFloat("health1Stat0");
            useLife = true;
            finalHealth = false;
            LifeContinue.LifeConTime = 3;
            LifeContinuePanel.SetActive(false);
        }
    }

    /// <summary>
    /// Called from FixedUpdate while LifeContinue.Continue is set. Clearing that flag first makes
    /// it run once per request.
    /// </summary>
    public void WatchLife() {
        if (character == 1) {
            LifeContinue.Continue = false;
            gdhealth = PlayerPrefs.GetFloat("health1Stat0");
            useLife = true;
            finalHealth = false;
            LifeContinue.LifeConTime = 3;
            LifeContinuePanel.SetActive(false);
        }
    }

    /// <summary>
    /// In mode 1 it shows the continue panel, waits 0.1 s, and waits 3.1 s more when shouldWait and
    /// canLife hold. It ends the run only if LifeConTime is 0 or below, shouldWait is false, or
    /// canLife is false. Modes 2 and 3 end at once with the same saves, but without the dead face
    /// or any change to Lives.
    /// </summary>
    public IEnumerator GameOver() {
        if (Mode == 1) {
            SetGameOver = false;
            finalHealth = true;
            if (canLife) LifeContinuePanel.SetActive(true);
            yield return new WaitForSeconds(0.1f);
            if (LifeContinue.shouldWait && canLife) yield return new WaitForSeconds(3.1f);
            if (LifeContinue.LifeConTime <= 0 || !LifeContinue.shouldWait || !canLife) {
                LifeContinuePanel.SetActive(false);
                flyForce1 = 0;
                liftForce1 = 0;
                jetForce1 = 0;
                PlayerPrefs.SetInt("gdLevel", gdLevel);
                PlayerPrefs.Save();
                finalHealth = true;
                GameOver1 = true;
                floorScraping = false;
                // The run's distance is added to the saved total once here.
                TotalDistance1 = TotalDistance1 + Distance1;
                PlayerPrefs.SetFloat("TotalDistance1", TotalDistance1);
                PlayerPrefs.Save();
                Perks.Lives -= 1;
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
                // Keeps x and z and moves the character to y = 15.
                float liftedY = 15;
                Vector3 gdPosition = gdGameObject.transform.position;
                float newY;
                gdPosition.y = newY = liftedY;
                Vector3 appliedPosition;
                gdGameObject.transform.position = appliedPosition = gdPosition;
            }
            // Cleared after either outcome, so a second death in this run skips the continue
            // offer.
            canLife = false;
        }
        if (Mode == 2) {
            SetGameOver = false;
            finalHealth = true;
            PlayerPrefs.SetInt("gdLevel", gdLevel);
            PlayerPrefs.Save();
            GameOver1 = true;
            floorScraping = false;
            TotalDistance1 = TotalDistance1 + Distance1;
            PlayerPrefs.SetFloat("TotalDistance1", TotalDistance1);
            PlayerPrefs.Save();
            Points.TotalPlayerScore += Points.PlayerScore;
            Points.TotalScore += Points.Score;
            PlayerPrefs.SetInt("TotalScore", Points.TotalScore);
            PlayerPrefs.Save();
            PlayerPrefs.SetFloat("TotalPlayerScore", Points.TotalPlayerScore);
            PlayerPrefs.Save();
            Instantiate(GOExplode, transform.position, transform.rotation);
            float liftedY = 15;
            Vector3 gdPosition = gdGameObject.transform.position;
            float newY;
            gdPosition.y = newY = liftedY;
            Vector3 appliedPosition;
            gdGameObject.transform.position = appliedPosition = gdPosition;
        }
        if (Mode == 3) {
            SetGameOver = false;
            finalHealth = true;
            PlayerPrefs.SetInt("gdLevel", gdLevel);
            PlayerPrefs.Save();
            GameOver1 = true;
            floorScraping = false;
            TotalDistance1 = TotalDistance1 + Distance1;
            PlayerPrefs.SetFloat("TotalDistance1", TotalDistance1);
            PlayerPrefs.Save();
            Points.TotalPlayerScore += Points.PlayerScore;
            Points.TotalScore += Points.Score;
            PlayerPrefs.SetInt("TotalScore", Points.TotalScore);
            PlayerPrefs.Save();
            PlayerPrefs.SetFloat("TotalPlayerScore", Points.TotalPlayerScore);
            PlayerPrefs.Save();
            Instantiate(GOExplode, transform.position, transform.rotation);
            float liftedY = 15;
            Vector3 gdPosition = gdGameObject.transform.position;
            float newY;
            gdPosition.y = newY = liftedY;
            Vector3 appliedPosition;
            gdGameObject.transform.position = appliedPosition = gdPosition;
        }
    }

    /// <summary>
    /// The bonus grows by 100 with each level-up in the run, adding 100, then 200, then 300 (600
    /// after three levels). After 4 s the panel animator gets "Up".
    /// </summary>
    public IEnumerator setGdLevelUp () {
        startgdLevel = gdLevel;
        gdLevelUp = false;
        AudioLevelUp.Play();
        levelUpBonus = levelUpBonus + 100;
        Points.Score = Points.Score + levelUpBonus;
        PlayerPrefs.SetInt("gdLevel", gdLevel);
        PlayerPrefs.Save();
        // TDT2 is the saved total plus the run so far; TotalDistance1 gets the run once, at game over.
        PlayerPrefs.SetFloat("TotalDistance1", TDT2);
        PlayerPrefs.Save();
        CharacterUpgradePanel.SetActive(true);
        gdUpIcon.SetActive(true);
        gdLevelNo.SetActive(true);
        yield return new WaitForSeconds(4);
        charUpgradePanel.SetBool("Up", true);
    }

    /// <summary>
    /// Swaps to the shooting mouth for 0.1 s, then re-arms canShootAnim.
    /// </summary>
    public IEnumerator ShootingAnim(){
        normalMouth.SetActive(false);
        shootMouth.SetActive(true);
        yield return new WaitForSeconds(.1f);
        normalMouth.SetActive(true);
        shootMouth.SetActive(false);
        canShootAnim = true;
    }

    /// <summary>
    /// Adds a new AudioSource to this GameObject on each call, configured from the arguments.
    /// </summary>
    public AudioSource AddAudio (AudioClip clip, bool loop, bool playAwake, float vol) {
        AudioSource newAudio = (AudioSource) gameObject.AddComponent(typeof(AudioSource));
        newAudio.clip = clip;
        newAudio.loop = loop;
        newAudio.playOnAwake = playAwake;
        newAudio.volume = vol;
        return newAudio;
    }

    /// <summary>
    /// canJetNoise is re-armed in FixedUpdate whenever the jet is not in use.
    /// </summary>
    public void JetNoise () {
        canJetNoise = false;
        AudioJet.Play();
    }

    /// <summary>
    /// canSmokeNoise is re-armed when the jet is released by key or touch.
    /// </summary>
    public void SmokeNoise () {
        canSmokeNoise = false;
        AudioSmoke.Play();
    }

    /// <summary>
    /// Start sets gravity to 1 just before this call, so the dive uses gravity 2 with no drag. The
    /// incoming sound is delayed 0.4 s.
    /// </summary>
    public void CharacterEntrance() {
        Entrance = true;
        EntryFire.SetActive(true);
        le.drag = 0;
        le.gravityScale = 2;
        AudioIncoming.PlayDelayed(0.4f);
    }

    /// <summary>
    /// Adds healthPerkAmount times the saved health stat, so 0.5 times 4 gives 2. maxHealth doesn't
    /// limit it here. Clearing the flag makes each perk apply once.
    /// </summary>
    public void healthPerk () {
        gdhealth = gdhealth + (healthPerkAmount * PlayerPrefs.GetFloat("health1Stat0"));
        Perks.Health = false;
    }

    /// <summary>
    /// Paused while any boss holds the character. The change reaches flyForce1 only when
    /// FixedUpdate copies it.
    /// </summary>
    public void IncFlyForce () {
        if (!BossG.stopChar && !BossP.stopChar && !BossB.stopChar && !BossR.stopChar) normalFlyForce = normalFlyForce + Increment;
    }

    public void FlapNoise(){
        canFlapNoise = false;
        AudioFlap.Play();
    }

    /// <summary>
    /// Invoked 3 s after Start in modes 2 and 3 to begin timing.
    /// </summary>
    public void TimeCountDown() => StartCounting = true;
	public void Main () {}
}
