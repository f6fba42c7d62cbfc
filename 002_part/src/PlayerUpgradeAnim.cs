/*
 * Every 60 frames, turns on the one object from Character2 to Character6 that matches
 * Points.PlayerLevel 1 to 5 and turns the others off. Any other level leaves the objects as they
 * are.
 */
using UnityEngine;

public class PlayerUpgradeAnim : MonoBehaviour {

	public GameObject Character2, Character3, Character4, Character5, Character6;
	public int framesToSkip;

	void Start () 
	{
		// Starting at 60 delays the first update by 60 frames.
		framesToSkip = 60;  // so that we keep the animation off till we need it
	}
	
	void Update () 
	{
		// On the frame the counter reaches 0 the body runs and sets it back to 60. A level change
		// can therefore take up to 60 frames to show.
		if(framesToSkip > 0)    // count down the frames to skip
		{
			framesToSkip--;
		}

		if(framesToSkip == 0)    // if none are left, update the upgrade animation
		{
			framesToSkip = 60;  // reset frameskip
			if (Points.PlayerLevel == 1) 
			{
				Character2.SetActive (true);
				Character3.SetActive (false);
				Character4.SetActive (false);
				Character5.SetActive (false);
				Character6.SetActive (false);
			}
			if (Points.PlayerLevel == 2) 
			{
				Character2.SetActive (false);
				Character3.SetActive (true);
				Character4.SetActive (false);
				Character5.SetActive (false);
				Character6.SetActive (false);
			}
			if (Points.PlayerLevel == 3) 
			{
				Character2.SetActive (false);
				Character3.SetActive (false);
				Character4.SetActive (true);
				Character5.SetActive (false);
				Character6.SetActive (false);
			}
			if (Points.PlayerLevel == 4) 
			{
				Character2.SetActive (false);
				Character3.SetActive (false);
				Character4.SetActive (false);
				Character5.SetActive (true);
				Character6.SetActive (false);
			}
			if (Points.PlayerLevel == 5) 
			{
				Character2.SetActive (false);
				Character3.SetActive (false);
				Character4.SetActive (false);
				Character5.SetActive (false);
				Character6.SetActive (true);
			}
		}
	}
}
