/*
 * Plays the death sound and explosion once after BossR raises BossDead. Update polls the static
 * flags, and canDieSequence latches the sequence off until BossR.Start resets it.
 */
using UnityEngine;

public class BossRDie : MonoBehaviour {
	
	public static bool BossDead; 
	public static bool canDieSequence;

	public AudioClip ClipBossDead;
	
	public AudioSource AudioBossDead;
	
	public Transform BossRExplode; 

	// Use this for initialization
	void Awake () {
		AudioBossDead = AddAudio (ClipBossDead, false, false, 1f);
		canDieSequence = true;
	}
	
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {


		if (BossDead && canDieSequence)
			DieSequence ();

	}

	public void DieSequence() {
		// Cleared before anything else, so the sequence runs only once while BossDead remains
		// true.
		canDieSequence = false; 
		AudioBossDead.Play (); 
				
		Instantiate (BossRExplode, BossR.bossPos , transform.rotation);

	}

	public AudioSource AddAudio(AudioClip clip, bool loop, bool playAwake, float vol) 
	{ AudioSource newAudio = (AudioSource) gameObject.AddComponent(typeof(AudioSource)); 
		newAudio.clip = clip; 
		newAudio.loop = loop; 
		newAudio.playOnAwake = playAwake; 
		newAudio.volume = vol; return newAudio; 
	}
	
}
