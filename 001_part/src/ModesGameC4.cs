/*
 * Reads the saved "Mode" preference once at startup and switches BossRGen and BC4 on or off for
 * that mode.
 */
using UnityEngine;

public class ModesGameC4 : MonoBehaviour {

	public int Mode;
	
	
	
	// Use this for initialization
	void Start () {
		
		// A missing key reads as 0, and 0 or any value other than 1, 2 or 3 leaves both components
		// unchanged.
		Mode = PlayerPrefs.GetInt ("Mode");
		
		if (Mode == 1) {
			
			GetComponent<BossRGen>().enabled = true;
			GetComponent<BC4>().enabled = true;
			
			
		}
		if (Mode == 2) {
			
			GetComponent<BossRGen>().enabled = false;
			GetComponent<BC4>().enabled = false;
			
			
		}
		if (Mode == 3) {
			
			GetComponent<BossRGen>().enabled = false;
			GetComponent<BC4>().enabled = true;
			
			
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
