/*
 * Hides Unity's splash screen as soon as this object starts.
 */
using UnityEngine;

public class SplashHide : MonoBehaviour {

	void Start () {

		SplashScreen.Hide ();
	}
	
	void Update () {
	
	}
}
