/*
 * Toggles two pairs of menu panels and plays a button click on each toggle. The click comes from
 * an AudioSource that Awake adds to this object.
 */
using UnityEngine;

public class Menu3 : MonoBehaviour
{

	//Characters Layout Sound
	public GameObject StatList;
	public GameObject SkinList;
	public GameObject infoPanel;
	public GameObject characters;
	public AudioClip ClipButton;
	public AudioSource AudioButton;
	
	/// <summary>
	/// The click source is created in Awake, so AudioButton is already set when a toggle handler
	/// calls Play on it.
	/// </summary>
	public virtual void Awake(){	
	//Characters Layout Sound
	AudioButton = AddAudio(ClipButton,false,false, 1f);
	}

	public virtual void Start(){
	}

	public virtual void Update(){
	}

	//Characters Layout Sound
	public virtual void  onColors  (){
		AudioButton.Play();
		// The stat list's current state decides the swap, so after each call one list is active
		// and the other is hidden.
		if (StatList.activeSelf){
			SkinList.SetActive(true);
			StatList.SetActive(false);
		}
		else{
			SkinList.SetActive(false);
			StatList.SetActive(true);
		}
	}
	
	//Character Layout Sound
	public virtual void  onInfoPanel  (){
		AudioButton.Play();
		// The info panel and the character panel swap in the same way, so only one of the two
		// shows after a call.
		if (infoPanel.activeSelf){
			infoPanel.SetActive(false);
			characters.SetActive(true);

		}
		else{
			infoPanel.SetActive(true);
			characters.SetActive(false);

		}
	}
	
	//Characters Layout Sound
	public virtual AudioSource AddAudio  (AudioClip clip ,bool  loop ,bool  playAwake ,float  vol ){
		// Each call adds another AudioSource component to this object. Calling it again stacks
		// more sources instead of reusing one.
		AudioSource newAudio = (AudioSource) gameObject.AddComponent(typeof(AudioSource));
		newAudio.clip = clip;
		newAudio.loop = loop;
		newAudio.playOnAwake = playAwake;
		newAudio.volume = vol;
		return newAudio;
	}
}
