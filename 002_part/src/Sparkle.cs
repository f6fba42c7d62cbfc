/*
 * Activates ql when any 2D collider enters this trigger, whatever its name.
 */
#pragma warning disable 168
#pragma warning disable 219
#pragma warning disable 618

using UnityEngine;
using System;

[Serializable]
public class Sparkle : MonoBehaviour
{
	public GameObject ql;
	public virtual void OnTriggerEnter2D(Collider2D other)
	{
		this.ql.SetActive(true);
	}
}
