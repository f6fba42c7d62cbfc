/*
 * Keeps the run's coin score and the saved totals, and on game over settles the high score, player
 * level and game-over panel. Each coin touched adds to Score and to six static curJet counters,
 * scaled up by the double and triple perks from Perks. Update copies the statics into the UI every
 * frame. While any of the six GameOver flags is set, it repeats the settle step each frame, and
 * LevelUp is guarded by startPlayerLevel so it starts once per level change.
 */
#pragma warning disable 168
#pragma warning disable 219
#pragma warning disable 618

using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

[Serializable]
public class Points : MonoBehaviour
{
	public static int Score;
	public Text ScoreUI;
	public Text Score2UI;
	public static int TotalScore;
	public Text TotalScoreUI;
	public Text TotalScore2UI;
	public static float PlayerScore;
	public Text PlayerScoreUI;
	public Text PlayerScore3UI;
	public static float TotalPlayerScore;
	public Text TotalPlayerScoreUI;
	public static float HighScore;
	public Text HighScoreUI;
	public Text HighScore2UI;
	public bool HighScoreBool;
	public static float bonusScore;
	public float LevelBonus;
	public GameObject GameOverPanel;
	public int S1;
	public int S2;
	public int S3;
	public int S4;
	public int S5;
	public int S6;
	public int S7;
	public int S8;
	public int S9;
	public int S10;
	public static int PlayerLevel;
	public int startPlayerLevel;
	public GameObject PlayerUpgrade;
	public static bool PlayerLevelUp;
	public Animator PlayerLevelUpAnim;
	public AudioClip ClipCoin;
	public AudioSource AudioCoin;
	public static int playerLevelUpBonus;
	public int Mode;
	public GameObject GameOverPanelTA;
	public GameObject GameOverPanelS;
	public Points()
	{
		// Thresholds for PlayerLevel 1 to 10, compared against TotalPlayerScore in Update.
		this.S1 = 10;
		this.S2 = 100;
		this.S3 = 1000;
		this.S4 = 10000;
		this.S5 = 50000;
		this.S6 = 100000;
		this.S7 = 150000;
		this.S8 = 250000;
		this.S9 = 500000;
		this.S10 = 1000000;
	}
	
	public virtual void Awake()
	{
		this.AudioCoin = this.AddAudio(this.ClipCoin, false, false, 1f);
	}
	
	public int[] BonusList;
	public int Bonus;
	public Transform sign;
	public virtual void Start()
	{
		Points.TotalScore = PlayerPrefs.GetInt("TotalScore");
		Points.Score = 0;
		Points.PlayerScore = 0f;
		Points.TotalPlayerScore = PlayerPrefs.GetFloat("TotalPlayerScore");
		Points.HighScore = PlayerPrefs.GetFloat("HighScore");
		// Max over a single value just yields Desert1.Level1Bonus.
		this.LevelBonus = Mathf.Max(new float[]{Desert1.Level1Bonus});
		this.startPlayerLevel = PlayerPrefs.GetInt("PlayerLevel");
		Points.PlayerLevel = this.startPlayerLevel;
		Points.PlayerLevelUp = false;
		Points.playerLevelUpBonus = 0;
		this.Mode = PlayerPrefs.GetInt("Mode");
		this.BonusList = new int[] {25, 50, 100, 250, 500};
		// Integer Random.Range excludes the upper bound, so Bonus is 1 to 5, one per BonusList
		// entry.
		this.Bonus = UnityEngine.Random.Range(1, this.BonusList.Length + 1);
		this.framesToSkip = 60;
	}
	
	public float TempScore;
	public int framesToSkip;
	
	public virtual void Update()
	{
		this.ScoreUI.text = Points.Score.ToString();
		this.Score2UI.text = Points.Score.ToString();
		this.TotalScoreUI.text = Points.TotalScore.ToString();
		this.TotalScore2UI.text = Points.TotalScore.ToString();
		this.PlayerScoreUI.text = Points.PlayerScore.ToString("0");
		this.TotalPlayerScoreUI.text = Points.TotalPlayerScore.ToString();
		this.HighScoreUI.text = Points.HighScore.ToString("0");
		this.HighScore2UI.text = "Best: " + Points.HighScore.ToString("0");
		if (GreenDragon.GameOver1 || BlueBob.GameOver2 || RedDragon.GameOver3 || Dino.GameOver4 || YG.GameOver5 || Cyan.GameOver6)
		{
			// Only Mode 2 records a new high score.
			if ((Points.HighScore < Points.PlayerScore) && (this.Mode == 2))
			{
				Points.HighScore = Points.PlayerScore;
				this.HighScoreBool = true;
				PlayerPrefs.SetFloat("HighScore", Points.HighScore);
				PlayerPrefs.Save();
			}
			// The bounds are strict, so a total exactly on a threshold matches no branch and
			// PlayerLevel keeps its value; e.g. 1500 is above 1000 and below 10000, giving level
			// 3.
			if (Points.TotalPlayerScore < this.S1)
			{
				Points.PlayerLevel = 0;
			}
			if ((Points.TotalPlayerScore > this.S1) && (Points.TotalPlayerScore < this.S2))
			{
				Points.PlayerLevel = 1;
			}
			if ((Points.TotalPlayerScore > this.S2) && (Points.TotalPlayerScore < this.S3))
			{
				Points.PlayerLevel = 2;
			}
			if ((Points.TotalPlayerScore > this.S3) && (Points.TotalPlayerScore < this.S4))
			{
				Points.PlayerLevel = 3;
			}
			if ((Points.TotalPlayerScore > this.S4) && (Points.TotalPlayerScore < this.S5))
			{
				Points.PlayerLevel = 4;
			}
			if ((Points.TotalPlayerScore > this.S5) && (Points.TotalPlayerScore < this.S6))
			{
				Points.PlayerLevel = 5;
			}
			if ((Points.TotalPlayerScore > this.S6) && (Points.TotalPlayerScore < this.S7))
			{
				Points.PlayerLevel = 6;
			}
			if ((Points.TotalPlayerScore > this.S7) && (Points.TotalPlayerScore < this.S8))
			{
				Points.PlayerLevel = 7;
			}
			if ((Points.TotalPlayerScore > this.S8) && (Points.TotalPlayerScore < this.S9))
			{
				Points.PlayerLevel = 8;
			}
			if ((Points.TotalPlayerScore > this.S9) && (Points.TotalPlayerScore < this.S10))
			{
				Points.PlayerLevel = 9;
			}
			if (Points.TotalPlayerScore > this.S10)
			{
				Points.PlayerLevel = 10;
			}
			// Saved on every frame while the game-over flag holds.
			PlayerPrefs.SetInt("PlayerLevel", Points.PlayerLevel);
			PlayerPrefs.Save();
			// While a double or triple perk is active, the level-up waits; it starts on a later
			// frame once both are off, if game over still holds.
			if (((Points.PlayerLevel != this.startPlayerLevel) && Perks.tripleUp == false) && Perks.doubleUp == false)
			{
				this.StartCoroutine(LevelUp());
			}
			// Mode selects which game-over panel opens; any other value opens none.
			if (this.Mode == 1)
			{
				this.GameOverPanel.SetActive(true);
			}
			if (this.Mode == 2)
			{
				this.GameOverPanelTA.SetActive(true);
			}
			if (this.Mode == 3)
			{
				this.GameOverPanelS.SetActive(true);
			}
		}
	}

	public virtual void OnTriggerEnter2D(Collider2D other)
	{
		if (other.gameObject.name == "Coin")
		{
			this.AudioCoin.Play();
			// Each coin adds 1, 2 or 3 points and 2, 4 or 6 jet with no perk, double or triple;
			// the coin is destroyed in whichever branch runs.
			if ((Perks.doubleUp == false) && (Perks.tripleUp == false))
			{
				Points.Score += 1;
				GameObject.Destroy(other.gameObject);
				GreenDragon.curJet += 2;
				BlueBob.curJet += 2;
				RedDragon.curJet += 2;
				Dino.curJet += 2;
				YG.curJet += 2;
				Cyan.curJet += 2;
			}
			if (Perks.doubleUp)
			{
				Points.Score += 2;
				GameObject.Destroy(other.gameObject);
				GreenDragon.curJet += 4;
				BlueBob.curJet += 4;
				RedDragon.curJet += 4;
				Dino.curJet += 4;
				YG.curJet += 4;
				Cyan.curJet += 4;
			}
			if (Perks.tripleUp)
			{
				Points.Score += 3;
				GameObject.Destroy(other.gameObject);
				GreenDragon.curJet += 6;
				BlueBob.curJet += 6;
				RedDragon.curJet += 6;
				Dino.curJet += 6;
				YG.curJet += 6;
				Cyan.curJet += 6;
			}
		}
	}

	public virtual IEnumerator LevelUp()
	{
		// Setting startPlayerLevel first makes the next Update's check false, so only one LevelUp
		// runs per level change.
		this.startPlayerLevel = Points.PlayerLevel;
		// The bonus grows by 500 with each level-up in a run: the first adds 500, the second 1000,
		// since Start resets it to 0.
		Points.playerLevelUpBonus += 500;
		Points.Score += Points.playerLevelUpBonus;
		Points.TotalScore += Points.playerLevelUpBonus;
		PlayerPrefs.SetInt("TotalScore", Points.TotalScore);
		PlayerPrefs.Save();
		PlayerPrefs.SetInt("PlayerLevel", Points.PlayerLevel);
		PlayerPrefs.Save();
		this.PlayerUpgrade.SetActive(true);
		Points.PlayerLevelUp = false;
		// The upgrade panel shows for 4 seconds, then plays GoUp and hides 2 seconds later.
		yield return new WaitForSeconds(4f);
		this.PlayerLevelUpAnim.SetBool("GoUp", true);
		yield return new WaitForSeconds(2f);
		this.PlayerUpgrade.SetActive(false);
	}

	public virtual AudioSource AddAudio(AudioClip clip, bool loop, bool playAwake, float vol)
	{
		// Same helper as in PerksAnim: a new AudioSource on each call.
		AudioSource newAudio = (AudioSource)this.gameObject.AddComponent(typeof(AudioSource));
		newAudio.clip = clip;
		newAudio.loop = loop;
		newAudio.playOnAwake = playAwake;
		newAudio.volume = vol;
		return newAudio;
	}
}
