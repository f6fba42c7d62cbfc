/*
 * Opens the Heyzap ads mediation test suite when the object starts.
 */
using System;
using Heyzap;
using UnityEngine;

[Serializable]
public class HeyZap : MonoBehaviour
{
	public virtual void Start()
	{
		HeyzapAds.ShowMediationTestSuite ();
	}

	public virtual void Update()
	{
	}
}
