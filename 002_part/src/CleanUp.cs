using UnityEngine; 
using System; 

[Serializable] 
public class CleanUp : MonoBehaviour 
{
	
	// Number of frames to wait between distance checks (240 frames).
	public int framesToSkip;
	
	// Start is called before the first frame update.
	public virtual void Start ()
	{
		// Initialize the counter
		framesToSkip = 240;
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		// Check to see if we need to skip a frame
		if(framesToSkip > 0)
			// Skip a frame
			framesToSkip--;
		
		// If no frames need to be skipped...
		if(framesToSkip == 0)
		{
			// Reset the counter
			framesToSkip = 240;
			
			// Nothing is removed once any game-over flag is set.
			if (GreenDragon.GameOver1 == false && BlueBob.GameOver2 == false && RedDragon.GameOver3 == false && Dino.GameOver4 == false && YG.GameOver5 == false && Cyan.GameOver6 == false)
				if (!(GameObject.FindGameObjectWithTag ("Player").transform.position.x - transform.position.x <= 10))
					Destroy (gameObject);
		}
	}
	


}
