/*
 * Plays the boss's death sound and explosion once, after BossG marks the boss dead. Update polls
 * the static BossDead flag, and canDieSequence is cleared on the first run so the effects do not
 * repeat; BossG.Start resets both flags for the next boss.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class BossGDie : MonoBehaviour
{
    [NonSerialized]
    public static bool BossDead;
    [NonSerialized]
    public static bool canDieSequence;
    public AudioClip ClipBossDead;
    public AudioSource AudioBossDead;
    public Transform BossGExplode;

    // Use this for initialization
    public virtual void Awake()
    {
        AudioBossDead = AddAudio(ClipBossDead, false, false, 1f);

        canDieSequence = true;
    }
    public virtual void Start()
    {
    }

    // Update is called once per frame
    public virtual void Update()
    {

        if (BossDead && canDieSequence)
            DieSequence();
    }

    public virtual void DieSequence()
    {
        canDieSequence = false;
        AudioBossDead.Play();
        // Uses the position BossG last stored, which stays available after the boss object is
        // destroyed.
        Instantiate(BossGExplode, BossG.bossPos, transform.rotation);
    }

    public virtual AudioSource AddAudio(AudioClip clip, bool loop, bool playAwake, float vol)
    {
        AudioSource newAudio = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
        newAudio.clip = clip;
        newAudio.loop = loop;
        newAudio.playOnAwake = playAwake;
        newAudio.volume = vol;
        return newAudio;
    }

    public virtual void Main()
    {
    }
}
