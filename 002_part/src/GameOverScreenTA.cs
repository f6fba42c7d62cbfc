/*
 * Runs the results screen for a score mode. A coroutine sets two Animator flags one second apart.
 * Meanwhile, Update shows a random number with as many digits as Points.PlayerScore. Once Score1
 * moves to the right of local x -10, the real score replaces it.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class GameOverScreenTA : MonoBehaviour {
	
	public int Shuffle4;
	public Text ScoreShuffleUI;
	public GameObject ScoreShuffle;
	public Text ScoreUI;
	public GameObject Score, Score1;
	public Animator GOPTA;
	public int character;
	
	// Use this for initialization
	void Start () 
	{
		StartCoroutine(Shuffler());
		character = PlayerPrefs.GetInt ("character");
	}
	
	// Update is called once per frame
	void Update () 
	{
		ScoreShuffleUI.text = Shuffle4.ToString ();
		ScoreUI.text = Points.PlayerScore.ToString ("0");
		if (Points.PlayerScore < 10) 
		{
			Shuffle4 = UnityEngine.Random.Range (0,9);
		}
		if (Points.PlayerScore > 10 && Points.PlayerScore < 100) 
		{
			Shuffle4 = UnityEngine.Random.Range (10,99);
		}
		if (Points.PlayerScore > 99 && Points.PlayerScore < 1000) 
		{
			Shuffle4 = UnityEngine.Random.Range (100,999);
		}
		if (Points.PlayerScore > 999 && Points.PlayerScore < 10000) 
		{
			Shuffle4 = UnityEngine.Random.Range (1000,9999);
		}
		
		// This reveal fires when Score1 moves right past -10, while the other screens wait for the
		// object to pass -730 going left.
		if (Score1.transform.localPosition.x > -10)
		{
			ScoreShuffle.SetActive (false);
			Score.SetActive (true);
		}
	}
	
	IEnumerator Shuffler ()
	{
		yield return new WaitForSeconds (1);  // Shuffling 
		GOPTA.SetBool ("1In", true);
		yield return new WaitForSeconds (1);  // Shuffling 
		GOPTA.SetBool ("2In", true);
	}
}
