/*
 * Runs a bomb variant that ticks on each contact and explodes after a short countdown instead of
 * at once. Awake adds an AudioSource for the tick, and each collision or trigger plays it before
 * any other check. Damage or reward is applied immediately. The coroutine then waits BombCountDown
 * (0.2 s), spawns the explosion and zeroes BombPHealth, and Update destroys the bomb on the next
 * frame. A shot bomb, like one reached by another bomb's trigger, also becomes an enlarged hidden
 * trigger so its wider radius overlaps more colliders.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class BombP : MonoBehaviour
{
    public Transform explosionPrefab;

    public CircleCollider2D BombCollider;

    public SpriteRenderer BombSprite;

    public float BombPDamage;

    public float BombPHealth;

    public int BombPScore;

    public float BombPFill;

    public GameObject glow;

    public bool bulletHit;

    public AudioClip ClipTick;

    /// <summary>
    /// Created in Awake by AddAudio rather than assigned in the Inspector; both handlers call Play
    /// on it, so they rely on Awake having run.
    /// </summary>
    public AudioSource AudioTick;

    /// <summary>
    /// Seconds between a hit and the explosion, set to 0.2 in Awake.
    /// </summary>
    public float BombCountDown;

    public virtual void Awake()
    {
        // Loop off, play-on-awake on, full volume.
        this.AudioTick = this.AddAudio(this.ClipTick, false, true, 1f);
        this.BombPDamage = 1f;
        this.BombPHealth = 1f;
        this.BombPScore = 1;
        this.BombPFill = 0.2f;
        this.BombCountDown = 0.2f;
        this.BombCollider = (CircleCollider2D)GetComponent(typeof(CircleCollider2D));
        this.BombSprite = (SpriteRenderer)GetComponent(typeof(SpriteRenderer));
        this.bulletHit = false;
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (!(this.BombPHealth > 0f))
        {
            this.BombPHealth = 0f;
            this.BombDestroy();
        }
        if (Invincible.InvMode || Invincible.AfterBurn || Perks.ghost || this.bulletHit)
        {
            this.BombCollider.isTrigger = true;
            this.glow.SetActive(false);
        }
        if (!Invincible.InvMode && !Invincible.AfterBurn && !Perks.ghost && !this.bulletHit)
        {
            this.BombCollider.isTrigger = false;
            this.glow.SetActive(true);
        }
    }

    public virtual IEnumerator OnCollisionEnter2D(Collision2D coll)
    {
        ContactPoint2D contact2D = coll.contacts[0];
        Quaternion rot = Quaternion.FromToRotation(Vector3.up, contact2D.normal);
        Vector3 pos = contact2D.point;
        // Plays for every collision, including while InvMode is set and for objects not listed
        // below.
        this.AudioTick.Play();
        if (!Invincible.InvMode)
        {
            if (coll.gameObject.name == "GreenDragon")
            {
                // The character's damage lands at once. The explosion then appears at the contact
                // point and rotation captured before the wait, even if the bomb has moved since.
                GreenDragon.gdhealth -= this.BombPDamage;
                yield return new WaitForSeconds(this.BombCountDown);
                UnityEngine.Object.Instantiate(this.explosionPrefab, pos, rot);
                this.BombPHealth -= this.BombPHealth;
            }
            if (coll.gameObject.name == "BlueBob")
            {
                BlueBob.bbhealth -= this.BombPDamage;
                yield return new WaitForSeconds(this.BombCountDown);
                UnityEngine.Object.Instantiate(this.explosionPrefab, pos, rot);
                this.BombPHealth -= this.BombPHealth;
            }
            if (coll.gameObject.name == "RedDragon")
            {
                RedDragon.rdhealth -= this.BombPDamage;
                yield return new WaitForSeconds(this.BombCountDown);
                UnityEngine.Object.Instantiate(this.explosionPrefab, pos, rot);
                this.BombPHealth -= this.BombPHealth;
            }
            if (coll.gameObject.name == "Dino")
            {
                Dino.dnhealth -= this.BombPDamage;
                yield return new WaitForSeconds(this.BombCountDown);
                UnityEngine.Object.Instantiate(this.explosionPrefab, pos, rot);
                this.BombPHealth -= this.BombPHealth;
            }
            if (coll.gameObject.name == "YG")
            {
                YG.yghealth -= this.BombPDamage;
                yield return new WaitForSeconds(this.BombCountDown);
                UnityEngine.Object.Instantiate(this.explosionPrefab, pos, rot);
                this.BombPHealth -= this.BombPHealth;
            }
            if (coll.gameObject.name == "Cyan")
            {
                Cyan.cyhealth -= this.BombPDamage;
                yield return new WaitForSeconds(this.BombCountDown);
                UnityEngine.Object.Instantiate(this.explosionPrefab, pos, rot);
                this.BombPHealth -= this.BombPHealth;
            }
            if (coll.gameObject.name == "bullet(Clone)" || coll.gameObject.name == "bullet1(Clone)" || coll.gameObject.name == "bullet2(Clone)" || coll.gameObject.name == "bullet3(Clone)" || coll.gameObject.name == "bullet4(Clone)")
            {
                Invincible.Fill += this.BombPFill;
                // Set before the wait, so Update makes the bomb a glowless trigger during the
                // countdown.
                this.bulletHit = true;
                if ((!Perks.doubleUp) && (!Perks.tripleUp))
                    Points.PlayerScore += this.BombPScore;
                if (Perks.doubleUp)
                    Points.PlayerScore += (this.BombPScore * 2);
                if (Perks.tripleUp)
                    Points.PlayerScore += (this.BombPScore * 3);
                yield return new WaitForSeconds(this.BombCountDown);
                UnityEngine.Object.Instantiate(this.explosionPrefab, pos, rot);
                this.BombCollider.isTrigger = true;
                // Triples the radius, e.g. 0.5 to 1.5. From bullet to zeroed health takes 0.2 +
                // 0.1 = 0.3 s.
                this.BombCollider.radius = (this.BombCollider.radius * 3f);
                this.BombSprite.enabled = false;
                this.glow.SetActive(false);
                yield return new WaitForSeconds(0.1f);
                this.BombPHealth -= this.BombPHealth;
            }
        }
    }

    public virtual IEnumerator OnTriggerEnter2D(Collider2D other)
    {
        // Tick and score happen on every trigger entry, before the tag and name checks.
        this.AudioTick.Play();
        if ((!Perks.doubleUp) && (!Perks.tripleUp))
            Points.PlayerScore += this.BombPScore;
        if (Perks.doubleUp)
            Points.PlayerScore += (this.BombPScore * 2);
        if (Perks.tripleUp)
            Points.PlayerScore += (this.BombPScore * 3);
        if (other.gameObject.tag == "Character")
        {
            UnityEngine.Object.Instantiate(this.explosionPrefab, transform.position, transform.rotation);
            this.BombPHealth -= this.BombPHealth;
        }
        // The chain path waits the same countdown as a shot, then explodes, enlarges and hides
        // like one.
        if (other.gameObject.name == "BombB" || other.gameObject.name == "BombR" || other.gameObject.name == "BombY" || other.gameObject.name == "BombP")
        {
            this.bulletHit = true;
            yield return new WaitForSeconds(this.BombCountDown);
            UnityEngine.Object.Instantiate(this.explosionPrefab, transform.position, transform.rotation);
            this.BombCollider.isTrigger = true;
            this.BombCollider.radius = (this.BombCollider.radius * 3f);
            this.BombSprite.enabled = false;
            this.glow.SetActive(false);
            yield return new WaitForSeconds(0.1f);
            this.BombPHealth -= this.BombPHealth;
        }
    }

    public virtual void BombDestroy()
    {
        UnityEngine.Object.Destroy(this.glow);
        UnityEngine.Object.Destroy(gameObject);
    }

    /// <summary>
    /// Each call adds a new AudioSource to this GameObject and sets it from the arguments; the
    /// caller keeps the returned reference.
    /// </summary>
    public AudioSource AddAudio(AudioClip clip, bool loop, bool playAwake, float vol)
    {
        AudioSource audioSource = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
        audioSource.clip = clip;
        audioSource.loop = loop;
        audioSource.playOnAwake = playAwake;
        audioSource.volume = vol;
        return audioSource;
    }
}
