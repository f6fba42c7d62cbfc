/*
 * Shows and saves the character's skin choice on a menu: five sprite renderers are painted with
 * one of eight palettes, and the chosen number is written to PlayerPrefs under "Char1Skin", the
 * key GdSkins reads. Awake creates the AudioSource for the pick sound, then Start reads the saved
 * number and calls the matching gdSkinN. Each gdSkinN acts only while the static Menu1.scrollPlus
 * is 0; it then plays the sound, saves the number and repaints, and otherwise does nothing at all.
 */
using UnityEngine;

[System.Serializable]
public class GdSkinsMenu : MonoBehaviour {

		
	public SpriteRenderer Body;
	public SpriteRenderer Tummy;
	public SpriteRenderer Wings1a;
	public SpriteRenderer Wings1b;
	public SpriteRenderer Wings2;

	public Vector4 BodyColor;
	public Vector4 TummyColor; 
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
	public int Skin;
	/// <summary>
	/// Set to 255 in Start; every paint divides byte channels by it, so a gdSkinN call before Start
	/// would divide by the default 0.
	/// </summary>
	public float TFF;
	public AudioClip ClipColorPick;
	public AudioSource AudioColorPick;
	
	// Use this for initialization
	public virtual void Awake () {	
		
		
		// Created in Awake so the source exists before Start, whose skin calls play it; it does
		// not loop, does not play on awake, and plays at full volume.
		AudioColorPick = AddAudio(ClipColorPick, false, false, 1.0f);
		
	}
	
	
	
	public virtual void Start () 
	{
		// A key that was never saved reads as 0.
		Skin = PlayerPrefs.GetInt("Char1Skin");
		TFF = 255;
		
		// 0 has no palette here and is shown as skin 4; if scrollPlus is 0 that call also saves 4,
		// so after a first run with no saved key, GdSkins will read 4 rather than 0.
		if (Skin == 0)
		gdSkin4();
		
		// Because the skin methods also play the sound and save, opening the menu with scrollPlus
		// at 0 plays the pick sound and saves the stored number again; values below 0 or above 8
		// leave the renderers unchanged.
		if (Skin == 1)
		gdSkin1();
		
		if (Skin == 2)
		gdSkin2();
		
		if (Skin == 3)
		gdSkin3();
		
		if (Skin == 4)
		gdSkin4();
		
		if (Skin == 5)
		gdSkin5();
		
		if (Skin == 6)
		gdSkin6();
		
		if (Skin == 7)
		gdSkin7();
		
		if (Skin == 8)
		gdSkin8();

	}
	
	
	public virtual void gdSkin1()
	
	{	
		// A pick counts only while scrollPlus is 0; otherwise the call changes no colour, saves
		// nothing and plays no sound, and this holds for the calls made from Start too.
		if (Menu1.scrollPlus == 0 )	{
		    
			AudioColorPick.Play();
			Skin = 1;
			// Save writes the modified preferences to disk at once instead of when the application
			// quits.
			PlayerPrefs.SetInt("Char1Skin", Skin);
			PlayerPrefs.Save();
					// The channels are the same as in GdSkins.gdSkin1, for example 255/255 = 1 and
					// 0/255 = 0, so the menu preview matches the in-game skin.
					valueR1 = 255 / TFF; valueG1 = 255 / TFF; valueB1 = 0 / TFF;
					valueR2 = 255 / TFF; valueG2 = 255 / TFF; valueB2 = 255 / TFF;
					valueR3 = 255 / TFF; valueG3 = 255 / TFF; valueB3 = 0 / TFF;
		BodyColor = new Color(valueR1, valueG1, valueB1,1);
		TummyColor = new Color(valueR2, valueG2, valueB2,1);
		WingColor = new Color(valueR3, valueG3, valueB3,1);
		// Only five renderers are painted here; there are no BottomShade or EyeShadow parts, but
		// each remaining part takes the same colour as in GdSkins.
		Body.color = BodyColor;
		Tummy.color = TummyColor;
		Wings1a.color = WingColor;
		Wings1b.color = BodyColor;
		Wings2.color = WingColor;
		}

	}
	
	public virtual void gdSkin2()
	
	{	
		if (Menu1.scrollPlus == 0 )	
		{
			Skin = 2;
			AudioColorPick.Play();
			PlayerPrefs.SetInt("Char1Skin", Skin);
			PlayerPrefs.Save();
				valueR1 = 255 / TFF; valueG1 = 21 / TFF; valueB1 = 21 / TFF;
				valueR2 = 255 / TFF; valueG2 = 255 / TFF; valueB2 = 255 / TFF;
				valueR3 = 255 / TFF; valueG3 = 21 / TFF; valueB3 = 21 / TFF;
		BodyColor = new Color(valueR1, valueG1, valueB1,1);
		TummyColor = new Color(valueR2, valueG2, valueB2,1);
		WingColor = new Color(valueR3, valueG3, valueB3,1);
		Body.color = BodyColor;
		Tummy.color = TummyColor;
		Wings1a.color = WingColor;
		Wings1b.color = BodyColor;
		Wings2.color = WingColor;
		}

	}
	
	public virtual void gdSkin3()
	
	{	
		if (Menu1.scrollPlus == 0 )	
		{
			Skin = 3;
			AudioColorPick.Play();
			PlayerPrefs.SetInt("Char1Skin", Skin);
			PlayerPrefs.Save();
				valueR1 = 41 / TFF; valueG1 = 87 / TFF; valueB1 = 255 / TFF;
				valueR2 = 255 / TFF; valueG2 = 255 / TFF; valueB2 = 255 / TFF;
				valueR3 = 41 / TFF; valueG3 = 87 / TFF; valueB3 = 255 / TFF;
		BodyColor = new Color(valueR1, valueG1, valueB1,1);
		TummyColor = new Color(valueR2, valueG2, valueB2,1);
		WingColor = new Color(valueR3, valueG3, valueB3,1);
		Body.color = BodyColor;
		Tummy.color = TummyColor;
		Wings1a.color = WingColor;
		Wings1b.color = BodyColor;
		Wings2.color = WingColor;
		}

	}
	
	public virtual void gdSkin4()
	
	{	
		if (Menu1.scrollPlus == 0 )	
		{
			Skin = 4;
			AudioColorPick.Play();
			PlayerPrefs.SetInt("Char1Skin", Skin);
			PlayerPrefs.Save();
				// 38/255 is about 0.149, 201/255 about 0.788 and 25/255 about 0.098, which make
				// this palette's body and wing colour; this is also the skin Start shows for a
				// saved 0.
				valueR1 = 38 / TFF; valueG1 = 201 / TFF; valueB1 = 25 / TFF;
				valueR2 = 255 / TFF; valueG2 = 255 / TFF; valueB2 = 255 / TFF;
				valueR3 = 38 / TFF; valueG3 = 201 / TFF; valueB3 = 25 / TFF;
		BodyColor = new Color(valueR1, valueG1, valueB1,1);
		TummyColor = new Color(valueR2, valueG2, valueB2,1);
		WingColor = new Color(valueR3, valueG3, valueB3,1);
		Body.color = BodyColor;
		Tummy.color = TummyColor;
		Wings1a.color = WingColor;
		Wings1b.color = BodyColor;
		Wings2.color = WingColor;
		}

	}
	
	public virtual void gdSkin5()
	
	{	
		if (Menu1.scrollPlus == 0 )	
		{
			Skin = 5;
			AudioColorPick.Play();
			PlayerPrefs.SetInt("Char1Skin", Skin);
			PlayerPrefs.Save();
				valueR1 = 231 / TFF; valueG1 = 11 / TFF; valueB1 = 255 / TFF;
				valueR2 = 255 / TFF; valueG2 = 255 / TFF; valueB2 = 255 / TFF;
				valueR3 = 231 / TFF; valueG3 = 11 / TFF; valueB3 = 255 / TFF;
		BodyColor = new Color(valueR1, valueG1, valueB1,1);
		TummyColor = new Color(valueR2, valueG2, valueB2,1);
		WingColor = new Color(valueR3, valueG3, valueB3,1);
		Body.color = BodyColor;
		Tummy.color = TummyColor;
		Wings1a.color = WingColor;
		Wings1b.color = BodyColor;
		Wings2.color = WingColor;
		}

	}
	
	public virtual void gdSkin6()
	
	{	
		if (Menu1.scrollPlus == 0 )	
		{
			Skin = 6;
			AudioColorPick.Play();
			PlayerPrefs.SetInt("Char1Skin", Skin);
			PlayerPrefs.Save();
				valueR1 = 255 / TFF; valueG1 = 142 / TFF; valueB1 = 0 / TFF;
				valueR2 = 255 / TFF; valueG2 = 255 / TFF; valueB2 = 255 / TFF;
				valueR3 = 255 / TFF; valueG3 = 142 / TFF; valueB3 = 0 / TFF;
		BodyColor = new Color(valueR1, valueG1, valueB1,1);
		TummyColor = new Color(valueR2, valueG2, valueB2,1);
		WingColor = new Color(valueR3, valueG3, valueB3,1);
		Body.color = BodyColor;
		Tummy.color = TummyColor;
		Wings1a.color = WingColor;
		Wings1b.color = BodyColor;
		Wings2.color = WingColor;
		}

	}
	
	public virtual void gdSkin7()
	
	{	
		if (Menu1.scrollPlus == 0 )	
		{
			Skin = 7;
			AudioColorPick.Play();
			PlayerPrefs.SetInt("Char1Skin", Skin);
			PlayerPrefs.Save();
				// 0/255 = 0 for red and 234/255, about 0.918, for green give this palette's body
				// and wing colour.
				valueR1 = 0 / TFF; valueG1 = 234 / TFF; valueB1 = 255 / TFF;
				valueR2 = 255 / TFF; valueG2 = 255 / TFF; valueB2 = 255 / TFF;
				valueR3 = 0 / TFF; valueG3 = 234 / TFF; valueB3 = 255 / TFF;
		BodyColor = new Color(valueR1, valueG1, valueB1,1);
		TummyColor = new Color(valueR2, valueG2, valueB2,1);
		WingColor = new Color(valueR3, valueG3, valueB3,1);
		Body.color = BodyColor;
		Tummy.color = TummyColor;
		Wings1a.color = WingColor;
		Wings1b.color = BodyColor;
		Wings2.color = WingColor;
		}

	}
	
	public virtual void gdSkin8()
	
	{	
		if (Menu1.scrollPlus == 0 )	
		{
			Skin = 8;
			AudioColorPick.Play();
			PlayerPrefs.SetInt("Char1Skin", Skin);
			PlayerPrefs.Save();
				valueR1 = 68 / TFF; valueG1 = 68 / TFF; valueB1 = 68 / TFF;
				valueR2 = 255 / TFF; valueG2 = 255 / TFF; valueB2 = 255 / TFF;
				valueR3 = 68 / TFF; valueG3 = 68 / TFF; valueB3 = 68 / TFF;
		BodyColor = new Color(valueR1, valueG1, valueB1,1);
		TummyColor = new Color(valueR2, valueG2, valueB2,1);
		WingColor = new Color(valueR3, valueG3, valueB3,1);
		Body.color = BodyColor;
		Tummy.color = TummyColor;
		Wings1a.color = WingColor;
		Wings1b.color = BodyColor;
		Wings2.color = WingColor;
		}

	}
	
	/// <summary>
	/// Adds a new AudioSource component to this GameObject on each call and returns it configured,
	/// so a second call adds a second source rather than reusing the first.
	/// </summary>
	public virtual AudioSource AddAudio(AudioClip clip, bool loop, bool playAwake, float vol) {
		AudioSource newAudio = (AudioSource) gameObject.AddComponent (typeof(AudioSource));
		newAudio.clip = clip; 
		newAudio.loop = loop;
		newAudio.playOnAwake = playAwake;
		newAudio.volume = vol; 
		
		return newAudio;
		}
}
