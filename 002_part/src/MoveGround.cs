/*
 * Slides this object left at GD's x speed, measured in this object's local axes.
 */
using System;
using UnityEngine;

[Serializable]
public class MoveGround : MonoBehaviour
{
	public float playerSpeed;

	public Rigidbody2D GD;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		this.playerSpeed = this.transform.InverseTransformDirection(this.GD.velocity).x;
		// For example, a speed of 3 moves it 3 units per second.
		this.transform.Translate(Vector2.left * this.playerSpeed * Time.deltaTime);
	}
}
