/*
 * Lets a menu pick the character's skin and shows it on four sprites. Awake attaches an
 * AudioSource for the pick sound, and Start reads the saved number from "Char4Skin" and calls the
 * matching dnSkin method. Each dnSkin method acts only while Menu1.scrollPlus is 3. It then stores
 * its number, plays the sound, writes the number under the same key, saves, and paints body, tummy
 * and wings. DnSkins reads that same key in its Start, so a pick here sets the skin that component
 * paints.
 */
using System;
using UnityEngine;

[Serializable]
public class DnSkinsMenu : MonoBehaviour
{
	public SpriteRenderer Body;

	public SpriteRenderer Tummy;

	public SpriteRenderer Wings1a;

	public SpriteRenderer Wings2a;

	public Vector4 BodyColor;

	public Vector4 TummyColor;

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
	/// Last picked skin. It is 0 when nothing has been saved, and Start then paints nothing.
	/// </summary>
	public int Skin;

	/// <summary>
	/// Set to 255 in Start; every channel number is divided by it.
	/// </summary>
	public float TFF;

	public AudioClip ClipColorPick;

	public AudioSource AudioColorPick;

	public void Awake()
	{
		// Awake runs before Start, so the source exists when Start calls a dnSkin method.
		AudioColorPick = AddAudio(ClipColorPick, false, false, 1f);
	}

	public void Start()
	{
		// Same key that DnSkins reads.
		Skin = PlayerPrefs.GetInt("Char4Skin");
		TFF = 255f;
		// The dnSkin methods also check Menu1.scrollPlus. This repaint, with its sound and save,
		// therefore happens only if that value is 3 when Start runs.
		if (Skin == 1)
		{
			dnSkin1();
		}
		if (Skin == 2)
		{
			dnSkin2();
		}
		if (Skin == 3)
		{
			dnSkin3();
		}
		if (Skin == 4)
		{
			dnSkin4();
		}
		if (Skin == 5)
		{
			dnSkin5();
		}
		if (Skin == 6)
		{
			dnSkin6();
		}
		if (Skin == 7)
		{
			dnSkin7();
		}
		if (Skin == 8)
		{
			dnSkin8();
		}
	}

	/// <summary>
	/// Guarded by Menu1.scrollPlus == 3; otherwise the call changes nothing. PlayerPrefs.Save
	/// writes the choice to storage at once rather than waiting for the application to quit.
	/// </summary>
	public void dnSkin1()
	{
		if (Menu1.scrollPlus == 3)
		{
			Skin = 1;
			AudioColorPick.Play();
			PlayerPrefs.SetInt("Char4Skin", Skin);
			PlayerPrefs.Save();
			valueR1 = 255f / TFF;
			valueG1 = 255f / TFF;
			valueB1 = 0f / TFF;
			valueR2 = 255f / TFF;
			valueG2 = 255f / TFF;
			valueB2 = 255f / TFF;
			valueR3 = 255f / TFF;
			valueG3 = 255f / TFF;
			valueB3 = 0f / TFF;
			// The tummy is 1, 1, 1 for every skin and both wings share the body colour. Unlike
			// DnSkins, this component has no eye shadow renderers.
			BodyColor = new Color(valueR1, valueG1, valueB1, 1f);
			TummyColor = new Color(valueR2, valueG2, valueB2, 1f);
			Body.color = BodyColor;
			Tummy.color = TummyColor;
			Wings1a.color = BodyColor;
			Wings2a.color = BodyColor;
		}
	}

	/// <summary>
	/// Skin 2, body channels 255, 0, 0; same steps as dnSkin1.
	/// </summary>
	public void dnSkin2()
	{
		if (Menu1.scrollPlus == 3)
		{
			Skin = 2;
			AudioColorPick.Play();
			PlayerPrefs.SetInt("Char4Skin", Skin);
			PlayerPrefs.Save();
			valueR1 = 255f / TFF;
			valueG1 = 0f / TFF;
			valueB1 = 0f / TFF;
			valueR2 = 255f / TFF;
			valueG2 = 255f / TFF;
			valueB2 = 255f / TFF;
			valueR3 = 255f / TFF;
			valueG3 = 0f / TFF;
			valueB3 = 0f / TFF;
			BodyColor = new Color(valueR1, valueG1, valueB1, 1f);
			TummyColor = new Color(valueR2, valueG2, valueB2, 1f);
			Body.color = BodyColor;
			Tummy.color = TummyColor;
			Wings1a.color = BodyColor;
			Wings2a.color = BodyColor;
		}
	}

	/// <summary>
	/// Skin 3, body channels 43, 97, 255; same steps as dnSkin1.
	/// </summary>
	public void dnSkin3()
	{
		if (Menu1.scrollPlus == 3)
		{
			Skin = 3;
			AudioColorPick.Play();
			PlayerPrefs.SetInt("Char4Skin", Skin);
			PlayerPrefs.Save();
			valueR1 = 43f / TFF;
			valueG1 = 97f / TFF;
			valueB1 = 255f / TFF;
			valueR2 = 255f / TFF;
			valueG2 = 255f / TFF;
			valueB2 = 255f / TFF;
			valueR3 = 43f / TFF;
			valueG3 = 97f / TFF;
			valueB3 = 255f / TFF;
			BodyColor = new Color(valueR1, valueG1, valueB1, 1f);
			TummyColor = new Color(valueR2, valueG2, valueB2, 1f);
			Body.color = BodyColor;
			Tummy.color = TummyColor;
			Wings1a.color = BodyColor;
			Wings2a.color = BodyColor;
		}
	}

	/// <summary>
	/// Skin 4, body channels 34, 214, 0; same steps as dnSkin1.
	/// </summary>
	public void dnSkin4()
	{
		if (Menu1.scrollPlus == 3)
		{
			Skin = 4;
			AudioColorPick.Play();
			PlayerPrefs.SetInt("Char4Skin", Skin);
			PlayerPrefs.Save();
			valueR1 = 34f / TFF;
			valueG1 = 214f / TFF;
			valueB1 = 0f / TFF;
			valueR2 = 255f / TFF;
			valueG2 = 255f / TFF;
			valueB2 = 255f / TFF;
			valueR3 = 34f / TFF;
			valueG3 = 214f / TFF;
			valueB3 = 0f / TFF;
			BodyColor = new Color(valueR1, valueG1, valueB1, 1f);
			TummyColor = new Color(valueR2, valueG2, valueB2, 1f);
			Body.color = BodyColor;
			Tummy.color = TummyColor;
			Wings1a.color = BodyColor;
			Wings2a.color = BodyColor;
		}
	}

	/// <summary>
	/// Skin 5, body channels 252, 28, 255; same steps as dnSkin1.
	/// </summary>
	public void dnSkin5()
	{
		if (Menu1.scrollPlus == 3)
		{
			Skin = 5;
			AudioColorPick.Play();
			PlayerPrefs.SetInt("Char4Skin", Skin);
			PlayerPrefs.Save();
			valueR1 = 252f / TFF;
			valueG1 = 28f / TFF;
			valueB1 = 255f / TFF;
			valueR2 = 255f / TFF;
			valueG2 = 255f / TFF;
			valueB2 = 255f / TFF;
			valueR3 = 252f / TFF;
			valueG3 = 28f / TFF;
			valueB3 = 255f / TFF;
			BodyColor = new Color(valueR1, valueG1, valueB1, 1f);
			TummyColor = new Color(valueR2, valueG2, valueB2, 1f);
			Body.color = BodyColor;
			Tummy.color = TummyColor;
			Wings1a.color = BodyColor;
			Wings2a.color = BodyColor;
		}
	}

	/// <summary>
	/// Skin 6, body channels 255, 111, 0; same steps as dnSkin1.
	/// </summary>
	public void dnSkin6()
	{
		if (Menu1.scrollPlus == 3)
		{
			Skin = 6;
			AudioColorPick.Play();
			PlayerPrefs.SetInt("Char4Skin", Skin);
			PlayerPrefs.Save();
			valueR1 = 255f / TFF;
			valueG1 = 111f / TFF;
			valueB1 = 0f / TFF;
			valueR2 = 255f / TFF;
			valueG2 = 255f / TFF;
			valueB2 = 255f / TFF;
			valueR3 = 255f / TFF;
			valueG3 = 111f / TFF;
			valueB3 = 0f / TFF;
			BodyColor = new Color(valueR1, valueG1, valueB1, 1f);
			TummyColor = new Color(valueR2, valueG2, valueB2, 1f);
			Body.color = BodyColor;
			Tummy.color = TummyColor;
			Wings1a.color = BodyColor;
			Wings2a.color = BodyColor;
		}
	}

	/// <summary>
	/// Skin 7, body channels 0, 234, 255; same steps as dnSkin1.
	/// </summary>
	public void dnSkin7()
	{
		if (Menu1.scrollPlus == 3)
		{
			Skin = 7;
			AudioColorPick.Play();
			PlayerPrefs.SetInt("Char4Skin", Skin);
			PlayerPrefs.Save();
			valueR1 = 0f / TFF;
			valueG1 = 234f / TFF;
			valueB1 = 255f / TFF;
			valueR2 = 255f / TFF;
			valueG2 = 255f / TFF;
			valueB2 = 255f / TFF;
			valueR3 = 0f / TFF;
			valueG3 = 234f / TFF;
			valueB3 = 255f / TFF;
			BodyColor = new Color(valueR1, valueG1, valueB1, 1f);
			TummyColor = new Color(valueR2, valueG2, valueB2, 1f);
			Body.color = BodyColor;
			Tummy.color = TummyColor;
			Wings1a.color = BodyColor;
			Wings2a.color = BodyColor;
		}
	}

	/// <summary>
	/// Skin 8, body channels 80, 80, 80; same steps as dnSkin1.
	/// </summary>
	public void dnSkin8()
	{
		if (Menu1.scrollPlus == 3)
		{
			Skin = 8;
			AudioColorPick.Play();
			PlayerPrefs.SetInt("Char4Skin", Skin);
			PlayerPrefs.Save();
			valueR1 = 80f / TFF;
			valueG1 = 80f / TFF;
			valueB1 = 80f / TFF;
			valueR2 = 255f / TFF;
			valueG2 = 255f / TFF;
			valueB2 = 255f / TFF;
			valueR3 = 80f / TFF;
			valueG3 = 80f / TFF;
			valueB3 = 80f / TFF;
			BodyColor = new Color(valueR1, valueG1, valueB1, 1f);
			TummyColor = new Color(valueR2, valueG2, valueB2, 1f);
			Body.color = BodyColor;
			Tummy.color = TummyColor;
			Wings1a.color = BodyColor;
			Wings2a.color = BodyColor;
		}
	}

	/// <summary>
	/// Adds a new AudioSource to this GameObject on every call, sets its clip, looping,
	/// play-on-awake and volume, and returns it. Awake calls it once with no loop, no autoplay and
	/// volume 1.
	/// </summary>
	public AudioSource AddAudio(AudioClip clip, bool loop, bool playAwake, float vol)
	{
		AudioSource audioSource = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
		audioSource.clip = clip;
		audioSource.loop = loop;
		audioSource.playOnAwake = playAwake;
		audioSource.volume = vol;
		return audioSource;
	}
}
