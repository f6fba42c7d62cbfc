/*
 * Reads the saved "Mode" once in Start and shows the matching HUD. Mode 1 shows the inventory bar
 * with coins, points and distance. Mode 2 shows the timer bar with points, and mode 3 shows the
 * time counter with coins and points.
 */
using UnityEngine;

public class ModesGame : MonoBehaviour
{
	public int Mode;
	
	public GameObject InvBar ;
	public GameObject TimerBar ;
	public GameObject TimeCounter ;
	
	public GameObject CoinsUI;
	public GameObject PointsUI;
	public GameObject DistanceUI;
	
	public virtual void Start(){
	
	Mode = PlayerPrefs.GetInt("Mode");
	
	// Any value other than 1 to 3 leaves every object as it was set in the scene.
	if (Mode == 1){
		InvBar.SetActive(true);
		TimerBar.SetActive(false);
		TimeCounter.SetActive(false);
		
		CoinsUI.SetActive(true);
		PointsUI.SetActive(true);
		DistanceUI.SetActive(true);
		
	}
	
	if (Mode == 2){
		InvBar.SetActive(false);	
		TimerBar.SetActive(true);
		TimeCounter.SetActive(false);
		
		CoinsUI.SetActive(false);
		PointsUI.SetActive(true);
		DistanceUI.SetActive(false);
	}
	
	if (Mode == 3){
		InvBar.SetActive(false);
		TimerBar.SetActive(false);
		TimeCounter.SetActive(true);
		
		CoinsUI.SetActive(true);
		PointsUI.SetActive(true);
		DistanceUI.SetActive(false);
	}


}
	
public virtual void Update(){
		
		
		
	}

}
