/*
 * Moves a boss projectile each physics step and makes its collider a trigger whenever an
 * invincibility, afterburn or ghost flag is set, so it passes through; otherwise it collides and
 * removes itself.
 */
using System;

using UnityEngine;

[Serializable]
public class BossBullet : MonoBehaviour
{
    public int bossBulletSpeed;
    public PolygonCollider2D bulletCollider;
    public virtual void Awake()
    {
        // Integer Range excludes its max, which gives -25 to -16.
        bossBulletSpeed = UnityEngine.Random.Range(-25, -15);
        bulletCollider = (PolygonCollider2D)GetComponent(typeof(PolygonCollider2D));
    }
    public virtual void Start()
    {
    }
    public virtual void FixedUpdate()
    {
    	transform.Translate(Vector2.left * bossBulletSpeed * Time.deltaTime);
    	if (Invincible.InvMode || Invincible.AfterBurn || Perks.ghost)
    	{
    		bulletCollider.isTrigger = true;
    	}
    	if (!Invincible.InvMode && !Invincible.AfterBurn && !Perks.ghost)
    	{
    		bulletCollider.isTrigger = false;
    	}
    }
    public virtual void OnCollisionEnter2D(Collision2D other)
    {
        if (GameObject.FindGameObjectsWithTag("Player") != null && !Perks.ghost)
        {
            UnityEngine.Object.Destroy(gameObject);
        }
    }
}
