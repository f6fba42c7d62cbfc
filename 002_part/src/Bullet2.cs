/*
 * Handles a 2-damage player shot whose speed is the selected character's fly force plus 28. Every
 * 0.2 s it compares its x with the Player-tagged object and removes itself once more than 15 units
 * ahead or 10 behind. Bombs destroy it, while a boss bullet is destroyed along with it under an
 * explosion.
 */
using System;

using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Bullet2 : MonoBehaviour
{
    public bool destroy;
    public int bulletSpeed;
    public bool bossHit;
    public Text bossHitUI;
    public int character;
    public Transform BulletExplode;
    [NonSerialized]
    public static float BulletDamage;
    public virtual void Awake()
    {
        // GetInt returns 0 when the key is unset, and 0 matches none of the six speed branches in
        // Start.
        character = PlayerPrefs.GetInt("character");
        BulletDamage = 2;
    }
    public virtual void Start()
    {
        if (character == 1)
        {
            // Example: fly force 12.9 gives 40.9, truncated to 40 units per second along local +x.
            bulletSpeed = (int)(GreenDragon.flyForce1 + 28);
        }
        if (character == 2)
        {
            bulletSpeed = (int)(BlueBob.flyForce2 + 28);
        }
        if (character == 3)
        {
            bulletSpeed = (int)(RedDragon.flyForce3 + 28);
        }
        if (character == 4)
        {
            bulletSpeed = (int)(Dino.flyForce4 + 28);
        }
        if (character == 5)
        {
            bulletSpeed = (int)(YG.flyForce5 + 28);
        }
        if (character == 6)
        {
            bulletSpeed = (int)(Cyan.flyForce6 + 28);
        }
        // Starts at once (delay 0) and repeats every 0.2 s until the object is destroyed.
        InvokeRepeating("BulletCheck", 0f, 0.2f);
    }
    public virtual void FixedUpdate()
    {
    	transform.Translate(Vector2.right * bulletSpeed * Time.deltaTime);
    }
    public virtual void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.name == "BombG" || other.gameObject.name == "BombB" || other.gameObject.name == "BombR" || other.gameObject.name == "BombY" || other.gameObject.name == "BombP")
        {
            BulletDestroy();
        }
        if (other.gameObject.name == "BossGBullet(Clone)" || other.gameObject.name == "BossPBullet(Clone)" || other.gameObject.name == "BossBBullet(Clone)" || other.gameObject.name == "BossRBullet(Clone)")
        {
            UnityEngine.Object.Instantiate(BulletExplode, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
            BulletDestroy();
            UnityEngine.Object.Destroy(other.gameObject);
        }
    }
    public virtual void BulletDestroy()
    {
        UnityEngine.Object.Destroy(gameObject);
    }
    public virtual void BulletCheck()
    {
    	// The Player lookup runs twice per check. The first test uses a 15-unit margin ahead, the
    	// second a 10-unit margin behind.
    	if (transform.position.x - GameObject.FindGameObjectWithTag("Player").transform.position.x > 15)
    	{
    		BulletDestroy();
    	}
    	if (GameObject.FindGameObjectWithTag("Player").transform.position.x - transform.position.x > 10)
    	{
    		BulletDestroy();
    	}
    }
}
