/*
 * Plays the boss death sound and explosion once after BossP raises BossDead. Update polls the
 * static flags, and canDieSequence latches the sequence off until BossP.Start resets it.
 */
using UnityEngine;

public class BossPDie : MonoBehaviour {
	
	public static bool BossDead; 
	public static bool canDieSequence;

	public AudioClip ClipBossDead;

	public AudioSource AudioBossDead;

	public Transform BossPExplode; 
	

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
		// Cleared first, so later frames don't repeat the sequence while BossDead stays true.
		canDieSequence = false; 
		AudioBossDead.Play (); 
			
		Instantiate (BossPExplode, BossP.bossPos, transform.rotation);

	
	}

	public AudioSource AddAudio(AudioClip clip, bool loop, bool playAwake, float vol) 
	{ AudioSource newAudio = (AudioSource) gameObject.AddComponent(typeof(AudioSource)); 
		newAudio.clip = clip; 
		newAudio.loop = loop; 
		newAudio.playOnAwake = playAwake; 
		newAudio.volume = vol; return newAudio; 
	}
	
}
