using UnityEngine;

/// <summary>
/// A script of the older runner's Choppa2 scene; MainMenu.onStartGame clears its GameOver flag.
/// </summary>
public class BlueComet : MonoBehaviour {

	public static bool GameOver;
}
