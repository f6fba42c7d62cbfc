/*
 * Runs a faster boss that follows the player's height and fights inside a horizontal window, with
 * the same flow as BossP but its own statics and numbers. Start resets health and BossRDie's
 * static flags. FixedUpdate tracks the player, sets the shared bossMode and stopChar flags, and
 * starts the firing coroutine while the player is in range. Collisions apply bullet damage and
 * perk-scaled points; at zero health the boss is destroyed, BossRDie.BossDead is raised, and the
 * static bossPos keeps its last position for the explosion.
 */
using UnityEngine;
using System.Collections;

public class BossR : MonoBehaviour {
	
	public GameObject bossR;
	/// <summary>
	/// Static and shared; it is true only while the player stands inside the fight window.
	/// </summary>
	public static bool bossMode;
	public float bHealth;
	public bool bossHit;
    public float distance;
	public int character; 
	public bool bossFire;
	public GameObject bossRullet;
	public float bossFirerate;
	/// <summary>
	/// Earliest Time.time for the next shot; the initial 0 lets the first in-range step fire
	/// immediately.
	/// </summary>
	float bossNextfire;
	public float bCurHealth;
	public float bCalcHealth;
	public static float bossRDamage; 
	public int bulletYSpawn;
	public int bossRPoints;
	public int bossRKillPoints;
	public Animator BossRAnim;
	/// <summary>
	/// Refreshed every FixedUpdate, so BossRDie can use it after this object is gone.
	/// </summary>
	public static Vector3 bossPos;
	public Vector3 gdPos;
	public Vector3 bbPos;
	public static bool stopChar; 
	
	public float playerYPos;
	public float bossSpeed; 
	
	public TextMesh hitPointsUI;
	public Animator PointsAnim;
	
	public PolygonCollider2D BossCollider;
	public float distance2;
	public float playerXPos;
	
	public float BossRFill; 

	public AudioClip ClipBossHit;
	public AudioClip ClipBossShoot;
	
	public AudioSource AudioBossHit;
	public AudioSource AudioBossShoot;

	public bool stopShooting; 

	public Transform  bossHitExplode;

	public GameObject NormalEyes;
	public GameObject HitEyes;

	public GameObject ShootMouth; 
	

	void Awake () {
		AudioBossHit = AddAudio (ClipBossHit, false, false, 1f);
		AudioBossShoot = AddAudio (ClipBossShoot, false, false, 1f);
		NormalEyes.SetActive (true);
	}
	
	void Start () {
		bossMode = false;
		bHealth = 20;
		bCurHealth = bHealth;
		bossFirerate = Random.Range (0.2f, 0.6f);
		character = PlayerPrefs.GetInt ("character");
		bossRDamage = 2;
		bossRPoints = 3;
		bossRKillPoints = 12;
		bossSpeed = 14;
		BossRFill = 0.2f; 

		// The statics outlive any instance, so they are reset at start; otherwise a stale BossDead
		// or canDieSequence would misfire or block the death sequence.
		BossRDie.BossDead = false;
		BossRDie.canDieSequence = true;

		stopShooting = false; 
	}
	
	void FixedUpdate () {

		BossCollider = GetComponent (typeof(PolygonCollider2D)) as PolygonCollider2D;
		
		// Once any character hits game over, player lookups stop and distance2 and playerYPos keep
		// their last values.
		if (!GreenDragon.GameOver1
		    && !BlueBob.GameOver2
		    && !RedDragon.GameOver3
		    && !Dino.GameOver4
		    && !YG.GameOver5
		    && !Cyan.GameOver6) {
			
			playerYPos = GameObject.FindWithTag ("Player").transform.position.y;
			playerXPos = GameObject.FindWithTag ("Player").transform.position.x;
			
			
			if (character == 1) {
				
				gdPos = GameObject.Find ("GreenDragon").transform.position;
				distance = Vector2.Distance (bossPos, gdPos);
				
				// Boss x minus player x: a boss at 15 and a player at 9 give 6, which is inside
				// the window.
				distance2 = transform.position.x - playerXPos;

			}
			if (character == 2) {
				
				bbPos = GameObject.Find ("BlueBob").transform.position;
				distance2 = transform.position.x - playerXPos;

			}
			if (character == 3) {
				
				bbPos = GameObject.Find ("RedDragon").transform.position;
				distance2 = transform.position.x - playerXPos;

			}
			if (character == 4) {
				
				bbPos = GameObject.Find ("Dino").transform.position;
				distance2 = transform.position.x - playerXPos;

			}
			if (character == 5) {
				
				bbPos = GameObject.Find ("YG").transform.position;
				distance2 = transform.position.x - playerXPos;

			}
			if (character == 6) {
				
				bbPos = GameObject.Find ("Cyan").transform.position;
				distance2 = transform.position.x - playerXPos;

			}
		}
		
		bossPos = transform.position;

		bCalcHealth = bCurHealth / bHealth;
		
		if (!(bCurHealth >= 0))
			bCurHealth = 0;
		
		
		// Enters fight mode for 0 < distance2 < 10 and leaves it for > 10 or < 0. Exactly 0 or 10
		// matches neither test and keeps the current state.
		if (!(distance2 >= 10) && !(distance2 <= 0)) {
			
			stopChar = true;
			bossMode = true;
			bossFire = true;
			// Restarted each in-range step; the bossNextfire check inside bossFires limits the
			// actual shots.
			StartCoroutine (bossFires ());
			
		}
		if ((distance2 > 10) || !(distance2 >= 0)) {
			
			stopChar = false;
			bossMode = false;
			bossFire = false;
		}
		
		// Eases only the y toward the player, taking deltaTime * 14 of the gap per step, which is
		// faster than BossP's 11.
		transform.position = Vector2.Lerp (transform.position,
		                                  new Vector2 (transform.position.x, playerYPos),
		                                  Time.deltaTime * bossSpeed);
		
		// While invincible, the trigger collider produces no collision callbacks, so bullets can't
		// hit, and contact damage drops from 2 to 0.
		if (Invincible.InvMode || Invincible.AfterBurn) {
			BossCollider.isTrigger = true;
			bossRDamage = 0; 
			
		}
		
		if ((!Invincible.InvMode) && (!Invincible.AfterBurn)) {
			BossCollider.isTrigger = false;
			bossRDamage = 2; 
		}

		if (GreenDragon.GameOver1 || BlueBob.GameOver2 || RedDragon.GameOver3
			|| Dino.GameOver4 || YG.GameOver5 || Cyan.GameOver6)
			stopShooting = true; 
		
	}
	
	IEnumerator OnCollisionEnter2D(Collision2D other) {
		
		
		if ((other.gameObject.name == "bullet(Clone)") 
		    || (other.gameObject.name == "bullet1(Clone)")
		    || (other.gameObject.name == "bullet2(Clone)")
		    || (other.gameObject.name == "bullet3(Clone)")
		    || (other.gameObject.name == "bullet4(Clone)")) {
			AudioBossHit.Play(); 
			Invincible.Fill += BossRFill;
			PointsAnim.SetTrigger ("+Points");
			BossRAnim.SetTrigger ("Hit");
			Instantiate (bossHitExplode, 
			             new Vector3 (transform.position.x, transform.position.y, transform.position.z), 
			             transform.rotation);

			if (other.gameObject.name == "bullet(Clone)")
				bCurHealth -= Bullet.BulletDamage;
			if (other.gameObject.name == "bullet1(Clone)")
				bCurHealth -= Bullet1.BulletDamage;
			if (other.gameObject.name == "bullet2(Clone)")
				bCurHealth -= Bullet2.BulletDamage;
			if (other.gameObject.name == "bullet3(Clone)")
				bCurHealth -= Bullet3.BulletDamage;
			if (other.gameObject.name == "bullet4(Clone)")
				bCurHealth -= Bullet4.BulletDamage;
			
			// Health was already reduced above, and only the score scales here. No perk gives 3
			// per hit plus 12 on a kill; doubleUp gives 6 and 24; tripleUp gives 9 and 36.
			if (!Perks.doubleUp && !Perks.tripleUp) {
				bossHit = true;
				Destroy (other.gameObject);
				Points.PlayerScore += bossRPoints;
				hitPointsUI.text = bossRPoints.ToString ();
				if (!(bCurHealth > 0)) {
					stopChar = false;
					BossRDie.BossDead = true;
					Destroy (gameObject);
					Points.PlayerScore += bossRKillPoints; 
				}
			}
			if (Perks.doubleUp) { 
				bossHit = true;
				Destroy (other.gameObject);
				Points.PlayerScore += (bossRPoints * 2);
				hitPointsUI.text = (bossRPoints * 2).ToString ();
				if (!(bCurHealth > 0)) {
					stopChar = false;
					BossRDie.BossDead = true;
					Destroy (gameObject);
					Points.PlayerScore += (bossRKillPoints * 2);
				}
			}
			if (Perks.tripleUp) {
				bossHit = true;
				Destroy (other.gameObject);
				Points.PlayerScore += (bossRPoints * 3); 
				hitPointsUI.text = (bossRPoints * 3).ToString ();
				if (!(bCurHealth > 0)) {
					stopChar = false;
					BossRDie.BossDead = true;
					Destroy (gameObject);
					Points.PlayerScore += (bossRKillPoints * 3);  
				}
			}
			// Hit eyes show for 0.2 s via the coroutine Unity starts from this IEnumerator
			// handler.
			NormalEyes.SetActive (false);
			HitEyes.SetActive (true); 
			
			
			yield return new WaitForSeconds (0.2f);
			
			
			NormalEyes.SetActive (true);
			HitEyes.SetActive (false);

		}
	}
	
	IEnumerator bossFires() {
		
		
		// Requires range, an expired delay, and no game over; the next delay is 0.2 to 0.6 s, so
		// this boss shoots more often.
		if (bossFire && (Time.time > bossNextfire) && !stopShooting) {
			bossNextfire = Time.time + Random.Range (0.2f, 0.6f);

			AudioBossShoot.Play (); 
			// The bullet appears 0.2 below the boss centre, rotated 180 degrees about z.
			GameObject clone = Instantiate (bossRullet, new Vector3 (transform.position.x, 
			                                                         transform.position.y - 0.2f, 
			                                                         transform.position.z), 
			                                 Quaternion.Euler (new Vector3 (0,0,180))) as GameObject;

			ShootMouth.SetActive (true);
			
			yield return new WaitForSeconds (0.2f);
			
			ShootMouth.SetActive (false);
			
		}
	}
	
	/// <summary>
	/// Adds and configures a new AudioSource on this object for each clip.
	/// </summary>
	public AudioSource AddAudio(AudioClip clip, bool loop, bool playAwake, float vol) 
	{ AudioSource newAudio = (AudioSource) gameObject.AddComponent(typeof(AudioSource)); 
		newAudio.clip = clip; 
		newAudio.loop = loop; 
		newAudio.playOnAwake = playAwake; 
		newAudio.volume = vol; return newAudio; 
	}
}
