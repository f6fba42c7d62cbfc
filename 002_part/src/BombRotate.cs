/*
 * Spins the object about z by a random 0.5 to 2 degrees each frame.
 */
using System;
using UnityEngine;

[Serializable]
public class BombRotate : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		Vector3 eulerAngles = this.transform.eulerAngles;
		// The step is per frame, not scaled by Time.deltaTime.
		eulerAngles.z = eulerAngles.z + UnityEngine.Random.Range(0.5f, 2f);
		this.transform.eulerAngles = eulerAngles;
	}
}
