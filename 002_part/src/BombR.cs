/*
 * Runs a bomb variant that spawns an explosion at the contact point on every collision. Character
 * hits take BombRDamage from that character's static health. Bullet hits add fill and score and
 * turn the bomb into a widened hidden trigger. The handlers only zero BombRHealth, and Update
 * destroys the object on the next frame. Update also keeps the collider a trigger while InvMode,
 * AfterBurn, ghost or bulletHit holds.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class BombR : MonoBehaviour
{
    public Transform explosionPrefab;

    public CircleCollider2D BombCollider;

    public SpriteRenderer BombSprite;

    public float BombRDamage;

    public float BombRHealth;

    public int BombRScore;

    public float BombRFill;

    public GameObject glow;

    public bool bulletHit;

    public virtual void Awake()
    {
        this.BombRDamage = 1f;
        this.BombRHealth = 1f;
        this.BombRScore = 1;
        this.BombRFill = 0.2f;
        this.BombCollider = (CircleCollider2D)GetComponent(typeof(CircleCollider2D));
        this.BombSprite = (SpriteRenderer)GetComponent(typeof(SpriteRenderer));
        this.bulletHit = false;
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (!(this.BombRHealth > 0f))
        {
            this.BombRHealth = 0f;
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
        // Spawned before the InvMode and name checks, so even a collision that does nothing else,
        // or one during invincibility, shows an explosion.
        UnityEngine.Object.Instantiate(this.explosionPrefab, pos, rot);
        if (!Invincible.InvMode)
        {
            if (coll.gameObject.name == "GreenDragon")
            {
                GreenDragon.gdhealth -= this.BombRDamage;
                // Zeroed health makes Update destroy the bomb next frame; no explosion is spawned
                // here because one was already made above.
                this.BombRHealth -= this.BombRHealth;
            }
            if (coll.gameObject.name == "BlueBob")
            {
                BlueBob.bbhealth -= this.BombRDamage;
                this.BombRHealth -= this.BombRHealth;
            }
            if (coll.gameObject.name == "RedDragon")
            {
                RedDragon.rdhealth -= this.BombRDamage;
                this.BombRHealth -= this.BombRHealth;
            }
            if (coll.gameObject.name == "Dino")
            {
                Dino.dnhealth -= this.BombRDamage;
                this.BombRHealth -= this.BombRHealth;
            }
            if (coll.gameObject.name == "YG")
            {
                YG.yghealth -= this.BombRDamage;
                this.BombRHealth -= this.BombRHealth;
            }
            if (coll.gameObject.name == "Cyan")
            {
                Cyan.cyhealth -= this.BombRDamage;
                this.BombRHealth -= this.BombRHealth;
            }
            if (coll.gameObject.name == "bullet(Clone)" || coll.gameObject.name == "bullet1(Clone)" || coll.gameObject.name == "bullet2(Clone)" || coll.gameObject.name == "bullet3(Clone)" || coll.gameObject.name == "bullet4(Clone)")
            {
                // Set first so that Update, running during the wait below, keeps the collider a
                // trigger and the glow hidden.
                this.bulletHit = true;
                Invincible.Fill += this.BombRFill;
                if ((!Perks.doubleUp) && (!Perks.tripleUp))
                    Points.PlayerScore += this.BombRScore;
                if (Perks.doubleUp)
                    Points.PlayerScore += (this.BombRScore * 2);
                if (Perks.tripleUp)
                    Points.PlayerScore += (this.BombRScore * 3);
                this.BombCollider.isTrigger = true;
                // Triples the radius, e.g. 0.5 to 1.5, for the 0.1 s before health is zeroed.
                this.BombCollider.radius = (this.BombCollider.radius * 3f);
                this.BombSprite.enabled = false;
                this.glow.SetActive(false);
                yield return new WaitForSeconds(0.1f);
                this.BombRHealth -= this.BombRHealth;
            }
        }
    }

    public virtual IEnumerator OnTriggerEnter2D(Collider2D other)
    {
        // Scores on every trigger entry, before any tag or name check.
        if ((!Perks.doubleUp) && (!Perks.tripleUp))
            Points.PlayerScore += this.BombRScore;
        if (Perks.doubleUp)
            Points.PlayerScore += (this.BombRScore * 2);
        if (Perks.tripleUp)
            Points.PlayerScore += (this.BombRScore * 3);
        if (other.gameObject.tag == "Character")
        {
            UnityEngine.Object.Instantiate(this.explosionPrefab, transform.position, transform.rotation);
            this.BombRHealth -= this.BombRHealth;
        }
        // Unlike the collision path, this reacts with no first pause: the explosion, enlargement
        // and hiding all happen in the same frame, and health is zeroed 0.1 s later.
        if (other.gameObject.name == "BombB" || other.gameObject.name == "BombR" || other.gameObject.name == "BombY" || other.gameObject.name == "BombP")
        {
            this.bulletHit = true;
            UnityEngine.Object.Instantiate(this.explosionPrefab, transform.position, transform.rotation);
            this.BombCollider.isTrigger = true;
            this.BombCollider.radius = (this.BombCollider.radius * 3f);
            this.BombSprite.enabled = false;
            this.glow.SetActive(false);
            yield return new WaitForSeconds(0.1f);
            this.BombRHealth -= this.BombRHealth;
        }
    }

    /// <summary>
    /// Removes the glow object and then this bomb.
    /// </summary>
    public virtual void BombDestroy()
    {
        UnityEngine.Object.Destroy(this.glow);
        UnityEngine.Object.Destroy(gameObject);
    }
}
