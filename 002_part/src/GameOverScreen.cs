/*
 * Runs the end-of-run results animation. Start begins a coroutine that sets four Animator flags
 * one second apart. Meanwhile, Update fills the distance and coin boxes with random numbers that
 * have as many digits as the real values, so the boxes look like rolling counters. When the
 * animated Distance1 and Coins1 objects reach a local x of -730 or less, each random box is
 * swapped for the real value. The coin value comes from Points.Score and is doubled when
 * LifeContinue.Double is set.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class GameOverScreen : MonoBehaviour {

	public int Shuffle1;
	public Text DistanceShuffleUI;
	public GameObject DistanceShuffle;
	public Text DistanceUI;
	public GameObject Distance, Distance1;
	public int Shuffle2;
	public Text CoinsShuffleUI;
	public GameObject CoinsShuffle;
	public Text CoinsUI;
	public GameObject Coins, Coins1;
	public Animator GOP;
	public int character;
	public bool canDouble;

	// Use this for initialization
	void Start () 
	{
		StartCoroutine(Shuffler());
		character = PlayerPrefs.GetInt ("character");
		// canDouble stays true until the doubled coin value has been shown.
		canDouble = true;
	}
	
	// Update is called once per frame
	void Update () 
	{

		// The text shows the number picked on the previous frame; a new one is picked below.
		DistanceShuffleUI.text = Shuffle1.ToString ();
		DistanceUI.text = Desert1.CurrentDistance.ToString ("0") + "M";
		// The selected character decides which static distance sets the digit count.
		if (character == 1) 
		{
			if (GreenDragon.Distance1 < 10) 
			{
				// Integer Random.Range leaves out its upper bound, so the four bands give 0–8,
				// 10–98, 100–998 and 1000–9998. Each band matches the digit count of the real
				// value.
				Shuffle1 = UnityEngine.Random.Range (0,9);
			}
			if (GreenDragon.Distance1 > 10 && GreenDragon.Distance1 < 100) 
			{
				Shuffle1 = UnityEngine.Random.Range (10,99);
			}
			if (GreenDragon.Distance1 > 99 && GreenDragon.Distance1 < 1000) 
			{
				Shuffle1 = UnityEngine.Random.Range (100,999);
			}
			if (GreenDragon.Distance1 > 999 && GreenDragon.Distance1 < 10000) 
			{
				Shuffle1 = UnityEngine.Random.Range (1000,9999);
			}
		}
		if (character == 2) 
		{
			if (BlueBob.Distance2 < 10) 
			{
				Shuffle1 = UnityEngine.Random.Range (0,9);
			}
			if (BlueBob.Distance2 > 10 && BlueBob.Distance2 < 100) 
			{
				Shuffle1 = UnityEngine.Random.Range (10,99);
			}
			if (BlueBob.Distance2 > 99 && BlueBob.Distance2 < 1000) 
			{
				Shuffle1 = UnityEngine.Random.Range (100,999);
			}
			if (BlueBob.Distance2 > 999 && BlueBob.Distance2 < 10000) 
			{
				Shuffle1 = UnityEngine.Random.Range (1000,9999);
			}
		}
		if (character == 3) 
		{
			if (RedDragon.Distance3 < 10) 
			{
				Shuffle1 = UnityEngine.Random.Range (0,9);
			}
			if (RedDragon.Distance3 > 10 && RedDragon.Distance3 < 100) 
			{
				Shuffle1 = UnityEngine.Random.Range (10,99);
			}
			if (RedDragon.Distance3 > 99 && RedDragon.Distance3 < 1000) 
			{
				Shuffle1 = UnityEngine.Random.Range (100,999);
			}
			if (RedDragon.Distance3 > 999 && RedDragon.Distance3 < 10000) 
			{
				Shuffle1 = UnityEngine.Random.Range (1000,9999);
			}
		}
		if (character == 4) 
		{
			if (Dino.Distance4 < 10) 
			{
				Shuffle1 = UnityEngine.Random.Range (0,9);
			}
			if (Dino.Distance4 > 10 && Dino.Distance4 < 100) 
			{
				Shuffle1 = UnityEngine.Random.Range (10,99);
			}
			if (Dino.Distance4 > 99 && Dino.Distance4 < 1000) 
			{
				Shuffle1 = UnityEngine.Random.Range (100,999);
			}
			if (Dino.Distance4 > 999 && Dino.Distance4 < 10000) 
			{
				Shuffle1 = UnityEngine.Random.Range (1000,9999);
			}
		}
		if (character == 5) 
		{
			if (YG.Distance5 < 10) 
			{
				Shuffle1 = UnityEngine.Random.Range (0,9);
			}
			if (YG.Distance5 > 10 && YG.Distance5 < 100) 
			{
				Shuffle1 = UnityEngine.Random.Range (10,99);
			}
			if (YG.Distance5 > 99 && YG.Distance5 < 1000) 
			{
				Shuffle1 = UnityEngine.Random.Range (100,999);
			}
			if (YG.Distance5 > 999 && YG.Distance5 < 10000) 
			{
				Shuffle1 = UnityEngine.Random.Range (1000,9999);
			}
		}
		if (character == 6) 
		{
			if (Cyan.Distance6 < 10) 
			{
				Shuffle1 = UnityEngine.Random.Range (0,9);
			}
			if (Cyan.Distance6 > 10 && Cyan.Distance6 < 100) 
			{
				Shuffle1 = UnityEngine.Random.Range (10,99);
			}
			if (Cyan.Distance6 > 99 && Cyan.Distance6 < 1000) 
			{
				Shuffle1 = UnityEngine.Random.Range (100,999);
			}
			if (Cyan.Distance6 > 999 && Cyan.Distance6 < 10000) 
			{
				Shuffle1 = UnityEngine.Random.Range (1000,9999);
			}
		}
		
		CoinsShuffleUI.text = Shuffle2.ToString ();
		// After DisplayCoins shows the doubled value it clears canDouble, so the coin text is no
		// longer rewritten.
		if (canDouble) {
				DisplayCoins ();
		}
		// The coin shuffle uses the same digit bands as the distance shuffle, based on
		// Points.Score.
		if (Points.Score < 10) 
		{
			Shuffle2 = UnityEngine.Random.Range(0,9);
		}
		if (Points.Score > 10 && Points.Score < 100) 
		{
			Shuffle2 = UnityEngine.Random.Range(10,99);
		}
		if (Points.Score > 99 && Points.Score < 1000) 
		{
			Shuffle2 = UnityEngine.Random.Range(100,999);
		}
		if (Points.Score > 999 && Points.Score < 10000) 
		{
			Shuffle2 = UnityEngine.Random.Range(1000,9999);
		}
		
		// Distance1 is moved by the Animator; once it passes -730, the real distance replaces the
		// shuffling box.
		if (Distance1.transform.localPosition.x <= -730)
		{
			DistanceShuffle.SetActive (false);
			Distance.SetActive (true);
		}
			
		if (Coins1.transform.localPosition.x <= -730)
		{
			CoinsShuffle.SetActive (false);
			Coins.SetActive (true);
		}
	}
		
	IEnumerator Shuffler ()
	{
		// Each wait lets the previous panel animate in before the next flag is set. The flags are
		// never cleared again on this object.
		yield return new WaitForSeconds (1);  // Shuffling 
		GOP.SetBool ("1In", true);
		yield return new WaitForSeconds (1);  // Shuffling 
		GOP.SetBool ("2In", true);
		yield return new WaitForSeconds (1);  // Shuffling 
		GOP.SetBool ("3In", true);
		yield return new WaitForSeconds (1);  // Shuffling 
		GOP.SetBool ("4In", true);
	}

	public void DisplayCoins () 
	{
			if (LifeContinue.Double) 
			{
				canDouble = false;
				// Only the displayed text is doubled; for example, a score of 35 is shown as 70.
				CoinsUI.text = (Points.Score * 2).ToString ("0");		
			}			
			if (LifeContinue.Double == false) 
			{
				CoinsUI.text = Points.Score.ToString ("0");
			}
	}
}
