/*
 * Reads the saved "Mode" preference once at startup and switches BossBGen and BC3 on or off for
 * that mode.
 */
using UnityEngine;

public class ModesGameC3 : MonoBehaviour {

	public int Mode;
	
	
	
	// Use this for initialization
	void Start () {
		
		// A missing key reads as 0, and 0 or any value other than 1, 2 or 3 leaves both components
		// unchanged.
		Mode = PlayerPrefs.GetInt ("Mode");
		
		if (Mode == 1) {
			
			GetComponent<BossBGen>().enabled = true;
			GetComponent<BC3>().enabled = true;
			
			
		}
		if (Mode == 2) {
			
			GetComponent<BossBGen>().enabled = false;
			GetComponent<BC3>().enabled = false;
			
			
		}
		if (Mode == 3) {
			
			GetComponent<BossBGen>().enabled = false;
			GetComponent<BC3>().enabled = true;
			
			
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
