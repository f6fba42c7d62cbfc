/*
 * Plays the presentation of a power-up pickup when an object named "?" is touched. A looping reel
 * with sounds runs for 4 seconds, then the up and down icons, timer and name for whichever perk
 * Perks.perk holds are shown and faded out in step with that perk's duration. The static
 * allowToPerk flag is shared with Perks: Start sets it true, Perks clears it when it rolls, and
 * each branch here sets it true again only after its fade finishes, so a second pickup cannot
 * start an overlapping sequence. Durations come from the same PlayerPrefs keys Perks reads, so
 * both scripts keep the same timing.
 */
#pragma warning disable 168
#pragma warning disable 219
#pragma warning disable 618

using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class PerksAnim : MonoBehaviour
{
	public GameObject Reel;
	public GameObject GhostUp;
	public GameObject ShrinkUp;
	public GameObject DoubleUp;
	public GameObject TripleUp;
	public GameObject HealthUp;
	public Animator GhostIconUp;
	public Animator ShrinkIconUp;
	public Animator DoubleIconUp;
	public Animator TripleIconUp;
	public Animator HealthIconUp;
	public float PerkIconFade;
	public float TimerFade;
	public GameObject Timer;
	public GameObject GhostDn;
	public GameObject ShrinkDn;
	public GameObject DoubleDn;
	public GameObject TripleDn;
	public Animator TimerBarBg;
	public Animator TimerBar;
	public Animator GhostIconDn;
	public Animator ShrinkIconDn;
	public Animator DoubleIconDn;
	public Animator TripleIconDn;
	public Animator PerkName;
	public static bool allowToPerk;
	public AudioClip ClipPerkHit;
	public AudioClip ClipPerkIn;
	public AudioClip ClipReel;
	public AudioClip ClipPerkX;
	public AudioSource AudioPerkHit;
	public AudioSource AudioPerkIn;
	public AudioSource AudioReel;
	public AudioSource AudioPerkX;
	public virtual void Awake()
	{
		// Each call adds a separate AudioSource so the four clips can overlap; only the reel
		// loops.
		this.AudioPerkHit = this.AddAudio(this.ClipPerkHit, false, false, 1f);
		this.AudioPerkIn = this.AddAudio(this.ClipPerkIn, false, false, 1f);
		this.AudioReel = this.AddAudio(this.ClipReel, true, false, 1f);
		this.AudioPerkX = this.AddAudio(this.ClipPerkX, false, false, 1f);
	}
	
	public int GhostTime;
	public int ShrinkTime;
	public int DoubleTime;
	public int TripleTime;
	public virtual void Start()
	{
		// PerkIconFade is how long the up icon shows before its PerkStop animation is triggered.
		this.PerkIconFade = 2f;
		this.TimerFade = 7f;
		PerksAnim.allowToPerk = true;
		this.GhostTime = PlayerPrefs.GetInt("Perk1Time");
		this.ShrinkTime = PlayerPrefs.GetInt("Perk2Time");
		this.DoubleTime = PlayerPrefs.GetInt("Perk4Time");
		this.TripleTime = PlayerPrefs.GetInt("Perk5Time");
	}
	
	public virtual void Update()
	{
	}

	public virtual IEnumerator OnTriggerEnter2D(Collider2D other)
	{
		if (other.gameObject.name == "?")
		{
			if (PerksAnim.allowToPerk)
			{
				this.AudioPerkHit.Play();
				this.AudioPerkIn.Play();
				this.AudioReel.Play();
				this.Reel.SetActive(true);
				// Perks also waits 4 seconds after rolling, so the reel ends as the effect starts,
				// and Perks.perk already holds the roll.
				yield return new WaitForSeconds(4f);
				this.AudioReel.Stop();
				this.Reel.SetActive(false);
				if (Perks.perk == 1)
				{
					this.AudioPerkX.Play();
					this.GhostUp.SetActive(true);
					this.GhostDn.SetActive(true);
					this.Timer.SetActive(true);
					yield return new WaitForSeconds(this.PerkIconFade);
					this.GhostIconUp.SetBool("PerkStop", true);
					// Subtracting the icon time keeps the total equal to the perk's duration; e.g.
					// GhostTime 10 stops the icon at 2 s, fades the timer at 10 s and hides
					// everything at 12 s.
					yield return new WaitForSeconds((this.GhostTime - this.PerkIconFade));
					this.TimerBarBg.SetBool("TimerFade", true);
					this.TimerBar.SetBool("TimerFade", true);
					this.GhostIconDn.SetBool("TimerFade", true);
					this.PerkName.SetBool("TimerFade", true);
					yield return new WaitForSeconds(2f);
					this.Timer.SetActive(false);
					this.GhostUp.SetActive(false);
					this.GhostDn.SetActive(false);
					// Re-enabled 2 seconds after the effect itself ended in Perks, once the fade
					// is done.
					PerksAnim.allowToPerk = true;
				}
				if (Perks.perk == 2)
				{
					this.AudioPerkX.Play();
					this.ShrinkUp.SetActive(true);
					this.ShrinkDn.SetActive(true);
					this.Timer.SetActive(true);
					yield return new WaitForSeconds(this.PerkIconFade);
					this.ShrinkIconUp.SetBool("PerkStop", true);
					yield return new WaitForSeconds((this.ShrinkTime - this.PerkIconFade));
					this.TimerBarBg.SetBool("TimerFade", true);
					this.TimerBar.SetBool("TimerFade", true);
					this.ShrinkIconDn.SetBool("TimerFade", true);
					this.PerkName.SetBool("TimerFade", true);
					yield return new WaitForSeconds(2f);
					this.Timer.SetActive(false);
					this.ShrinkUp.SetActive(false);
					this.ShrinkDn.SetActive(false);
					PerksAnim.allowToPerk = true;
				}
				if (Perks.perk == 3)
				{
					// Health has no timer, so only the up icon shows: 2 seconds visible, then 2
					// more for its stop animation.
					this.AudioPerkX.Play();
					this.HealthUp.SetActive(true);
					yield return new WaitForSeconds(this.PerkIconFade);
					this.HealthIconUp.SetBool("PerkStop", true);
					yield return new WaitForSeconds(2f);
					this.HealthUp.SetActive(false);
					PerksAnim.allowToPerk = true;
				}
				if (Perks.perk == 4)
				{
					this.AudioPerkX.Play();
					this.DoubleUp.SetActive(true);
					this.DoubleDn.SetActive(true);
					this.Timer.SetActive(true);
					yield return new WaitForSeconds(this.PerkIconFade);
					this.DoubleIconUp.SetBool("PerkStop", true);
					// Same timing as the ghost branch, using DoubleTime.
					yield return new WaitForSeconds((this.DoubleTime - this.PerkIconFade));
					this.TimerBarBg.SetBool("TimerFade", true);
					this.TimerBar.SetBool("TimerFade", true);
					this.DoubleIconDn.SetBool("TimerFade", true);
					this.PerkName.SetBool("TimerFade", true);
					yield return new WaitForSeconds(2f);
					this.Timer.SetActive(false);
					this.DoubleUp.SetActive(false);
					this.DoubleDn.SetActive(false);
					PerksAnim.allowToPerk = true;
				}
				if (Perks.perk == 5)
				{
					this.AudioPerkX.Play();
					this.TripleUp.SetActive(true);
					this.TripleDn.SetActive(true);
					this.Timer.SetActive(true);
					yield return new WaitForSeconds(this.PerkIconFade);
					this.TripleIconUp.SetBool("PerkStop", true);
					// Same timing as the ghost branch, using TripleTime.
					yield return new WaitForSeconds((this.TripleTime - this.PerkIconFade));
					this.TimerBarBg.SetBool("TimerFade", true);
					this.TimerBar.SetBool("TimerFade", true);
					this.TripleIconDn.SetBool("TimerFade", true);
					this.PerkName.SetBool("TimerFade", true);
					yield return new WaitForSeconds(2f);
					this.Timer.SetActive(false);
					this.TripleUp.SetActive(false);
					this.TripleDn.SetActive(false);
					PerksAnim.allowToPerk = true;
				}
			}
		}
	}

	public virtual AudioSource AddAudio(AudioClip clip, bool loop, bool playAwake, float vol)
	{
		// Adds a new component on every call rather than reusing one and returns it for the caller
		// to store; playOnAwake false keeps it silent until Play is called.
		AudioSource newAudio = (AudioSource)this.gameObject.AddComponent(typeof(AudioSource));
		newAudio.clip = clip;
		newAudio.loop = loop;
		newAudio.playOnAwake = playAwake;
		newAudio.volume = vol;
		return newAudio;
	}
}
