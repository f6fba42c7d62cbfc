/*
 * Reads the saved "Mode" preference at startup and enables or disables BossPGen and BC2 to match
 * it.
 */
using UnityEngine;

public class ModesGameC2 : MonoBehaviour {

	public int Mode;



	// Use this for initialization
	void Start () {
	
		// GetInt returns 0 for a missing key, and any value outside 1 to 3 leaves both components
		// as set in the scene.
		Mode = PlayerPrefs.GetInt ("Mode");

		if (Mode == 1) {

			GetComponent<BossPGen>().enabled = true;
			GetComponent<BC2>().enabled = true;


		}
		if (Mode == 2) {
			
			GetComponent<BossPGen>().enabled = false;
			GetComponent<BC2>().enabled = false;

		
		}
		if (Mode == 3) {
			
			GetComponent<BossPGen>().enabled = false;
			GetComponent<BC2>().enabled = true;

		
		}
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
