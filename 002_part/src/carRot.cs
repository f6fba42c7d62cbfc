/*
 * Adds no behavior: the Start and Update bodies are empty.
 */
using System;
using UnityEngine;

[Serializable]
public class carRot : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}
}
