/*
 * Pages an upgrade screen through four categories held in the static Scroll. Update clamps Scroll
 * to 1–4 and calls UpdateScroll whenever it differs from TempScroll. UpdateScroll activates that
 * category's object and shows its name. Wings is hidden in every case.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Menu2 : MonoBehaviour
{
	/// <summary>
	/// Starts at 0 as a static default. Update clamps it to 1 before the first comparison, and
	/// TempScroll 0 then forces the first redraw.
	/// </summary>
	[System.NonSerialized]
	public static int Scroll;

	public GameObject Wings;
	public GameObject Armor;
	public GameObject Strength;
	public GameObject Jet;
	public GameObject Fire;

	public string uName;
	public Text uNameUI;

	public GameObject infoPanel;
	public GameObject statsPanel;

	public AudioClip ClipClick;
	public AudioSource AudioClick;

	public int TempScroll;

	public void Awake ()
	{
		AudioClick = AddAudio (ClipClick, false, false, 1.0f);
		TempScroll = 0;
	}
	
	public void Start ()
	{
	}
	
	public void Update ()
	{
		if (Scroll < 1)
			Scroll = 1;
		if (Scroll > 4)
			Scroll = 4;
		if (TempScroll != Scroll)
			UpdateScroll ();
	}

	public void onLeft ()
	{
		Scroll--;
		AudioClick.Play ();
	}

	public void onRight ()
	{
		Scroll++;
		AudioClick.Play ();
	}

	/// <summary>
	/// Swaps the info and stats panels, so whichever is active becomes inactive.
	/// </summary>
	public void onInfoPanel ()
	{
		AudioClick.Play ();
		if (infoPanel.activeSelf) {
			infoPanel.SetActive (false);
			statsPanel.SetActive (true);
		} else {
			infoPanel.SetActive (true);
			statsPanel.SetActive (false);
		}
	}
	
	public AudioSource AddAudio (AudioClip clip, bool loop, bool playAwake, float vol)
	{
		AudioSource newAudio = (AudioSource)gameObject.AddComponent (typeof(AudioSource));
		newAudio.clip = clip;
		newAudio.loop = loop;
		newAudio.playOnAwake = playAwake;
		newAudio.volume = vol;
		return newAudio;
	}
	
	/// <summary>
	/// Scroll 1 to 4 shows Armor, Jet, Power and Fire in that order.
	/// </summary>
	public void UpdateScroll ()
	{
		TempScroll = Scroll;
		if (Scroll == 1) {
			uName = "Armor";
			Wings.SetActive (false);
			Armor.SetActive (true);
			Jet.SetActive (false);
			Strength.SetActive (false);
			Fire.SetActive (false);
		}

		if (Scroll == 2) {
			uName = "Jet";
			Wings.SetActive (false);
			Armor.SetActive (false);
			Jet.SetActive (true);
			Strength.SetActive (false);
			Fire.SetActive (false);
		}

		if (Scroll == 3) {
			uName = "Power";
			Wings.SetActive (false);
			Armor.SetActive (false);
			Jet.SetActive (false);
			Strength.SetActive (true);
			Fire.SetActive (false);
		}

		if (Scroll == 4) {
			uName = "Fire";
			Wings.SetActive (false);
			Armor.SetActive (false);
			Jet.SetActive (false);
			Strength.SetActive (false);
			Fire.SetActive (true);
		}

		uNameUI.text = uName;
	}
}
