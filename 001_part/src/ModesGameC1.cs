using UnityEngine;

public class ModesGameC1 : MonoBehaviour {

	public int Mode;

	// Use this for initialization
	void Start () {
	
		// A missing "Mode" key reads as 0, which matches no branch and leaves PerkGen as set in
		// the scene.
		Mode = PlayerPrefs.GetInt ("Mode");

		if (Mode == 1) {
			GetComponent<PerkGen>().enabled = true;
		}
		if (Mode == 2) {

			GetComponent<PerkGen>().enabled = false;
		}
		if (Mode == 3) {

			GetComponent<PerkGen>().enabled = true;
		}

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
