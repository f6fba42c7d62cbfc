/*
 * Shows and picks the second character's skin on the menu screen. Start reads Char2Skin and calls
 * the matching skin method, sending 0 to bbSkin3. Each skin method, when Menu1.scrollPlus is 1,
 * stores its number, saves it to PlayerPrefs, plays the pick sound and tints the body, both wing
 * sprites and the inner antlers. Awake creates the audio source, so it exists before Start or any
 * skin method calls Play. BbSkins reads the same Char2Skin key when play begins.
 */
using UnityEngine;

[System.Serializable]
public class BbSkinsMenu : MonoBehaviour {

	public SpriteRenderer Body;
	public SpriteRenderer AntlersIn;
	public SpriteRenderer Wings1a;
	public SpriteRenderer Wings2a;
	
	public Vector4 BodyColor;
	public Vector4 WingColor;

	public float valueR1;
	public float valueG1;
	public float valueB1;
	
	public float valueR2;
	public float valueG2;
	public float valueB2;

	public float valueR3;
	public float valueG3;
	public float valueB3;

	/// <summary>
	/// Holds the chosen skin number, the value written to Char2Skin.
	/// </summary>
	public int Skin;

	/// <summary>
	/// Set to 255 in Start; the skin methods divide by it to turn 0–255 channels into 0–1, so they
	/// need Start to have run.
	/// </summary>
	public float TFF;

	public AudioClip ClipColorPick;
	/// <summary>
	/// Created in Awake by AddAudio, which replaces any value set in the inspector.
	/// </summary>
	public AudioSource AudioColorPick;
	
	public virtual void Awake () {
		// Not looping, not playing on awake and at full volume, so it sounds only when a skin
		// method calls Play.
		AudioColorPick = AddAudio(ClipColorPick, false, false, (1.0f));
	}
	
	public virtual void Start() {
		// An unsaved key reads as 0, which takes the bbSkin3 branch.
		Skin = PlayerPrefs.GetInt("Char2Skin");
		TFF = 255.0f;
		// Skin 0 shows the bbSkin3 colours; when the check in bbSkin3 passes it also saves 3 to
		// Char2Skin and plays the pick sound, so the stored value stops being 0.
		if (Skin == 0) {
			bbSkin3();
		}
		// Every call below is subject to the same Menu1.scrollPlus check, so if it is not 1 when
		// Start runs, the sprites keep their scene colours and nothing is saved.
		if (Skin == 1) {
			bbSkin1();
		}
		if (Skin == 2) {
			bbSkin2();
		}
		if (Skin == 3) {
			bbSkin3();
		}
		if (Skin == 4) {
			bbSkin4();
		}
		if (Skin == 5) {
			bbSkin5();
		}
		if (Skin == 6) {
			bbSkin6();
		}
		if (Skin == 7) {
			bbSkin7();
		}
		if (Skin == 8) {
			bbSkin8();
		}
	}

	//Change skin colors on the menu screen

	public virtual void bbSkin1 (){

		// When Menu1.scrollPlus is anything but 1 the whole method does nothing: no save, no sound
		// and no tint.
		if (Menu1.scrollPlus == 1) {
			Skin = 1;
			AudioColorPick.Play();
			// Save writes the preference to storage right away instead of waiting for the
			// application to quit.
			PlayerPrefs.SetInt("Char2Skin", Skin);
			PlayerPrefs.Save();
			
			valueR1 = 255.0f / TFF;
			valueG1 = 255.0f / TFF;
			valueB1 = 0.0f / TFF; 
			
			valueR2 = 255.0f / TFF;
			valueG2 = 255.0f / TFF;
			valueB2 = 0.0f / TFF; 
			
			valueR3 = 255.0f / TFF;
			valueG3 = 255.0f / TFF;
			valueB3 = 0.0f / TFF; 
			
			BodyColor = new Color (valueR1, valueG1, valueB1, (1));	
			WingColor = new Color (valueR3, valueG3, valueB3, (1));
			
			// The menu tints these four renderers, while BbSkins in play also tints the shades and
			// the eye shadow.
			Body.color = BodyColor;
			Wings1a.color = BodyColor;
			Wings2a.color = BodyColor;
			AntlersIn.color = BodyColor;
		}
	}
	
	public virtual void bbSkin2 (){

		if (Menu1.scrollPlus == 1) {
			Skin = 2;
			AudioColorPick.Play();
			PlayerPrefs.SetInt("Char2Skin", Skin);
			PlayerPrefs.Save();
			
			valueR1 = 255.0f / TFF;
			valueG1 = 26.0f / TFF;
			valueB1 = 26.0f / TFF; 
			
			valueR2 = 255.0f / TFF;
			valueG2 = 26.0f / TFF;
			valueB2 = 26.0f / TFF; 
			
			valueR3 = 255.0f / TFF;
			valueG3 = 26.0f / TFF;
			valueB3 = 26.0f / TFF; 
			
			BodyColor = new Color (valueR1, valueG1, valueB1, (1));	
			WingColor = new Color (valueR3, valueG3, valueB3, (1));
			
			Body.color = BodyColor;
			Wings1a.color = BodyColor;
			Wings2a.color = BodyColor;
			AntlersIn.color = BodyColor;
		}
	}
	
	public virtual void bbSkin3 (){

		if (Menu1.scrollPlus == 1) {
			Skin = 3;
			AudioColorPick.Play();
			PlayerPrefs.SetInt("Char2Skin", Skin);
			PlayerPrefs.Save();

			valueR1 = 38.0f / TFF;
			valueG1 = 147.0f / TFF;
			valueB1 = 255.0f / TFF; 
			
			valueR2 = 38.0f / TFF;
			valueG2 = 147.0f / TFF;
			valueB2 = 255.0f / TFF; 
			
			valueR3 = 38.0f / TFF;
			valueG3 = 147.0f / TFF;
			valueB3 = 255.0f / TFF; 
			
			BodyColor = new Color (valueR1, valueG1, valueB1, (1));	
			WingColor = new Color (valueR3, valueG3, valueB3, (1));
			
			Body.color = BodyColor;
			Wings1a.color = BodyColor;
			Wings2a.color = BodyColor;
			AntlersIn.color = BodyColor;
		}
	}
	
	public virtual void bbSkin4 (){

		if (Menu1.scrollPlus == 1) {
			Skin = 4;
			AudioColorPick.Play();
			PlayerPrefs.SetInt("Char2Skin", Skin);
			PlayerPrefs.Save();

			valueR1 = 44.0f / TFF;
			valueG1 = 234.0f / TFF;
			valueB1 = 19.0f / TFF; 
			
			valueR2 = 44.0f / TFF;
			valueG2 = 234.0f / TFF;
			valueB2 = 19.0f / TFF; 
			
			valueR3 = 44.0f / TFF;
			valueG3 = 234.0f / TFF;
			valueB3 = 19.0f / TFF; 
			
			BodyColor = new Color (valueR1, valueG1, valueB1, (1));	
			WingColor = new Color (valueR3, valueG3, valueB3, (1));
			
			Body.color = BodyColor;
			Wings1a.color = BodyColor;
			Wings2a.color = BodyColor;
			AntlersIn.color = BodyColor;
		}
	}
	
	/// <summary>
	/// 207/255 ≈ 0.812, 98/255 ≈ 0.384 and 255/255 = 1.
	/// </summary>
	public virtual void bbSkin5 (){

		if (Menu1.scrollPlus == 1) {
			Skin = 5;
			AudioColorPick.Play();
			PlayerPrefs.SetInt("Char2Skin", Skin);
			PlayerPrefs.Save();

			valueR1 = 207.0f / TFF;
			valueG1 = 98.0f / TFF;
			valueB1 = 255.0f / TFF; 
			
			valueR2 = 207.0f / TFF;
			valueG2 = 98.0f / TFF;
			valueB2 = 255.0f / TFF; 
			
			valueR3 = 207.0f / TFF;
			valueG3 = 98.0f / TFF;
			valueB3 = 255.0f / TFF; 
			
			BodyColor = new Color (valueR1, valueG1, valueB1, (1));	
			WingColor = new Color (valueR3, valueG3, valueB3, (1));
			
			Body.color = BodyColor;
			Wings1a.color = BodyColor;
			Wings2a.color = BodyColor;
			AntlersIn.color = BodyColor;
		}
	}
	
	public virtual void bbSkin6 (){

		if (Menu1.scrollPlus == 1) {
			Skin = 6;
			AudioColorPick.Play();
			PlayerPrefs.SetInt("Char2Skin", Skin);
			PlayerPrefs.Save();

			valueR1 = 255.0f / TFF;
			valueG1 = 144.0f / TFF;
			valueB1 = 24.0f / TFF; 
			
			valueR2 = 255.0f / TFF;
			valueG2 = 144.0f / TFF;
			valueB2 = 24.0f / TFF; 
			
			valueR3 = 255.0f / TFF;
			valueG3 = 144.0f / TFF;
			valueB3 = 24.0f / TFF; 
			
			BodyColor = new Color (valueR1, valueG1, valueB1, (1));	
			WingColor = new Color (valueR3, valueG3, valueB3, (1));
			
			Body.color = BodyColor;
			Wings1a.color = BodyColor;
			Wings2a.color = BodyColor;
			AntlersIn.color = BodyColor;
		}
	}
	
	public virtual void bbSkin7 (){

		if (Menu1.scrollPlus == 1) {
			Skin = 7;
			AudioColorPick.Play();
			PlayerPrefs.SetInt("Char2Skin", Skin);
			PlayerPrefs.Save();

			valueR1 = 45.0f / TFF;
			valueG1 = 255.0f / TFF;
			valueB1 = 246.0f / TFF; 
			
			valueR2 = 45.0f / TFF;
			valueG2 = 255.0f / TFF;
			valueB2 = 246.0f / TFF; 
			
			valueR3 = 45.0f / TFF;
			valueG3 = 255.0f / TFF;
			valueB3 = 246.0f / TFF; 
			
			BodyColor = new Color (valueR1, valueG1, valueB1, (1));	
			WingColor = new Color (valueR3, valueG3, valueB3, (1));
			
			Body.color = BodyColor;
			Wings1a.color = BodyColor;
			Wings2a.color = BodyColor;
			AntlersIn.color = BodyColor;
		}
	}
	
	/// <summary>
	/// 120/255 ≈ 0.471 in each channel gives a grey tint.
	/// </summary>
	public virtual void bbSkin8 (){

		if (Menu1.scrollPlus == 1) {
			Skin = 8;
			AudioColorPick.Play();
			PlayerPrefs.SetInt("Char2Skin", Skin);
			PlayerPrefs.Save();

			valueR1 = 120.0f / TFF;
			valueG1 = 120.0f / TFF;
			valueB1 = 120.0f / TFF; 
			
			valueR2 = 120.0f / TFF;
			valueG2 = 120.0f / TFF;
			valueB2 = 120.0f / TFF; 
			
			valueR3 = 120.0f / TFF;
			valueG3 = 120.0f / TFF;
			valueB3 = 120.0f / TFF; 
			
			BodyColor = new Color (valueR1, valueG1, valueB1, (1));	
			WingColor = new Color (valueR3, valueG3, valueB3, (1));
			
			Body.color = BodyColor;
			Wings1a.color = BodyColor;
			Wings2a.color = BodyColor;
			AntlersIn.color = BodyColor;
		}
	}

	/// <summary>
	/// Adds a new AudioSource to this object on each call and returns it with the given clip,
	/// looping, play-on-awake and volume, so each further call stacks another source.
	/// </summary>
	public AudioSource AddAudio (AudioClip clip, bool loop, bool playAwake, float vol)
	{
		AudioSource audNew = gameObject.AddComponent (typeof(AudioSource)) as AudioSource;
		audNew.clip = clip;
		audNew.loop = loop;
		audNew.playOnAwake = playAwake;
		audNew.volume = vol;
		return audNew;
	}
}
