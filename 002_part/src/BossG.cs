/*
 * Drives a boss enemy that follows the player's height, shoots at the player while in range, and
 * takes damage and gives score when player bullets hit it. Each physics step, FixedUpdate reads
 * the player's position and uses the horizontal gap to decide whether the boss is engaged. It then
 * writes static flags and the boss position for other scripts and starts the firing coroutine.
 * OnCollisionEnter2D subtracts bullet damage, adds score scaled by the active perk and swaps eye
 * and mouth sprites; at zero health it sets BossGDie.BossDead and destroys the boss. Start sets
 * the stats and re-arms the BossGDie flags.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class BossG : MonoBehaviour
{
    public GameObject bossG;
    /// <summary>
    /// Static, so it is shared by every BossG instance and readable by other scripts; it is true
    /// while the player is inside the engagement window computed in FixedUpdate.
    /// </summary>
    [NonSerialized]
    public static bool bossMode;
    public float bHealth;
    public bool bossHit;
    public float distance;
    public int character;
    public bool bossFire;
    public GameObject bossBullet;
    public float bossFirerate;
    /// <summary>
    /// Time.time before which no shot is fired; it starts at zero, so a shot can go out on the
    /// first engaged step.
    /// </summary>
    private float bossNextfire;
    public float bCurHealth;
    /// <summary>
    /// Current health as a fraction of bHealth; for example, 9 of 15 gives 0.6.
    /// </summary>
    public float bCalcHealth;
    /// <summary>
    /// Contact damage value shared statically; FixedUpdate sets it to 0.5, or to 0 while the player
    /// is invincible.
    /// </summary>
    [NonSerialized]
    public static float bossGDamage;
    public int bulletYSpawn;
    public int bossGPoints;
    public int bossGKillPoints;
    public Animator BossGAnim;
    /// <summary>
    /// Boss position written every physics step; BossGDie reads it to place the explosion once the
    /// boss object is gone.
    /// </summary>
    [NonSerialized]
    public static Vector3 bossPos;
    public Vector3 gdPos;
    public Vector3 bbPos;
    [NonSerialized]
    public static bool stopChar;
    public float playerYPos;
    public float bossSpeed;
    public TextMesh hitPointsUI;
    public Animator PointsAnim;
    public PolygonCollider2D BossCollider;
    public float distance2;
    public float playerXPos;
    public float BossGFill;
    public AudioClip ClipBossHit;
    public AudioClip ClipBossShoot;
    public AudioSource AudioBossHit;
    public AudioSource AudioBossShoot;
    public bool stopShooting;
    public Transform bossHitExplode;
    public GameObject NormalEyes;
    public GameObject HitEyes;
    /// <summary>
    /// The normal, hit and shoot mouths are separate objects, switched on and off so that one shows
    /// at a time.
    /// </summary>
    public GameObject NormalMouth;
    public GameObject HitMouth;
    public GameObject ShootMouth;

    // Use this for initialization
    public virtual void Awake()
    {
        // One AudioSource is added per clip at runtime, so the hit and shoot sounds can play
        // independently.
        AudioBossHit = AddAudio(ClipBossHit, false, false, 1f);
        AudioBossShoot = AddAudio(ClipBossShoot, false, false, 1f);
        NormalEyes.SetActive(true);
        NormalMouth.SetActive(true);
    }
    public virtual void Start()
    {
        bossMode = false;
        // Health and current health start equal; bullet hits lower bCurHealth until it reaches
        // zero or below.
        bHealth = 15f;
        bCurHealth = bHealth;

        //random no. between 0.2 - 2 firerate for seconds in btw shooting
        bossFirerate = UnityEngine.Random.Range(0.2f, 2f);
        // PlayerPrefs.GetInt returns 0 when the key is absent, and then none of the per-character
        // branches in FixedUpdate run.
        character = PlayerPrefs.GetInt("character");
        bossGDamage = 0.5f;
        bossGPoints = 2;
        bossGKillPoints = 10;

        //boss speed
        bossSpeed = 10;

        BossGFill = 0.1f;

        //reset the state that BossGDie reads to play the death sequence
        BossGDie.BossDead = false;
        BossGDie.canDieSequence = true;

        stopShooting = false;
    }

    public virtual void FixedUpdate()
    {

        // The collider is fetched each step because the invincibility branch below toggles its
        // isTrigger flag.
        BossCollider = (PolygonCollider2D)GetComponent(typeof(PolygonCollider2D));

        // Player position is refreshed only while no character has reached game over; after that,
        // the last values read stay in place.
        if (!GreenDragon.GameOver1 && !BlueBob.GameOver2 && !RedDragon.GameOver3 && !Dino.GameOver4 && !YG.GameOver5 && !Cyan.GameOver6)
        {
            playerYPos = GameObject.FindWithTag("Player").transform.position.y;

            playerXPos = GameObject.FindWithTag("Player").transform.position.x;

            // Each branch computes the same gap, distance2 = boss x minus player x; only character
            // 1 also fills distance.
            if (character == 1)
            {
                gdPos = GameObject.Find("GreenDragon").transform.position;
                distance = Vector2.Distance(bossPos, gdPos);
                distance2 = transform.position.x - playerXPos;
            }

            if (character == 2)
            {
                bbPos = GameObject.Find("BlueBob").transform.position;
                distance2 = transform.position.x - playerXPos;
            }

            if (character == 3)
            {
                bbPos = GameObject.Find("RedDragon").transform.position;
                distance2 = transform.position.x - playerXPos;
            }

            if (character == 4)
            {
                bbPos = GameObject.Find("Dino").transform.position;
                distance2 = transform.position.x - playerXPos;
            }

            if (character == 5)
            {
                bbPos = GameObject.Find("YG").transform.position;
                distance2 = transform.position.x - playerXPos;
            }

            if (character == 6)
            {
                bbPos = GameObject.Find("Cyan").transform.position;
                distance2 = transform.position.x - playerXPos;
            }
        }

        bossPos = transform.position;

        bCalcHealth = bCurHealth / bHealth;
        // Negative health is stored as zero.
        if (!(bCurHealth >= 0))
        {
            bCurHealth = 0;
        }

        // The boss is engaged when it is ahead of the player by less than 10 units. For example,
        // boss x 15 and player x 8 gives 7, so the boss holds the player, enters boss mode and
        // tries to fire.
        if (!(distance2 >= 10) && !(distance2 <= 0))
        {
            stopChar = true;
            bossMode = true;
            bossFire = true;
            // A coroutine starts on every engaged step; bossFires checks the shot timer itself, so
            // most of these starts fire nothing.
            StartCoroutine(bossFires());
        }

        // The boss disengages when the gap exceeds 10 or the player has passed the boss; at
        // exactly 10 or 0 neither block runs and the previous state is kept.
        if (distance2 > 10 || !(distance2 >= 0))
        {
            stopChar = false;
            bossMode = false;
            bossFire = false;
        }

        // Moves the boss part of the way toward the player's height each step. Inside FixedUpdate,
        // Time.deltaTime is the fixed step, so with 0.02 s and speed 10 the boss closes 20% of the
        // gap per step.
        transform.position = Vector2.Lerp(transform.position, new Vector2(transform.position.x, playerYPos), Time.deltaTime * bossSpeed);

        // While the player is invincible the collider becomes a trigger, so no collision callbacks
        // occur and contact damage drops to 0.
        if (Invincible.InvMode || Invincible.AfterBurn)
        {
            BossCollider.isTrigger = true;
            bossGDamage = 0;
        }

        if (!Invincible.InvMode && !Invincible.AfterBurn)
        {
            BossCollider.isTrigger = false;
            bossGDamage = 0.5f;
        }

        // Shooting stops for good on any character's game over.
        if (GreenDragon.GameOver1 || BlueBob.GameOver2 || RedDragon.GameOver3 || Dino.GameOver4 || YG.GameOver5 || Cyan.GameOver6)
            stopShooting = true;
    }

    /// <summary>
    /// Unity runs this as a coroutine because it returns IEnumerator, which lets the hit face show
    /// for 0.2 s; only the five player bullet names are handled.
    /// </summary>
    public virtual IEnumerator OnCollisionEnter2D(Collision2D other)
    {
        bool @in = true;

        //collides with nrmal player bullet
        if (other.gameObject.name == "bullet(Clone)" || other.gameObject.name == "bullet1(Clone)" || other.gameObject.name == "bullet2(Clone)" || other.gameObject.name == "bullet3(Clone)" || other.gameObject.name == "bullet4(Clone)")
        {
            AudioBossHit.Play();
            // Each hit adds 0.1 to the shared invincibility fill.
            Invincible.Fill = Invincible.Fill + BossGFill;
            PointsAnim.SetTrigger("+Points");
            BossGAnim.SetTrigger("Hit");
            Instantiate(bossHitExplode, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);

            // Damage depends on which bullet prefab hit; the object name is the prefab name with
            // Unity's (Clone) suffix.
            if (other.gameObject.name == "bullet(Clone)")
                bCurHealth = bCurHealth - Bullet.BulletDamage;
            if (other.gameObject.name == "bullet1(Clone)")
                bCurHealth = bCurHealth - Bullet1.BulletDamage;
            if (other.gameObject.name == "bullet2(Clone)")
                bCurHealth = bCurHealth - Bullet2.BulletDamage;
            if (other.gameObject.name == "bullet3(Clone)")
                bCurHealth = bCurHealth - Bullet3.BulletDamage;
            if (other.gameObject.name == "bullet4(Clone)")
                bCurHealth = bCurHealth - Bullet4.BulletDamage;

            // Score per hit is 2 without a perk, 4 with doubleUp and 6 with tripleUp; the kill
            // bonus of 10 scales the same way to 20 or 30.
            if (!Perks.doubleUp && !Perks.tripleUp)
            {
                
                
                bossHit = true;
                Destroy(other.gameObject);
                Points.PlayerScore = Points.PlayerScore + bossGPoints;
                hitPointsUI.text = bossGPoints.ToString();

                // At zero or below, the boss releases the player, signals BossGDie and is
                // destroyed; Destroy takes effect at the end of the frame, so the kill bonus line
                // still runs.
                if (!(bCurHealth > 0))
                {
                    stopChar = false;
                    BossGDie.BossDead = true;
                    Destroy(gameObject);
                    Points.PlayerScore = Points.PlayerScore + bossGKillPoints;
                }
            }

            if (Perks.doubleUp == @in)
            {
                
                bossHit = true;
                Destroy(other.gameObject);
                Points.PlayerScore = Points.PlayerScore + bossGPoints * 2;
                hitPointsUI.text = (bossGPoints * 2).ToString();

                if (!(bCurHealth > 0))
                {
                    stopChar = false;
                    BossGDie.BossDead = true;
                    Destroy(gameObject);
                    Points.PlayerScore = Points.PlayerScore + bossGKillPoints * 2;
                }
            }

            if (Perks.tripleUp == @in)
            {
                
                bossHit = true;
                Destroy(other.gameObject);
                Points.PlayerScore = Points.PlayerScore + bossGPoints * 3;
                hitPointsUI.text = (bossGPoints * 3).ToString();

                if (!(bCurHealth > 0))
                {
                    stopChar = false;
                    BossGDie.BossDead = true;
                    Destroy(gameObject);
                    Points.PlayerScore = Points.PlayerScore + bossGKillPoints * 3;
                }
            }

            // Shows the hit eyes and mouth for 0.2 s, then restores the normal face; if the boss
            // was destroyed above, the coroutine stops with it.
            NormalEyes.SetActive(false);
            NormalMouth.SetActive(false);
            HitEyes.SetActive(true);
            HitMouth.SetActive(true);
            yield return new WaitForSeconds(0.2f);
            NormalEyes.SetActive(true);
            NormalMouth.SetActive(true);
            HitEyes.SetActive(false);
            HitMouth.SetActive(false);
        }
    }

    public virtual IEnumerator bossFires()
    {
        // Fires at most one bullet per call, gated by bossFire, the shot timer and stopShooting.
        if (bossFire && Time.time > bossNextfire && !stopShooting)
        {
            // The next shot is allowed 0.2 to 2 s from now, with a new gap chosen for each shot.
            bossNextfire = Time.time + UnityEngine.Random.Range(0.2f, 2f);
            AudioBossShoot.Play();
            // The bullet spawns offset from the boss and rotated 180 degrees about z.
            GameObject clone = Instantiate(bossBullet, new Vector3(transform.position.x - 0.43f, transform.position.y - 0.82f, transform.position.z), Quaternion.Euler(new Vector3(0, 0, 180))) as GameObject;
            // The shoot mouth replaces both the normal and hit mouths for 0.2 s, so a shot during
            // a hit flash hides the hit mouth early.
            NormalMouth.SetActive(false);
            ShootMouth.SetActive(true);
            HitMouth.SetActive(false);
            yield return new WaitForSeconds(0.2f);
            NormalMouth.SetActive(true);
            ShootMouth.SetActive(false);		
        }
    }

    /// <summary>
    /// Adds an AudioSource to this object with the given clip, loop, play-on-awake and volume
    /// settings, and returns it.
    /// </summary>
    public virtual AudioSource AddAudio(AudioClip clip, bool loop, bool playAwake, float vol)
    {
        AudioSource newAudio = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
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
