/*
 * Runs a portal that carries the player through up to four stages. Awake reads the saved Mode,
 * shows the first level and activates one randomly chosen map object. OnTriggerEnter2D advances to
 * the next stage whenever one of the listed characters touches the portal. Maps are grouped by
 * stage: 1-5 for stage 1, 6-10 for stage 2, 11-14 for stage 3 and 15-18 for stage 4, while Mode 2
 * draws its first map from all 18. Level is the counter both methods share, and each advance also
 * moves the portal, clears tagged clones and coins, and shows Transition for one second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;
using Random = UnityEngine.Random;

[Serializable]

	public class Portal : MonoBehaviour {
	public bool PortalEnter;

	public GameObject Desert1;
	public GameObject RedMt2;
	public GameObject WaterCave3;
	public GameObject AsianRuins4;
	public GameObject Darkcave5;
	public GameObject BlueMtn6;
	public GameObject NightForest7;
	public GameObject BlueJungle8;
	public GameObject NorthOver9;
	public GameObject GreenWalk10;
	public GameObject PurpleMidnight11;
	public GameObject BeachTime12;
	public GameObject MoonLight13;
	public GameObject Halloween14;
	public GameObject DeepJungle15;
	public GameObject MidOcean16;
	public GameObject CanadianForest17;
	public GameObject FunkyTown18;

	/// <summary>
	/// Map is the random pick for the current stage, and its meaning depends on Level: Map 2 means
	/// RedMt2 in stage 1 but NightForest7 in stage 2.
	/// </summary>
	public int Map;
	/// <summary>
	/// Level counts stages from 1; each qualifying contact adds one, and the trigger code only has
	/// branches for the values 2 to 4.
	/// </summary>
	public int Level;
	public GameObject Level1;
	public GameObject Level2;
	public GameObject Level3;
	public GameObject Level4;
	public GameObject Transition;
	public int Mode;
	public AudioClip ClipPortal;
	public AudioSource AudioPortal;
	
	
	public virtual void Awake () {
    // The audio source is created in Awake, so it exists before any trigger tries to play it.
    AudioPortal = AddAudio(ClipPortal, false, false, 1f);
		// PlayerPrefs.GetInt returns 0 when the key is absent, and Mode 0 matches neither branch
		// below, which leaves levels and maps as the scene set them.
		Mode = PlayerPrefs.GetInt("Mode");

	if (Mode ==1 || Mode ==3) {
					PortalEnter = false;
					// The upper bound is exclusive for ints, so Map is 1 to 5 and picks one of the
					// stage-1 maps.
					Map = Random.Range (1, 6);
					Level = 1;
					Level1.SetActive (true);
					Level2.SetActive (false);
					Level3.SetActive (false);
					Level4.SetActive (false);

					BlueMtn6.SetActive (false);
					NightForest7.SetActive (false);
					BlueJungle8.SetActive (false);
					NorthOver9.SetActive (false);
					GreenWalk10.SetActive (false);
					PurpleMidnight11.SetActive (false);
					BeachTime12.SetActive (false);
					MoonLight13.SetActive (false);
					Halloween14.SetActive (false);
					DeepJungle15.SetActive (false);
					MidOcean16.SetActive (false);
					CanadianForest17.SetActive (false);
					FunkyTown18.SetActive (false);

					if (Map == 1)
							 Desert1.SetActive (true);

					else if (Map == 2)
							RedMt2.SetActive (true);

					else if (Map == 3)
							WaterCave3.SetActive (true);

					else if (Map == 4)
							AsianRuins4.SetActive (true);

					else if (Map == 5)
							 Darkcave5.SetActive (true);

					else {
							Desert1.SetActive (false);
							RedMt2.SetActive (false);
							WaterCave3.SetActive (false);
							AsianRuins4.SetActive (false);
							Darkcave5.SetActive (false);
					}
		}


	// Mode 2 does not set Level or PortalEnter here, so Level keeps its serialized value, and the
	// first portal entry moves to the stage after that value.
	if (Mode == 2) {
			
			Level1.SetActive (true);
			Level2.SetActive (false);
			Level3.SetActive (false);
			Level4.SetActive (false);
			

			// Only y changes; x and z keep the portal's position from the scene.
			int newY = 400;
			Vector3 temp = transform.position;
			temp.y = newY;
			transform.position = temp;
		
			// Map is 1 to 18 because 19 is exclusive; unlike Modes 1 and 3, no map is switched off
			// before the pick.
			Map = Random.Range (1, 19);
			
			if (Map == 1) {
				Desert1.SetActive (true);
			} else if (Map == 2) {
				RedMt2.SetActive (true);
			} else if (Map == 3) {
				WaterCave3.SetActive (true);
			} else if (Map == 4) {
				AsianRuins4.SetActive (true);
			} else if (Map == 5) {
				Darkcave5.SetActive (true);
			} else if (Map == 6) {
				BlueMtn6.SetActive (true);
			} else if (Map == 7) {
				NightForest7.SetActive (true);
			} else if (Map == 8) {
				BlueJungle8.SetActive (true);
			} else if (Map == 9) {
				NorthOver9.SetActive (true);
			} else if (Map == 10) {
				GreenWalk10.SetActive (true);
			} else if (Map == 11) {
				PurpleMidnight11.SetActive (true);
			} else if (Map == 12) {
				BeachTime12.SetActive (true);
			} else if (Map == 13) {
				MoonLight13.SetActive (true);
			} else if (Map == 14) {
				Halloween14.SetActive (true);
			} else if (Map == 15) {
				DeepJungle15.SetActive (true);
			} else if (Map == 16) {
				MidOcean16.SetActive (true);
			} else if (Map == 17) {
				CanadianForest17.SetActive (true);
			} else if (Map == 18) {
				FunkyTown18.SetActive (true);
			} else {
				Desert1.SetActive (false);
				RedMt2.SetActive (false);
				WaterCave3.SetActive (false);
				AsianRuins4.SetActive (false);
				Darkcave5.SetActive (false);

				BlueMtn6.SetActive (false);
				NightForest7.SetActive (false);
				BlueJungle8.SetActive (false);
				NorthOver9.SetActive (false);
				GreenWalk10.SetActive (false);
				PurpleMidnight11.SetActive (false);
				BeachTime12.SetActive (false);
				MoonLight13.SetActive (false);
				Halloween14.SetActive (false);
				DeepJungle15.SetActive (false);
				MidOcean16.SetActive (false);
				CanadianForest17.SetActive (false);
				FunkyTown18.SetActive (false);
			}
		}
	}

	
	public virtual void Start () {
		
	}

	
	public virtual void Update () {
		
	}
	
	/// <summary>
	/// Returning IEnumerator makes Unity run this as a coroutine, so the one-second wait at the end
	/// does not stall the frame; contact with any object not named below does nothing.
	/// </summary>
	public virtual IEnumerator OnTriggerEnter2D(Collider2D other) {
		
				// Names are compared exactly, so renaming a character object in the scene stops it
				// from triggering the portal.
				if (other.gameObject.name == "GreenDragon" ||
						other.gameObject.name == "BlueBob" ||
						other.gameObject.name == "RedDragon" ||
			other.gameObject.name == "Dino" ||
			other.gameObject.name == "YG" ||
			other.gameObject.name == "Cyan") {  
						Transition.SetActive (true);
						AudioPortal.Play();
			PortalEnter = true;
			Level = Level + 1;
			// Objects tagged Clone and Coins are destroyed on every entry, before the next stage
			// is set up; Destroy takes effect at the end of the current frame.
			GameObject[] Clones = GameObject.FindGameObjectsWithTag ("Clone");
	foreach (GameObject Clone in Clones) 
		Destroy(Clone);
			
			GameObject[] Coins = GameObject.FindGameObjectsWithTag ("Coins");
	foreach (GameObject Coin in Coins) 
		Destroy(Coin);

			// Level was raised just once above, so at most one of the stage branches below runs. A
			// fifth or later entry matches none of them, so only the transition, sound and
			// clean-up happen.
			if (Level == 2){
				// Map 1 to 5 selects one of maps 6-10, and the portal moves to x = 800.
				Map = Random.Range (1, 6);
					int newX = 800;
				Vector3 temp = transform.position;
						temp.x = newX;
						transform.position = temp;
			
			Level1.SetActive (false);
			Level2.SetActive (true);
			Level3.SetActive (false);
			Level4.SetActive (false);
			
			// BlueMtn6 to GreenWalk10 are switched off too, as a Time Attack run can start on one
			// of them; one of them is switched on just below.
			Desert1.SetActive (false);
			RedMt2.SetActive (false);
			WaterCave3.SetActive (false);
			AsianRuins4.SetActive (false);
			Darkcave5.SetActive (false);
			BlueMtn6.SetActive (false);
			NightForest7.SetActive (false);
			BlueJungle8.SetActive (false);
			NorthOver9.SetActive (false);
			GreenWalk10.SetActive (false);
			PurpleMidnight11.SetActive (false);
			BeachTime12.SetActive (false);
			MoonLight13.SetActive (false);
			Halloween14.SetActive (false);
			DeepJungle15.SetActive (false);
			MidOcean16.SetActive (false);
			CanadianForest17.SetActive (false);
			FunkyTown18.SetActive (false);
					
					
			if (Map == 1) {
				BlueMtn6.SetActive (true);
		} else if (Map == 2) {
				NightForest7.SetActive (true);
		} else if (Map == 3) {
				BlueJungle8.SetActive (true);
		} else if (Map == 4) {
				NorthOver9.SetActive (true);
		} else if (Map == 5) {
				GreenWalk10.SetActive (true);
		} else {
						BlueMtn6.SetActive (false);
						NightForest7.SetActive (false);
						BlueJungle8.SetActive (false);
						NorthOver9.SetActive (false);
						GreenWalk10.SetActive (false);
		}
	}
			
			if (Level == 3){
				// Map 1 to 4 selects one of maps 11-14, and the portal moves to x = 1500.
				Map = Random.Range (1, 5);
				int newX = 1500;
				Vector3 temp = transform.position;
				temp.x = newX;
				transform.position = temp;
				
				Level1.SetActive (false);
				Level2.SetActive (false);
				Level3.SetActive (true);
				Level4.SetActive (false);
				
				// Maps 11-14 are not switched off in this list, so any of them that is already
				// active stays active beside the new pick.
				Desert1.SetActive (false);
				RedMt2.SetActive (false);
				WaterCave3.SetActive (false);
				AsianRuins4.SetActive (false);
				Darkcave5.SetActive (false);
				BlueMtn6.SetActive (false);
				NightForest7.SetActive (false);
				BlueJungle8.SetActive (false);
				NorthOver9.SetActive (false);
				GreenWalk10.SetActive (false);
				DeepJungle15.SetActive (false);
				MidOcean16.SetActive (false);
				CanadianForest17.SetActive (false);
				FunkyTown18.SetActive (false);
				
				if (Map == 1) {
					PurpleMidnight11.SetActive (true);
				} else if (Map == 2) {
					BeachTime12.SetActive (true);
				} else if (Map == 3) {
					MoonLight13.SetActive (true);
				} else if (Map == 4) {
					Halloween14.SetActive (true);
				} else {
						PurpleMidnight11.SetActive (false);
						BeachTime12.SetActive (false);
						MoonLight13.SetActive (false);
						Halloween14.SetActive (false);
				}
		}	
			if (Level == 4){
				Map = Random.Range (1, 5);
				// Stage 4 changes y to 400 instead of x, so x keeps its last value, which is 1500
				// after stage 3.
				int newY = 400;
				Vector3 temp = transform.position;
				temp.y = newY;
				transform.position = temp;
				
				Level1.SetActive (false);
				Level2.SetActive (false);
				Level3.SetActive (false);
				Level4.SetActive (true);
				
				// Maps 15-18 are left out here, in the same way stage 3 leaves 11-14 alone.
				Desert1.SetActive (false);
				RedMt2.SetActive (false);
				WaterCave3.SetActive (false);
				AsianRuins4.SetActive (false);
				Darkcave5.SetActive (false);
				BlueMtn6.SetActive (false);
				NightForest7.SetActive (false);
				BlueJungle8.SetActive (false);
				NorthOver9.SetActive (false);
				GreenWalk10.SetActive (false);
				PurpleMidnight11.SetActive (false);
				BeachTime12.SetActive (false);
				MoonLight13.SetActive (false);
				Halloween14.SetActive (false);
				
				if (Map == 1) {
					DeepJungle15.SetActive (true);
				} else if (Map == 2) {
					MidOcean16.SetActive (true);
				} else if (Map == 3) {
					CanadianForest17.SetActive (true);
				} else if (Map == 4) {
					FunkyTown18.SetActive (true);
				} else {
						DeepJungle15.SetActive (false);
						MidOcean16.SetActive (false);
						CanadianForest17.SetActive (false);
						FunkyTown18.SetActive (false);
					
				}
				
				
			}

			// WaitForSeconds counts scaled time, so a Time.timeScale of 0 keeps Transition on
			// screen.
			yield return new WaitForSeconds(1);
						Transition.SetActive(false);
			
					}
		}
	
	/// <summary>
	/// Adds a new AudioSource component to this object on every call and returns it. Awake calls it
	/// once, which gives a non-looping source at full volume that does not play on load.
	/// </summary>
	public virtual AudioSource AddAudio(AudioClip clip, bool loop, bool playAwake, float vol) {
        AudioSource newAudio = (AudioSource) gameObject.AddComponent(typeof(AudioSource));
        newAudio.clip = clip;
        newAudio.loop = loop;
        newAudio.playOnAwake = playAwake;
        newAudio.volume = vol;
        return newAudio;
    }
	
}
