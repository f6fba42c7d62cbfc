/*
 * Tracks a player's coin score and travelled distance for one run, and keeps a running total and
 * best distance in PlayerPrefs across runs. Start loads the stored values. Update adds up movement
 * every frame and refreshes the on-screen texts. Picking up coins raises the run score, and
 * hitting an enemy adds that score to the total and sets the shared GameOver flag. While GameOver
 * is set, Update saves the total, stops distance counting and the Level1A timer, and records a new
 * best distance.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class PointSystem : MonoBehaviour
{
	[NonSerialized]
	public static int PlayerScore;

	[NonSerialized]
	public static int TotalScore;

	public AudioClip CoinClip;

	public Vector3 lastPosition;

	public float Distance;

	public float MaxDistance;

	[NonSerialized]
	public static bool GameOver;

	public bool IncreaseDistance;

	public Text PlayerScoreUI;

	public Text TotalScoreUI;

	public Text TimerUI;

	public Text DistanceUI;

	public Text MaxDistanceUI;

	public ParticleSystem coinDust;

	public bool dustActive;

	public virtual void Start()
	{
		PlayerScore = 0;
		TotalScore = PlayerPrefs.GetInt("TotalScore");
		MaxDistance = PlayerPrefs.GetFloat("MaxDistance");
		// Without this, the first frame would count the jump from the world origin.
		lastPosition = transform.position;
		IncreaseDistance = true;
	}

	public virtual void Update()
	{
		if (GameOver)
		{
			PlayerPrefs.SetInt("TotalScore", TotalScore);
			PlayerPrefs.Save();
			Level1A.increaseTime = false;
			IncreaseDistance = false;
			// Only a strictly greater distance is saved, e.g. 12.5 over a best of 10.
			if (!(Distance <= MaxDistance))
			{
				PlayerPrefs.SetFloat("MaxDistance", Distance);
				PlayerPrefs.Save();
				MaxDistance = Distance;
			}
		}
		if (IncreaseDistance)
		{
			// Summing per-frame steps means back-and-forth movement also adds to the distance.
			Distance += Vector3.Distance(transform.position, lastPosition);
			lastPosition = transform.position;
		}
		PlayerScoreUI.text = "Score: " + PlayerScore.ToString();
		TotalScoreUI.text = "Total Score: " + TotalScore.ToString();
		TimerUI.text = "Time: " + Level1A.timer.ToString();
		DistanceUI.text = "Distance: " + Distance.ToString();
		MaxDistanceUI.text = "Max Distance: " + MaxDistance.ToString();
	}

	public virtual void OnTriggerEnter2D(Collider2D other)
	{
		// Only these exact names score, so a coin named "Coin (7)" is ignored.
		if (other.gameObject.name == "Coin" || other.gameObject.name == "Coin (1)" || other.gameObject.name == "Coin (2)" || other.gameObject.name == "Coin (3)" || other.gameObject.name == "Coin (4)" || other.gameObject.name == "Coin (5)" || other.gameObject.name == "Coin (6)")
		{
			PlayerScore++;
			UnityEngine.Object.Destroy(other.gameObject);
			GetComponent<AudioSource>().PlayOneShot(CoinClip);
		}
	}

	public virtual void OnCollisionEnter2D(Collision2D other)
	{
		// The run's coins are added to the total once, by the enemy that ends the run.
		if (other.gameObject.name == "Enemy(Clone)" && !GameOver)
		{
			TotalScore += PlayerScore;
			GameOver = true;
			// Stops the player through the shared static speed.
			CharacterControls.moveSpeed = 0;
		}
	}

	public virtual void OnGUI()
	{
	}

	public virtual void Main()
	{
	}
}
