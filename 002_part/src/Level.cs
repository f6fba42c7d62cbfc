/*
 * Runs the level-select screen. Start adds a play sound, loads the saved best distance, high score
 * and survival time, and shows them through WriteScores. It also starts loading the "MenuToGame"
 * scene in the background with activation held back. onPlay plays the sound, then writes into
 * PlayerPrefs the movement tuning, the chosen character's five upgrade stats, five perk values and
 * the music volume. It then releases activation so the preloaded scene opens. These values come
 * from static fields on Upgrade1 to Upgrade6, PerkUpgrade and MenuMusic, so those fields must be
 * current when onPlay runs.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level : MonoBehaviour {
	public int scroll;
	public int character;

	public int PlayerLevel;
	public int reqPlayerLevel;
	public bool unlocked;
	
	public int code;
	public float maxDistance1;

	public float HighScore;
	public Text HighScoreUI;

	public float MaxTime;
	public Text MaxTimeUI;

	public Text maxDistance1UI;

	public AudioClip ClipPlay;
	public AudioSource AudioPlay;

	public float ClassicFlyForce;
	public float TAFlyForce;
	public float Increment;

	public bool allowSceneActivation;
	public AsyncOperation async;
	
	public void Start ()
	{
		AudioPlay = AddAudio (ClipPlay, false, false, 1);

		//**************SAVING INFO
		maxDistance1 = PlayerPrefs.GetFloat ("MaxDistance1");
		
		code = 1;

		HighScore = PlayerPrefs.GetFloat ("HighScore");

		MaxTime = PlayerPrefs.GetFloat ("Survival1Max");
		
		//************
		ClassicFlyForce = 3.8f;
		TAFlyForce = 7;
		Increment = 0.0345f;

		// Invoke finds WriteScores by its string name, so renaming the method gives no compile
		// error, and the scores simply stop being written.
		Invoke ("WriteScores", 0f);

		// With allowSceneActivation false, the load pauses just short of completion (progress 0.9)
		// and waits until onPlay sets it to true.
		async = Application.LoadLevelAsync ("MenuToGame");
		async.allowSceneActivation = false;

	}
	
	public void onPlay()
	{
		AudioPlay.Play ();
		//**************************UPGRADE PART
		
		character = PlayerPrefs.GetInt ("character");
		
		//*********Variable Movement
		PlayerPrefs.SetFloat("ClassicFlyForce",(ClassicFlyForce)); //Transfer
		PlayerPrefs.SetFloat("TAFlyForce",(TAFlyForce)); //Transfer
		PlayerPrefs.SetFloat("Increment",(Increment)); //Transfer
		//************
		
		//SAVE CHARACTER SPECIFIC UPGRADES
		
		if (character == 1) 
		{
			// The key joins the stat name and character number; for character 1 the first key is
			// "speed1Stat0". Every Set is followed by Save, which writes to disk each time.
			PlayerPrefs.SetFloat("speed" + character + "Stat0",Upgrade1.speedStat0); //Transfer
			PlayerPrefs.Save ();
			PlayerPrefs.SetFloat("health" + character + "Stat0",Upgrade1.healthStat0); //Transfer
			PlayerPrefs.Save ();
			PlayerPrefs.SetFloat("boost" + character + "Stat0",Upgrade1.boostStat0); //Transfer
			PlayerPrefs.Save ();
			PlayerPrefs.SetFloat("power" +  character +"Stat0",Upgrade1.powerStat0); //Transfer
			PlayerPrefs.Save ();
			PlayerPrefs.SetFloat("fp" + character + "Stat0",Upgrade1.fpStat0); //Transfer
			PlayerPrefs.Save ();
		}
		
		if (character == 2) 
		{
			PlayerPrefs.SetFloat("speed" + character + "Stat0",Upgrade2.speedStat0); //Transfer
			PlayerPrefs.Save ();
			PlayerPrefs.SetFloat("health" + character + "Stat0",Upgrade2.healthStat0); //Transfer
			PlayerPrefs.Save ();
			PlayerPrefs.SetFloat("boost" + character + "Stat0",Upgrade2.boostStat0); //Transfer
			PlayerPrefs.Save ();
			PlayerPrefs.SetFloat("power" +  character +"Stat0",Upgrade2.powerStat0); //Transfer
			PlayerPrefs.Save ();
			PlayerPrefs.SetFloat("fp" + character + "Stat0",Upgrade2.fpStat0); //Transfer
			PlayerPrefs.Save ();

		}
		
		if (character == 3) 
		{
			PlayerPrefs.SetFloat("speed" + character + "Stat0",Upgrade3.speedStat0); //Transfer
			PlayerPrefs.Save ();
			PlayerPrefs.SetFloat("health" + character + "Stat0",Upgrade3.healthStat0); //Transfer
			PlayerPrefs.Save ();
			PlayerPrefs.SetFloat("boost" + character + "Stat0",Upgrade3.boostStat0); //Transfer
			PlayerPrefs.Save ();
			PlayerPrefs.SetFloat("power" +  character +"Stat0",Upgrade3.powerStat0); //Transfer
			PlayerPrefs.Save ();
			PlayerPrefs.SetFloat("fp" + character + "Stat0",Upgrade3.fpStat0); //Transfer
			PlayerPrefs.Save ();
		}
		
		if (character == 4) 
		{
			PlayerPrefs.SetFloat("speed" + character + "Stat0",Upgrade4.speedStat0); //Transfer
			PlayerPrefs.Save ();
			PlayerPrefs.SetFloat("health" + character + "Stat0",Upgrade4.healthStat0); //Transfer
			PlayerPrefs.Save ();
			PlayerPrefs.SetFloat("boost" + character + "Stat0",Upgrade4.boostStat0); //Transfer
			PlayerPrefs.Save ();
			PlayerPrefs.SetFloat("power" +  character +"Stat0",Upgrade4.powerStat0); //Transfer
			PlayerPrefs.Save ();
			PlayerPrefs.SetFloat("fp" + character + "Stat0",Upgrade4.fpStat0); //Transfer
			PlayerPrefs.Save ();
		}
		
		if (character == 5) 
		{
			PlayerPrefs.SetFloat("speed" + character + "Stat0",Upgrade5.speedStat0); //Transfer
			PlayerPrefs.Save ();
			PlayerPrefs.SetFloat("health" + character + "Stat0",Upgrade5.healthStat0); //Transfer
			PlayerPrefs.Save ();
			PlayerPrefs.SetFloat("boost" + character + "Stat0",Upgrade5.boostStat0); //Transfer
			PlayerPrefs.Save ();
			PlayerPrefs.SetFloat("power" +  character +"Stat0",Upgrade5.powerStat0); //Transfer
			PlayerPrefs.Save ();
			PlayerPrefs.SetFloat("fp" + character + "Stat0",Upgrade5.fpStat0); //Transfer
			PlayerPrefs.Save ();

		}
		
		if (character == 6) 
		{
			PlayerPrefs.SetFloat("speed" + character + "Stat0",Upgrade6.speedStat0); //Transfer
			PlayerPrefs.Save ();
			PlayerPrefs.SetFloat("health" + character + "Stat0",Upgrade6.healthStat0); //Transfer
			PlayerPrefs.Save ();
			PlayerPrefs.SetFloat("boost" + character + "Stat0",Upgrade6.boostStat0); //Transfer
			PlayerPrefs.Save ();
			PlayerPrefs.SetFloat("power" +  character +"Stat0",Upgrade6.powerStat0); //Transfer
			PlayerPrefs.Save ();
			PlayerPrefs.SetFloat("fp" + character + "Stat0",Upgrade6.fpStat0); //Transfer
			PlayerPrefs.Save ();

		}
		
		//*************Perk Levels	
		
		PlayerPrefs.SetInt("Perk1Time",PerkUpgrade.Perk1Time); //Transfer
		PlayerPrefs.Save ();
		PlayerPrefs.SetInt("Perk2Time",PerkUpgrade.Perk2Time); //Transfer
		PlayerPrefs.Save ();
		PlayerPrefs.SetFloat("Perk3Time",PerkUpgrade.Perk3Time); //Transfer
		PlayerPrefs.Save ();
		PlayerPrefs.SetInt("Perk4Time",PerkUpgrade.Perk4Time); //Transfer
		PlayerPrefs.Save ();
		PlayerPrefs.SetInt("Perk5Time",PerkUpgrade.Perk5Time); //Transfer
		PlayerPrefs.Save ();
		
		// This writes the key "GameMusicVol". InGameMusic reads "MenuMusicVol", which is a
		// different key.
		PlayerPrefs.SetFloat("GameMusicVol",MenuMusic.GameMusicVol); //Transfer
		PlayerPrefs.Save ();

		// Activation is released only after every PlayerPrefs write above has run, so the new
		// scene starts with all values saved.
		async.allowSceneActivation = true;
	}

	public void WriteScores()
	{
		maxDistance1UI.text = (maxDistance1.ToString ("0")+"M");
		HighScoreUI.text = (HighScore.ToString ("0"));
		// Shows minutes and zero-padded seconds. For example, 125.4 s gives floor(125.4 / 60) = 2
		// and floor(125.4 % 60) = 5, shown as "2:05".
		MaxTimeUI.text = ((Mathf.FloorToInt (MaxTime / 60)).ToString ("0") + ":" + (Mathf.FloorToInt (MaxTime % 60)).ToString ("00"));
	}

	/// <summary>
	/// Adds a new AudioSource to this GameObject on every call. Start uses it once, for the play
	/// sound at volume 1.
	/// </summary>
	public AudioSource AddAudio(AudioClip clip, bool loop, bool playAwake, float vol) 
	{
		AudioSource newAudio = (AudioSource) gameObject.AddComponent(typeof(AudioSource));
		newAudio.clip = clip;
		newAudio.loop = loop;
		newAudio.playOnAwake = playAwake;
		newAudio.volume = vol;
		return newAudio;
	}
}
