/*
 * Controls one bomb obstacle. It damages named characters it bumps into, gives points and
 * invincibility fill when shot, and removes itself once its health reaches zero. The handlers
 * never destroy the object directly; they only zero BombBHealth, and the next Update sees that and
 * calls BombDestroy. Update also switches the box collider between solid and trigger every frame,
 * using the static flags in Invincible and Perks plus the local bulletHit. Both handlers return
 * IEnumerator, so Unity runs them as coroutines and the shot path can wait before clearing health.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class BombB : MonoBehaviour
{
    public Transform explosionPrefab;

    public BoxCollider2D BombCollider;

    public SpriteRenderer BombSprite;

    public float BombBDamage;

    public float BombBHealth;

    public int BombBScore;

    public float BombBFill;

    public GameObject glow;

    /// <summary>
    /// Set by a bullet hit or by another bomb's trigger; from then on Update keeps the collider a
    /// trigger and the glow hidden while the bomb finishes exploding.
    /// </summary>
    public bool bulletHit;

    public virtual void Awake()
    {
        this.BombBDamage = 1f;
        this.BombBHealth = 1f;
        this.BombBScore = 1;
        this.BombBFill = 0.2f;
        this.BombCollider = (BoxCollider2D)GetComponent(typeof(BoxCollider2D));
        this.BombSprite = (SpriteRenderer)GetComponent(typeof(SpriteRenderer));
        this.bulletHit = false;
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        // Written as not-greater-than-zero, so zero, negative and NaN health all lead to
        // destruction.
        if (!(this.BombBHealth > 0f))
        {
            this.BombBHealth = 0f;
            this.BombDestroy();
        }
        // The two conditions are exact opposites, so each frame exactly one runs: any of the four
        // flags gives a glowless trigger, none gives a solid bomb with its glow shown.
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
        // While InvMode is set, no branch runs, so no damage, fill or score is given.
        if (!Invincible.InvMode)
        {
            if (coll.gameObject.name == "GreenDragon")
            {
                GreenDragon.gdhealth -= this.BombBDamage;
                // Subtracting the health from itself sets it to zero, e.g. 1 - 1 = 0, and Update
                // destroys the bomb on the next frame.
                this.BombBHealth -= this.BombBHealth;
                UnityEngine.Object.Instantiate(this.explosionPrefab, pos, rot);
            }
            if (coll.gameObject.name == "BlueBob")
            {
                BlueBob.bbhealth -= this.BombBDamage;
                this.BombBHealth -= this.BombBHealth;
                UnityEngine.Object.Instantiate(this.explosionPrefab, pos, rot);
            }
            if (coll.gameObject.name == "RedDragon")
            {
                RedDragon.rdhealth -= this.BombBDamage;
                this.BombBHealth -= this.BombBHealth;
                UnityEngine.Object.Instantiate(this.explosionPrefab, pos, rot);
            }
            if (coll.gameObject.name == "Dino")
            {
                Dino.dnhealth -= this.BombBDamage;
                this.BombBHealth -= this.BombBHealth;
                UnityEngine.Object.Instantiate(this.explosionPrefab, pos, rot);
            }
            if (coll.gameObject.name == "YG")
            {
                YG.yghealth -= this.BombBDamage;
                this.BombBHealth -= this.BombBHealth;
                UnityEngine.Object.Instantiate(this.explosionPrefab, pos, rot);
            }
            if (coll.gameObject.name == "Cyan")
            {
                Cyan.cyhealth -= this.BombBDamage;
                this.BombBHealth -= this.BombBHealth;
                UnityEngine.Object.Instantiate(this.explosionPrefab, pos, rot);
            }
            if (coll.gameObject.name == "bullet(Clone)" || coll.gameObject.name == "bullet1(Clone)" || coll.gameObject.name == "bullet2(Clone)" || coll.gameObject.name == "bullet3(Clone)" || coll.gameObject.name == "bullet4(Clone)")
            {
                this.bulletHit = true;
                Invincible.Fill += this.BombBFill;
                // These are separate ifs, not else-if: with BombBScore 1, doubleUp alone adds 2,
                // tripleUp alone adds 3, and both together add 5.
                if ((!Perks.doubleUp) && (!Perks.tripleUp))
                    Points.PlayerScore += this.BombBScore;
                if (Perks.doubleUp)
                    Points.PlayerScore += (this.BombBScore * 2);
                if (Perks.tripleUp)
                    Points.PlayerScore += (this.BombBScore * 3);
                UnityEngine.Object.Instantiate(this.explosionPrefab, pos, rot);
                this.BombCollider.isTrigger = true;
                // Widens the box 5.5 times along x, e.g. 0.4 to 2.2, while it is a trigger, so it
                // overlaps more nearby colliders during the 0.1 s before removal.
                Vector2 size = this.BombCollider.size;
                size.x = size.x * 5.5f;
                this.BombCollider.size = size;
                this.BombSprite.enabled = false;
                this.glow.SetActive(false);
                // Keeps the enlarged, hidden trigger alive for 0.1 s; only then is health zeroed
                // for Update to act on.
                yield return new WaitForSeconds(0.1f);
                this.BombBHealth -= this.BombBHealth;
            }
        }
    }

    public virtual IEnumerator OnTriggerEnter2D(Collider2D other)
    {
        // Points are added on every trigger entry, before the tag or name is checked.
        if ((!Perks.doubleUp) && (!Perks.tripleUp))
            Points.PlayerScore += this.BombBScore;
        if (Perks.doubleUp)
            Points.PlayerScore += (this.BombBScore * 2);
        if (Perks.tripleUp)
            Points.PlayerScore += (this.BombBScore * 3);
        if (other.gameObject.tag == "Character")
        {
            UnityEngine.Object.Instantiate(this.explosionPrefab, transform.position, transform.rotation);
            this.BombBHealth -= this.BombBHealth;
        }
        // Another bomb's trigger reached this one: it waits 0.1 s, explodes at its own position,
        // enlarges its own trigger, and is cleared after a further 0.1 s.
        if (other.gameObject.name == "BombB" || other.gameObject.name == "BombR" || other.gameObject.name == "BombY" || other.gameObject.name == "BombP")
        {
            this.bulletHit = true;
            yield return new WaitForSeconds(0.1f);
            UnityEngine.Object.Instantiate(this.explosionPrefab, transform.position, transform.rotation);
            this.BombCollider.isTrigger = true;
            Vector2 size = this.BombCollider.size;
            size.x = size.x * 5.5f;
            this.BombCollider.size = size;
            this.BombSprite.enabled = false;
            this.glow.SetActive(false);
            yield return new WaitForSeconds(0.1f);
            this.BombBHealth -= this.BombBHealth;
        }
    }

    /// <summary>
    /// Removes the glow object as well as this GameObject.
    /// </summary>
    public virtual void BombDestroy()
    {
        UnityEngine.Object.Destroy(this.glow);
        UnityEngine.Object.Destroy(gameObject);
    }
}
