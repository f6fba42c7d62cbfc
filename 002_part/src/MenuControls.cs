/*
 * Slides the camera along x between fixed menu positions. Button handlers set TargetPosition and
 * play a sound, and Update eases the camera toward that target every frame.
 */
using UnityEngine;

public class MenuControls : MonoBehaviour
{

	public AudioClip ClipPlayUI ;
	public AudioClip ClipNext ;
	public AudioSource AudioPlayUI ;
	public AudioSource AudioNext ;
	
	public Transform CameraTransform  ;
	public float CameraSpeed ;	
	public float TargetPosition ;
	
	public float smooth ;
	
	public float positionA ;
	public float positionB ;
	public float positionC ;
	/// <summary>
	/// This field is static, so the value Start writes is shared by every instance and can be read
	/// without one.
	/// </summary>
	static public float positionD;
	
	public float positionE ;
	
	public  virtual void Awake  (){	
		
		AudioPlayUI = AddAudio(ClipPlayUI,false,false, 1);
		AudioNext = AddAudio(ClipNext,false,false, 1);

	}
	
	public  virtual void Start  (){
		
		CameraSpeed = 4;
		
		// Smooth is computed once from the first frame's deltaTime and then reused. With speed 4
		// at 60 fps, 1 - 0.5^(4/60) is about 0.045, so each frame closes about 4.5% of the
		// remaining gap. Moving from -36 to 18, the first step is about 2.4 units.
		smooth = 1 - Mathf.Pow(0.5f,Time.deltaTime * CameraSpeed);
		
		
		positionA = -36;
		positionB = -18;
		positionC = 0;		
		positionD = 18;
		
		
		positionE = -54;

		 

		
		// The menu starts at the front screen.
		TargetPosition = positionA;
		
		
	}
	
	
	
	public  virtual void Update  (){
		
		// The lerp starts from this object's x position. Only the camera's x is replaced; its y
		// and z stay as they are.
		float X = Mathf.Lerp(transform.position.x,TargetPosition,smooth)  ;
		
		Vector3 newPosition = CameraTransform.position;
        newPosition.x = X;
        CameraTransform.position = newPosition;
		
	} 

	
	public  virtual void Front  (){
		TargetPosition = positionA;
		AudioNext.Play();
	}
	


	public  virtual void Level  (){
		TargetPosition = positionD;
		AudioNext.Play();
	}
	
	/// <summary>
	/// Play goes to the same target as Level but plays the play sound instead of the next sound.
	/// </summary>
	public  virtual void Play  (){
		
		TargetPosition = positionD;
		AudioPlayUI.Play();
	}
	
	public  virtual void ChSelect  (){
		TargetPosition = positionB;
		AudioNext.Play();
	}

	public  virtual void  Upgrade () {			
		TargetPosition = positionC;
		AudioNext.Play();
	}

	//Play UI Sound
	public virtual AudioSource AddAudio  (AudioClip clip ,bool  loop ,bool  playAwake ,float  vol ){
		AudioSource newAudio = (AudioSource) gameObject.AddComponent(typeof(AudioSource));
		newAudio.clip = clip;
		newAudio.loop = loop;
		newAudio.playOnAwake = playAwake;
		newAudio.volume = vol;

		return newAudio;
		
	}
	

}
