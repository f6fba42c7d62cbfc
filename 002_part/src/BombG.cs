/*
 * Runs a bomb variant with a circle collider. It damages named characters on contact, and it gives
 * score and invincibility fill when bullets or other bombs hit it. As in the other bombs, the
 * handlers only zero BombGHealth, and Update destroys the object once health is no longer above
 * zero. It has no bulletHit flag, so its solid-or-trigger state comes only from the Invincible and
 * Perks flags, which Update re-applies each frame. Only the trigger handler is a coroutine; the
 * collision handler finishes within one call.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class BombG : MonoBehaviour
{
    public Transform explosionPrefab;

    public CircleCollider2D BombCollider;

    public SpriteRenderer BombSprite;

    public float BombGDamage;

    public float BombGHealth;

    public int BombGScore;

    public float BombGFill;

    public GameObject glow;

    public virtual void Awake()
    {
        this.BombGDamage = 1f;
        this.BombGHealth = 1f;
        this.BombGScore = 1;
        // Half the fill per hit that the other bombs here give: 0.1 against 0.2.
        this.BombGFill = 0.1f;
        this.BombCollider = (CircleCollider2D)GetComponent(typeof(CircleCollider2D));
        this.BombSprite = (SpriteRenderer)GetComponent(typeof(SpriteRenderer));
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (!(this.BombGHealth > 0f))
        {
            this.BombGHealth = 0f;
            this.BombDestroy();
        }
        // A single if/else: the bomb is a trigger with its glow hidden whenever InvMode, AfterBurn
        // or ghost is set, and solid with its glow shown otherwise.
        if (Invincible.InvMode || Invincible.AfterBurn || Perks.ghost)
        {
            this.BombCollider.isTrigger = true;
            this.glow.SetActive(false);
        }
        else
        {
            this.BombCollider.isTrigger = false;
            this.glow.SetActive(true);
        }
    }

    public virtual void OnCollisionEnter2D(Collision2D coll)
    {
        ContactPoint2D contact2D = coll.contacts[0];
        Quaternion quaternion = Quaternion.FromToRotation(Vector3.up, contact2D.normal);
        Vector3 point = contact2D.point;
        if (!Invincible.InvMode)
        {
            // The order of explosion and damage differs between these branches, but each one takes
            // BombGDamage from that character's static health and zeroes this bomb's health.
            if (coll.gameObject.name == "GreenDragon")
            {
                UnityEngine.Object.Instantiate(this.explosionPrefab, point, quaternion);
                GreenDragon.gdhealth -= this.BombGDamage;
                this.BombGHealth -= this.BombGHealth;
            }
            if (coll.gameObject.name == "BlueBob")
            {
                UnityEngine.Object.Instantiate(this.explosionPrefab, point, quaternion);
                BlueBob.bbhealth -= this.BombGDamage;
                this.BombGHealth -= this.BombGHealth;
            }
            if (coll.gameObject.name == "RedDragon")
            {
                RedDragon.rdhealth -= this.BombGDamage;
                this.BombGHealth -= this.BombGHealth;
                UnityEngine.Object.Instantiate(this.explosionPrefab, point, quaternion);
            }
            if (coll.gameObject.name == "Dino")
            {
                Dino.dnhealth -= this.BombGDamage;
                this.BombGHealth -= this.BombGHealth;
                UnityEngine.Object.Instantiate(this.explosionPrefab, point, quaternion);
            }
            if (coll.gameObject.name == "YG")
            {
                YG.yghealth -= this.BombGDamage;
                this.BombGHealth -= this.BombGHealth;
                UnityEngine.Object.Instantiate(this.explosionPrefab, point, quaternion);
            }
            if (coll.gameObject.name == "Cyan")
            {
                Cyan.cyhealth -= this.BombGDamage;
                this.BombGHealth -= this.BombGHealth;
                UnityEngine.Object.Instantiate(this.explosionPrefab, point, quaternion);
            }
            // The outer check also accepts the bomb names, so a colliding bomb gives fill and
            // score here. The inner check then limits the explosion and destruction to bullets, so
            // this bomb survives a bomb collision.
            if (coll.gameObject.name == "bullet(Clone)" || coll.gameObject.name == "bullet1(Clone)" || coll.gameObject.name == "bullet2(Clone)" || coll.gameObject.name == "bullet3(Clone)" || coll.gameObject.name == "bullet4(Clone)" || coll.gameObject.name == "BombB" || coll.gameObject.name == "BombR" || coll.gameObject.name == "BombY" || coll.gameObject.name == "BombP")
            {
                Invincible.Fill += this.BombGFill;
                // The multipliers stack: with score 1, doubleUp and tripleUp both set add 2 + 3 =
                // 5.
                if ((!Perks.doubleUp) && (!Perks.tripleUp))
                    Points.PlayerScore += this.BombGScore;
                if (Perks.doubleUp)
                    Points.PlayerScore += (this.BombGScore * 2);
                if (Perks.tripleUp)
                    Points.PlayerScore += (this.BombGScore * 3);
                if (coll.gameObject.name == "bullet(Clone)" || coll.gameObject.name == "bullet1(Clone)" || coll.gameObject.name == "bullet2(Clone)" || coll.gameObject.name == "bullet3(Clone)" || coll.gameObject.name == "bullet4(Clone)")
                {
                    UnityEngine.Object.Instantiate(this.explosionPrefab, point, quaternion);
                    this.BombGHealth -= this.BombGHealth;
                }
            }
        }
    }

    public virtual IEnumerator OnTriggerEnter2D(Collider2D other)
    {
        // Scores on every trigger entry, whatever entered.
        if ((!Perks.doubleUp) && (!Perks.tripleUp))
            Points.PlayerScore += this.BombGScore;
        if (Perks.doubleUp)
            Points.PlayerScore += (this.BombGScore * 2);
        if (Perks.tripleUp)
            Points.PlayerScore += (this.BombGScore * 3);
        if (other.gameObject.tag == "Character")
        {
            UnityEngine.Object.Instantiate(this.explosionPrefab, transform.position, transform.rotation);
            this.BombGHealth -= this.BombGHealth;
        }
        // A bomb's trigger reaching this one sets off a delayed blast: 0.1 s later it explodes at
        // its own position and its health is cleared, without enlarging its collider.
        if (other.gameObject.name == "BombB" || other.gameObject.name == "BombR" || other.gameObject.name == "BombY" || other.gameObject.name == "BombP")
        {
            yield return new WaitForSeconds(0.1f);
            UnityEngine.Object.Instantiate(this.explosionPrefab, transform.position, transform.rotation);
            this.BombGHealth -= this.BombGHealth;
        }
    }

    /// <summary>
    /// Destroys the glow object together with the bomb.
    /// </summary>
    public virtual void BombDestroy()
    {
        UnityEngine.Object.Destroy(this.glow);
        UnityEngine.Object.Destroy(gameObject);
    }
}
