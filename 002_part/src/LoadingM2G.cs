/*
 * Shows one of eight loading backgrounds at random, then loads the "Desert1" scene.
 */
using UnityEngine;

public class LoadingM2G : MonoBehaviour {

	public int LoadingScreen;
	public GameObject Bg1, Bg2, Bg3, Bg4, Bg5, Bg6, Bg7, Bg8;

	// Use this for initialization
	void Start () 
	{
		Bg1.SetActive (false);
		Bg2.SetActive (false);
		Bg3.SetActive (false);
		Bg4.SetActive (false);
		Bg5.SetActive (false);
		Bg6.SetActive (false);
		Bg7.SetActive (false);
		Bg8.SetActive (false);
		// Integer Range leaves out 9, so the value is 1 to 8. Exactly one of the eight hidden
		// backgrounds is turned back on.
		LoadingScreen = UnityEngine.Random.Range (1, 9);
		if (LoadingScreen == 1) 
		{
			Bg1.SetActive (true);
		}
		if (LoadingScreen == 2) 
		{
			Bg2.SetActive (true);
		}
		if (LoadingScreen == 3) 
		{
			Bg3.SetActive (true);
		}
		if (LoadingScreen == 4) 
		{
			Bg4.SetActive (true);
		}
		if (LoadingScreen == 5) 
		{
			Bg5.SetActive (true);
		}
		if (LoadingScreen == 6) 
		{
			Bg6.SetActive (true);
		}
		if (LoadingScreen == 7) 
		{
			Bg7.SetActive (true);
		}
		if (LoadingScreen == 8) 
		{
			Bg8.SetActive (true);
		}
		Application.LoadLevel ("Desert1");
	}
}
