/*
 * Pause screen that shows the panel for the saved mode and refreshes the score every frame from
 * the static Points.PlayerScore. In mode 1 it also shows either the distance still needed to beat
 * the best run or the current distance, both read from static fields on Desert1.
 */
using UnityEngine;
using UnityEngine.UI;

public class PausePanel : MonoBehaviour {
	
	
	
	public Text distanceUI;
	public Text scoreUI;
	
	public GameObject distance ;
	public GameObject DTB ;	
	
	public int Mode ;
	
	public GameObject Mode1 ;
	public GameObject Mode2 ;
	public GameObject Mode3 ;
	
	public virtual void Start(){
		
		Mode = PlayerPrefs.GetInt("Mode");
	
	
		if (Mode == 1){
			Mode1.SetActive(true);
			Mode2.SetActive(false);
			Mode3.SetActive(false);
		}
	
		if (Mode == 2){
			Mode1.SetActive(false);
			Mode2.SetActive(true);
			Mode3.SetActive(false);
		}
	
		if (Mode == 3){
			Mode1.SetActive(false);
			Mode2.SetActive(false);
			Mode3.SetActive(true);
		}
}
	
public virtual void Update  (){
		
		scoreUI.text = Points.PlayerScore.ToString("0");
		
		if (Mode == 1){
			// When the current distance equals the best, neither branch runs, so the text and the
			// two objects keep their last state.
			if (Desert1.MaxDistance1 > Desert1.CurrentDistance){
				distanceUI.text = Desert1.DistanceToBest.ToString("0") + "m";
				DTB.SetActive(true);
				distance.SetActive(false);
			}
			if (Desert1.MaxDistance1 < Desert1.CurrentDistance){
				distanceUI.text = Desert1.CurrentDistance.ToString("0") + "m";
				DTB.SetActive(false);
				distance.SetActive(true);
				
			}
			
		}
		
		if (Mode == 2){				
			scoreUI.text = Points.PlayerScore.ToString("0");				
		}
		
		
		if (Mode == 3){			
			scoreUI.text = Points.PlayerScore.ToString("0");
			
		}
		
	
	} 
}
