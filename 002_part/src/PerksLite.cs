/*
 * Moves this object along its local right axis at speed units per second, scaled by frame time.
 */
#pragma warning disable 168
#pragma warning disable 219
#pragma warning disable 618

using UnityEngine;
using System;

[Serializable]
public class PerksLite : MonoBehaviour
{
	public float speed;
	public PerksLite()
	{
		this.speed = 3f;
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		this.transform.Translate((Vector2.right * (this.speed * Time.deltaTime)));
	}
}
