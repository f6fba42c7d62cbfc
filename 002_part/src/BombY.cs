/*
 * A bomb hurts the named characters it collides with, pays score and meter fill when shot, and
 * destroys itself once its health reaches zero. Update polls static flags from Invincible and
 * Perks each frame to make the collider solid or a trigger and to toggle the glow. The collision
 * handlers are coroutines that only zero BombYHealth; the next Update then calls BombDestroy. When
 * a bullet or another bomb sets it off, the collider is stretched and the sprite hidden for 0.1 s
 * before health is zeroed, so the larger trigger can reach other bombs named in OnTriggerEnter2D.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class BombY : MonoBehaviour
{
	//This is the prefab called explosion that will get its position set at the bullet collision point.

	public Transform explosionPrefab;
	public BoxCollider2D BombCollider;
	public SpriteRenderer BombSprite;
	public float BombYDamage;
	public float BombYHealth;
	public int BombYScore;
	public float BombYFill;
	public GameObject glow;
	public bool bulletHit;

	public virtual void Awake ()
	{
		BombYDamage = 1;
		BombYHealth = 1;
		BombYScore = 1;
		BombYFill = 0.2f;

		BombCollider = GetComponent<BoxCollider2D> ();
		BombSprite = GetComponent<SpriteRenderer> ();

		bulletHit = false;
	}


	public virtual void Start ()
	{

	}


	public virtual void Update ()
	{
		if (BombYHealth <= 0) {
			BombYHealth = 0;
			BombDestroy ();
		}
		// These two conditions are exact opposites, so exactly one branch runs each frame, and
		// bulletHit keeps a struck bomb passable until it is removed.
		if (Invincible.InvMode || Invincible.AfterBurn || Perks.ghost || bulletHit) {
			BombCollider.isTrigger = true;
			glow.SetActive (false);
		}
		if (Invincible.InvMode == false && Invincible.AfterBurn == false && Perks.ghost == false && bulletHit == false) {
			BombCollider.isTrigger = false;
			glow.SetActive (true);
		}
	}

	public virtual IEnumerator OnCollisionEnter2D (Collision2D coll)
	{
		// Only the first contact point is used: the explosion spawns there, rotated so its up axis
		// follows the surface normal.
		ContactPoint2D contact2D = coll.contacts [0];
		Quaternion rot = Quaternion.FromToRotation (Vector3.up, contact2D.normal);
		Vector3 pos = contact2D.point;

		if (Invincible.InvMode == false) {

			if (coll.gameObject.name == "GreenDragon") {
				GreenDragon.gdhealth -= BombYDamage;
				// Subtracting the health from itself sets it to 0 whatever its value, and the next
				// Update destroys the bomb.
				BombYHealth -= BombYHealth;
				Instantiate (explosionPrefab, pos, rot);

			}

			if (coll.gameObject.name == "BlueBob") {
				BlueBob.bbhealth -= BombYDamage;
				BombYHealth -= BombYHealth;
				Instantiate (explosionPrefab, pos, rot);
			}

			if (coll.gameObject.name == "RedDragon") {
				RedDragon.rdhealth -= BombYDamage;
				BombYHealth -= BombYHealth;
				Instantiate (explosionPrefab, pos, rot);
			}

			if (coll.gameObject.name == "Dino") {
				Dino.dnhealth -= BombYDamage;
				BombYHealth -= BombYHealth;
				Instantiate (explosionPrefab, pos, rot);
			}

			if (coll.gameObject.name == "YG") {
				YG.yghealth -= BombYDamage;
				BombYHealth -= BombYHealth;
				Instantiate (explosionPrefab, pos, rot);
			}

			if (coll.gameObject.name == "Cyan") {
				Cyan.cyhealth -= BombYDamage;
				BombYHealth -= BombYHealth;
				Instantiate (explosionPrefab, pos, rot);
			}

			if (coll.gameObject.name == "bullet(Clone)" || coll.gameObject.name == "bullet1(Clone)" || coll.gameObject.name == "bullet2(Clone)" || coll.gameObject.name == "bullet3(Clone)" || coll.gameObject.name == "bullet4(Clone)") {

				bulletHit = true;
				Invincible.Fill += BombYFill;
				
				// If doubleUp and tripleUp are both set, both branches add: with BombYScore 1 the
				// player gains 2 + 3 = 5.
				if (Perks.doubleUp == false && Perks.tripleUp == false)
					
					Points.PlayerScore += BombYScore;
				
				if (Perks.doubleUp)
					
					Points.PlayerScore += BombYScore * 2;
				
				if (Perks.tripleUp)
					
					Points.PlayerScore += BombYScore * 3;

				Instantiate (explosionPrefab, pos, rot);
				BombCollider.isTrigger = true;
				// Despite the name, newX is the new collider height: a height of 1 becomes 5.5.
				var newX = BombCollider.size.y * 5.5f ;
				
				Vector2 temp = BombCollider.size;
				temp.y = newX;
				BombCollider.size = temp;
				BombSprite.enabled = false;
				glow.SetActive (false);
				yield return new WaitForSeconds (0.1f);
				BombYHealth -= BombYHealth;

			}
		}
	}

	public virtual IEnumerator OnTriggerEnter2D (Collider2D other)
	{

		// Score is added for any trigger contact before the other object is checked, including a
		// Character hit.
		if (Perks.doubleUp == false && Perks.tripleUp == false)

			Points.PlayerScore += BombYScore;
		
		if (Perks.doubleUp)
			
			Points.PlayerScore += BombYScore * 2;
		
		if (Perks.tripleUp)
			
			Points.PlayerScore += BombYScore * 3;
		

		if (other.gameObject.tag == "Character") {
			
			Instantiate (explosionPrefab, transform.position, transform.rotation);
			BombYHealth -= BombYHealth;
		}
		if (other.gameObject.name == "BombB" || other.gameObject.name == "BombR" || other.gameObject.name == "BombY" || other.gameObject.name == "BombP") {
			
			bulletHit = true;
			// The first wait delays this bomb's explosion by 0.1 s, so a chain of bombs goes off
			// one after another.
			yield return new WaitForSeconds (0.1f);
			Instantiate (explosionPrefab, transform.position, transform.rotation);
			var newX = BombCollider.size.y * 5.5f ;
			Vector2 temp = BombCollider.size;
			temp.y = newX;
			BombCollider.size = temp;
			BombSprite.enabled = false;
			glow.SetActive (false);

			yield return new WaitForSeconds (0.1f);
			BombYHealth -= BombYHealth;

		}

	}

	public virtual void BombDestroy ()
	{
		Destroy (glow);
		Destroy (gameObject);
	}




}
