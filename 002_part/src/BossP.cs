/*
 * Runs a boss that follows the player's height, fights while the player is within a horizontal
 * window in front of it, and takes bullet hits for score. Start resets the boss and the static
 * death flags on BossPDie. Each FixedUpdate reads the player position, sets the shared bossMode
 * and stopChar flags, and starts the firing coroutine while the player is in range. Hits subtract
 * bullet damage and add perk-scaled points; at zero health the boss is destroyed and
 * BossPDie.BossDead is raised, with the static bossPos telling BossPDie where to place the
 * explosion.
 */
using UnityEngine;
using System.Collections;

public class BossP : MonoBehaviour {

	public GameObject bossP;
	/// <summary>
	/// Static, so every instance and other scripts share one value; it is true only while the
	/// player is inside the fight window.
	/// </summary>
	public static bool bossMode;
	public float bHealth;
	public bool bossHit;
    public float distance;
	public int character; 
	public bool bossFire;
	public GameObject bossBullet;
	public float bossFirerate;
	/// <summary>
	/// Time.time before which no new shot fires; it starts at 0, so the first in-range step can
	/// fire at once.
	/// </summary>
	float bossNextfire;
	public float bCurHealth;
	public float bCalcHealth;
	public static float bossPDamage; 
	public int bulletYSpawn;
	public int bossPPoints;
	public int bossPKillPoints;
	public Animator BossPAnim;
	/// <summary>
	/// Copied from the transform every FixedUpdate, so the last position survives after this object
	/// is destroyed.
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

	public float BossPFill; 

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
		bossFirerate = Random.Range (0.2f, 1.5f);
		character = PlayerPrefs.GetInt ("character");
		bossPDamage = 1;
		bossPPoints = 3;
		bossPKillPoints = 12;
		bossSpeed = 11;
		BossPFill = 0.2f;

		// These static flags persist across instances, so they are reset here; otherwise a
		// leftover true BossDead would rerun BossPDie's sequence, and a leftover false
		// canDieSequence would block it.
		BossPDie.BossDead = false;
		BossPDie.canDieSequence = true;

		stopShooting = false; 
	}

	void FixedUpdate () {

		BossCollider = GetComponent (typeof(PolygonCollider2D)) as PolygonCollider2D;

		// Player lookups run only while no character has reached game over; after that, distance2
		// and playerYPos keep their last values.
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

				// Positive when the boss is right of the player: a boss at x 18 and a player at x
				// 10 give 8, which is inside the fight window.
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


		// Fight window is 0 < distance2 < 10, and the next test leaves it when distance2 > 10 or <
		// 0. At exactly 0 or 10 neither branch runs, so the previous state holds.
		if (!(distance2 >= 10) && !(distance2 <= 0)) {
			
			stopChar = true;
			bossMode = true;
			bossFire = true;
			// Started on every in-range step; bossFires returns without shooting until
			// bossNextfire has passed, which caps the rate.
			StartCoroutine (bossFires ());

		}
		if ((distance2 > 10) || !(distance2 >= 0)) {
			
			stopChar = false;
			bossMode = false;
			bossFire = false;
		}
		
		// Moves only on y, closing the fraction deltaTime * 11 of the gap each step, so the boss
		// eases toward the player's height.
		transform.position = Vector2.Lerp (transform.position,
		                                  new Vector2 (transform.position.x, playerYPos),
		                                  Time.deltaTime * bossSpeed);

		// A trigger collider gets no OnCollisionEnter2D calls, so while invincible, bullets cause
		// no hits and contact damage is 0.
		if (Invincible.InvMode || Invincible.AfterBurn) {
			BossCollider.isTrigger = true;
			bossPDamage = 0; 

		}

		if ((!Invincible.InvMode) && (!Invincible.AfterBurn)) {
			BossCollider.isTrigger = false;
			bossPDamage = 1; 
		}

		// Any character's game over stops shooting.
		if (GreenDragon.GameOver1 || BlueBob.GameOver2 || RedDragon.GameOver3
			|| Dino.GameOver4 || YG.GameOver5 || Cyan.GameOver6)
			stopShooting = true; 
		
	}

	IEnumerator OnCollisionEnter2D(Collision2D other) {


		if ((other.gameObject.name == "bullet(Clone)") 
			|| (other.gameObject.name == "bullet1(Clone)")
			|| (other.gameObject.name == "bullet2(Clone)")
			|| (other.gameObject.name == "bullet3(Clone)")
			|| (other.gameObject.name == "bullet4(Clone)")){
			AudioBossHit.Play(); 
			Invincible.Fill += BossPFill;
			PointsAnim.SetTrigger ("+Points");
			BossPAnim.SetTrigger ("Hit");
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

			// Damage is already applied above, and these blocks scale only the score. With no
			// perk, a hit gives 3 and a kill 12 more; doubleUp gives 6 and 24; tripleUp gives 9
			// and 36.
			if (!Perks.doubleUp && !Perks.tripleUp) {
				bossHit = true;
				Destroy (other.gameObject);
				Points.PlayerScore += bossPPoints;
				hitPointsUI.text = bossPPoints.ToString ();
				if (!(bCurHealth > 0)) {
					stopChar = false;
					BossPDie.BossDead = true;
					Destroy (gameObject);
					Points.PlayerScore += bossPKillPoints; 
				}
			}
			if (Perks.doubleUp) { 
				bossHit = true;
				Destroy (other.gameObject);
				Points.PlayerScore += (bossPPoints * 2);
				hitPointsUI.text = (bossPPoints * 2).ToString ();
				if (!(bCurHealth > 0)) {
					stopChar = false;
					BossPDie.BossDead = true;
					Destroy (gameObject);
					Points.PlayerScore += (bossPKillPoints * 2);
				}
			}
			if (Perks.tripleUp) {
				bossHit = true;
				Destroy (other.gameObject);
				Points.PlayerScore += (bossPPoints * 3); 
				hitPointsUI.text = (bossPPoints * 3).ToString ();
				if (!(bCurHealth > 0)) {
					stopChar = false;
					BossPDie.BossDead = true;
					Destroy (gameObject);
					Points.PlayerScore += (bossPKillPoints * 3);  
				}
			}

			// Shows the hit eyes for 0.2 s; Unity runs this as a coroutine because the handler
			// returns IEnumerator.
			NormalEyes.SetActive (false);
			HitEyes.SetActive (true); 


			yield return new WaitForSeconds (0.2f);


			NormalEyes.SetActive (true);
			HitEyes.SetActive (false);

		}
	}

	IEnumerator bossFires() {


		// Shoots only when in range, once the random delay has passed, and before any game over
		// sets stopShooting; the next delay is 0.2 to 1.5 s.
		if (bossFire && (Time.time > bossNextfire) && !stopShooting) {
			bossNextfire = Time.time + Random.Range (0.2f, 1.5f);

			AudioBossShoot.Play (); 
			// Spawns 0.45 left of and 0.68 below the boss, turned 180 degrees about z.
			GameObject clone = Instantiate (bossBullet, new Vector3 (transform.position.x - 0.45f, 
			                                                         transform.position.y - 0.68f, 
			                                                         transform.position.z), 
			                                                         Quaternion.Euler (new Vector3 (0,0,180))) as GameObject;

			ShootMouth.SetActive (true);

			yield return new WaitForSeconds (0.2f);

			ShootMouth.SetActive (false);

		}
	}

	/// <summary>
	/// Each call adds a new AudioSource component to this object and returns it configured.
	/// </summary>
	public AudioSource AddAudio(AudioClip clip, bool loop, bool playAwake, float vol) 
	{ AudioSource newAudio = (AudioSource) gameObject.AddComponent(typeof(AudioSource)); 
		newAudio.clip = clip; 
		newAudio.loop = loop; 
		newAudio.playOnAwake = playAwake; 
		newAudio.volume = vol; return newAudio; 
	}
}
