/*
 * Tracks a run in the desert scene. Awake loads the saved bests and the chosen character from
 * PlayerPrefs and turns on that character's object. Start clears every character's static
 * game-over flag. Every 30th frame, Update copies the active character's static distance and time
 * into CurrentDistance and Survival1, which the results screens read, and refreshes the HUD. At
 * game over it saves a new best distance in Mode 1 or a new best time in Mode 3, once per scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class Desert1 : MonoBehaviour {

	public Text MaxDistance1UI;
	public static float CurrentDistance;
	public Text CurrentDistanceUI;
	public int CheckPoint;
	public Text CheckPointUI;
	public static float MaxDistance1;
	public static float DistanceToBest;
	public GameObject DTB;
	public static bool DesertLoaded;
	public int character;
	public GameObject greenDragon, blueBob, redDragon, dino, yg, cyan;
	public GameObject pauseMenu;
	public static float Level1Bonus;
	public bool setMaxDistance;
	public float TempCurDistance;
	public float MaxLv1Distance;
	public BoxCollider2D TopCollider;
	public GameObject bestStar, bestStarTime;

	public static float Survival1;
	public float Survival1Max;
	public bool setMaxTime;
	public int Minutes;
	public int Seconds;
	public Text SurvivalTimerUI;
	public Text SurvivalTimer2UI;
	public Text SurvivalMaxUI;
	public Text SurvivalMax2UI;

	public int Mode;

	void Awake() {
		

		DesertLoaded = true;
		// PlayerPrefs.GetFloat returns 0 for a key that was never saved, so on a first run any
		// distance or time beats the stored best.
		MaxDistance1 = PlayerPrefs.GetFloat ("MaxDistance1");
		Survival1Max = PlayerPrefs.GetFloat ("Survival1Max");
		character = PlayerPrefs.GetInt ("character");
		Level1Bonus = 0.2f;

		//Character Spawn System
		if (character == 1) 
		{
			// A stored value of 1 to 6 turns on exactly one character object; any other value
			// leaves all six as they were set in the scene.
			greenDragon.SetActive (true);
			blueBob.SetActive (false);
			redDragon.SetActive (false);
			dino.SetActive (false);
			yg.SetActive (false);
			cyan.SetActive (false);
		}
		if (character == 2) 
		{
			greenDragon.SetActive (false);
			blueBob.SetActive (true);
			redDragon.SetActive (false);
			dino.SetActive (false);
			yg.SetActive (false);
			cyan.SetActive (false);
		}
		if (character == 3) 
		{
			greenDragon.SetActive (false);
			blueBob.SetActive (false);
			redDragon.SetActive (true);
			dino.SetActive (false);
			yg.SetActive (false);
			cyan.SetActive (false);
		}
		if (character == 4) 
		{
			greenDragon.SetActive (false);
			blueBob.SetActive (false);
			redDragon.SetActive (false);
			dino.SetActive (true);
			yg.SetActive (false);
			cyan.SetActive (false);
		}
		if (character == 5) 
		{
			greenDragon.SetActive (false);
			blueBob.SetActive (false);
			redDragon.SetActive (false);
			dino.SetActive (false);
			yg.SetActive (true);
			cyan.SetActive (false);
		}
		if (character == 6) 
		{
			greenDragon.SetActive (false);
			blueBob.SetActive (false);
			redDragon.SetActive (false);
			dino.SetActive (false);
			yg.SetActive (false);
			cyan.SetActive (true);
		}

		// Both flags start true and are cleared when a record is saved, so a record is written at
		// most once per scene load.
		setMaxDistance = true;
		setMaxTime = true;

		TopCollider = (BoxCollider2D)GetComponent( typeof( BoxCollider2D ) );

		bestStar.SetActive (false);
		bestStarTime.SetActive (false);

	}

	void Start()
	{
		// Static fields keep their values across scene loads, so flags left true by the last run
		// are cleared here. Otherwise the game-over branch in Update would fire at once.
		GreenDragon.GameOver1 = false;
		BlueBob.GameOver2 = false;
		RedDragon.GameOver3 = false;
		Dino.GameOver4 = false;
		YG.GameOver5 = false;
		Cyan.GameOver6 = false;
		Mode = PlayerPrefs.GetInt ("Mode");
		framesToSkip = 30;
	}

	public int framesToSkip;

	void Update () 
	{

	// The counter starts at 30 and counts down; on the frame it reaches 0 the body runs and sets
	// it back to 30. So distance, HUD and record checks update every 30th frame.
	if(framesToSkip > 0)    // check to see if we can skip updating the checkpoint
	{
		framesToSkip--;
	}

	if(framesToSkip == 0)    // if not, do distance code
	{
		framesToSkip = 30;  // reset frameskip
		if (character == 1) 
		{
			CurrentDistance = GreenDragon.Distance1;
			Survival1 = GreenDragon.TimeCounter;
		}
		if (character == 2) 
		{
			CurrentDistance = BlueBob.Distance2;
			Survival1 = BlueBob.TimeCounter;
		}
		if (character == 3) 
		{
			CurrentDistance = RedDragon.Distance3;
			Survival1 = RedDragon.TimeCounter;
		}
		if (character == 4) 
		{
			CurrentDistance = Dino.Distance4;
			Survival1 = Dino.TimeCounter;
		}
		if (character == 5) 
		{
			CurrentDistance = YG.Distance5;
			Survival1 = YG.TimeCounter;
		}
		if (character == 6) 
		{
			CurrentDistance = Cyan.Distance6;
			Survival1 = Cyan.TimeCounter;
		}
		// This is positive while the run is behind the best. For example, a best of 500 and a
		// current distance of 320 give 180, so the marker stays visible.
		DistanceToBest = (MaxDistance1 - CurrentDistance);

		TempCurDistance = CurrentDistance;

		if (DistanceToBest < 100 || DistanceToBest <= 0)
		{
			DTB.SetActive (false);
		}
		else
		{
			DTB.SetActive (true);
		}

		// Any distance below 49.5, including the start of a run, sets the next checkpoint back to
		// 50.
		if (CurrentDistance < 49.5) 
		{
			CheckPoint = 50;
		}

		// A distance within half a unit of the checkpoint doubles it. At 50.2 the checkpoint
		// becomes 100, then 200, 400 and so on.
		if (CurrentDistance > (CheckPoint - 0.5) &&
			CurrentDistance < (CheckPoint + 0.5)) 
		{
			CheckPointUpdate ();
		}

		CurrentDistanceUI.text = CurrentDistance.ToString ("0") + "m";
		CheckPointUI.text = CurrentDistance.ToString ("0") + " (" + MaxDistance1.ToString ("0") + "M)";
		MaxDistance1UI.text = "MaxDistance1: " + MaxDistance1.ToString ("0");

		// All six flags are tested, so game over for whichever character is active triggers the
		// record checks.
		if (GreenDragon.GameOver1 || BlueBob.GameOver2 || RedDragon.GameOver3 || Dino.GameOver4 || YG.GameOver5 || Cyan.GameOver6) 
		{
			if (setMaxDistance) 
			{		//*DISTANCE SCORING SYSTEM
				// TempCurDistance holds this frame's distance. A new best is saved only in Mode 1
				// and only while setMaxDistance is still true.
				if (TempCurDistance > MaxDistance1) {
					if (Mode == 1) {                                
						SetMaxDistance ();
					}
				}
			}
			if (setMaxTime) 
			{
				// Survival time records are saved only in Mode 3.
				if (Survival1 > Survival1Max) 
				{
					if (Mode == 3) 
					{
						SetMaxTime ();
					}
				}
			}
		}

		//*TIMER SCORING SYSTEM
		Minutes = (int)Survival1 / 60;
		// The cast happens before the division, so 125.7 seconds becomes 125, which gives 2
		// minutes and 5 seconds, shown as "2:5".
		Seconds = (int)Survival1 % 60;
		SurvivalTimerUI.text = Minutes.ToString () + ":" + Seconds.ToString ();
		SurvivalMaxUI.text = Mathf.FloorToInt(Survival1Max / 60).ToString ("0") + ":" + Mathf.FloorToInt(Survival1Max % 60).ToString ("0");
		//*GAMEOVER SCREEN
		SurvivalTimer2UI.text = Minutes.ToString () + ":" + Seconds.ToString ();
		SurvivalMax2UI.text = "Best: " + Mathf.FloorToInt(Survival1Max / 60).ToString ("0") + ":" + Mathf.FloorToInt(Survival1Max % 60).ToString ("0");
	}
	}

	public void onMenu()
	{
		// Time.timeScale is global and survives scene loads, so it is set back to 1 in case the
		// game was paused.
		Time.timeScale = 1;
		Application.LoadLevel ("GameToMenu");
	}

	public void onPause()
	{
		pauseMenu.SetActive (true);
		// A time scale of 0 freezes time-based movement while the menu is open; onResume reverses
		// both steps.
		Time.timeScale = 0;
	}

	public void onResume()
	{
		Time.timeScale = 1;
		pauseMenu.SetActive (false);
	}

	public void onDesert1()
	{
		Time.timeScale = 1;
		Application.LoadLevel ("Desert1");
	}
	
	public void CheckPointUpdate()
	{
		CheckPoint = CheckPoint * 2;
	}
	
	//Max Distance Score system
	public void SetMaxDistance () 
	{
		// The flag is cleared first so that later frames of the same game over do not save again.
		setMaxDistance = false;
		bestStar.SetActive (true);
		MaxDistance1 = TempCurDistance;
		// Save writes the value out right away instead of waiting for the application to exit.
		PlayerPrefs.SetFloat ("MaxDistance1", MaxDistance1);
		PlayerPrefs.Save ();
	}

	//Max Timer/Survival score system
	public void SetMaxTime () 
	{
		setMaxTime = false;
		bestStarTime.SetActive (true);
		Survival1Max = Survival1;
		PlayerPrefs.SetFloat ("Survival1Max", Survival1);
		PlayerPrefs.Save ();
	}
}
