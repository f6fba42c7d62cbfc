/*
 * Runs the results screen with shuffling numbers and offers a rewarded ad that doubles the run's
 * coins. Start picks LuckyNumber from 1 to 3. Update shows the DoubleUpBlock offer only while
 * LuckyNumber is 1 and a "Double" ad is available. ShowAdContinue plays the ad. When a "Double" ad
 * completes, the listener installed by Main adds the run's score to the saved total and hides the
 * offer.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using Heyzap;

public class GameOverScreenS : MonoBehaviour {

	public int Shuffle1;
	public Text DistanceShuffleUI;
	public GameObject DistanceShuffle;
	public GameObject Distance, Distance1;
	public int Shuffle2;
	public Text CoinsShuffleUI;
	public GameObject CoinsShuffle;
	public Text CoinsUI;
	public GameObject Coins, Coins1;
	public Animator GOP; 
	public int character;
	public bool canDouble;
	public int LuckyNumber;
	public bool Double;
	public int PG;
	public int TPG;
	public GameObject DoubleUpBlock;

	// Use this for initialization
	void Start () 
	{
		StartCoroutine(Shuffler());
		character = PlayerPrefs.GetInt ("character");
		canDouble = true;
		Double = false;
		// Integer Range leaves out 4, so the offer shows on about one run in three.
		LuckyNumber = Random.Range (1, 4);
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (LuckyNumber == 1 && HZIncentivizedAd.IsAvailable ("Double")) 
		{
			DoubleUpBlock.SetActive (true);
		}
		else 
		{
			DoubleUpBlock.SetActive (false);
		}
		// Shows a random value from 10 to 98 twice, for example "42:42".
		DistanceShuffleUI.text = (Shuffle1.ToString() + ":" + Shuffle1.ToString());
		Shuffle1 = Random.Range (10, 99);
		CoinsShuffleUI.text = Shuffle2.ToString ();
		if (canDouble) 
		{
			DisplayCoins ();
		}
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

		// These are refreshed every frame so the ad listener uses the latest scores.
		PG = Points.Score;
		TPG = Points.TotalScore;

	}
		
	IEnumerator Shuffler ()
	{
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
		if (Double)			 // Check if the play saw the video to keep the score doubled
		{
			canDouble = false;
			CoinsUI.text = (Points.Score * 2).ToString ("0");		
		}			
		if (Double == false)
		{
			CoinsUI.text = Points.Score.ToString ("0");
		}
	}

	public void ShowAdContinue () 
	{
		// Fetch runs whether or not an ad was shown, so another ad is requested for the next
		// offer.
		if (HZIncentivizedAd.IsAvailable ("Double")) 
		{
			HZIncentivizedShowOptions options = new HZIncentivizedShowOptions ();
			options.Tag = "Double";
			HZIncentivizedAd.ShowWithOptions (options);
		}
		HZIncentivizedAd.Fetch ("Double");
	}

	public void Main ()
	{
		// The listener only handles results after Main has run.
		HZIncentivizedAd.AdDisplayListener listener = delegate (string adState, string adTag) {
			if (adState == "incentivized_result_complete" && adTag == "Double") 
			{
				// Setting LuckyNumber to 4 keeps the offer hidden. Adding PG to TPG counts this
				// run twice; for example, a total of 500 and a run of 40 saves 540.
				LuckyNumber = 4;
				Double = true;
				TPG = TPG + PG;                                                       // Double up score
				PlayerPrefs.SetInt ("TotalScore", TPG);                               // Save score data
				PlayerPrefs.Save ();
				DoubleUpBlock.SetActive(false);
			}
			if (adState == "incentivized_result_incomplete") 
			{
				Double = false;
			}
		};
		HZIncentivizedAd.SetDisplayListener (listener);
	}
}
