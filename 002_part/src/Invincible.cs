/*
 * Runs a charge meter and the invincibility it unlocks, but only when the saved Mode is 1. Each
 * frame, Update reads and rewrites the static Fill: it drains while CoolDown is set, arms the Go
 * button once Fill reaches 1, and during invincibility turns the remaining time into Fill. onGo
 * starts invincibility, and onAfterBurn ends it after StartInvTime seconds and holds a short
 * AfterBurn phase. The static InvMode and AfterBurn flags let other objects react, such as boss
 * bullets turning their colliders into triggers.
 */
using System;

using System.Collections;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Invincible : MonoBehaviour
{
    [NonSerialized]
    public static float Fill;
    public Image FillTube;
    public bool CoolDown;
    public Image GoButton;
    public Image GoLogo;
    public Image GoBar;
    public Image GoBarBg;
    public bool GoReady;
    [NonSerialized]
    public static bool InvMode;
    [NonSerialized]
    public static bool AfterBurn;
    public float InvTime;
    public float StartInvTime;
    public bool CanAfterBurn;
    public Animator InvAnim;
    public GameObject PurpGlow;
    public Animator ButtonAnim;
    public AudioClip ClipInvGo;
    public AudioClip ClipInvFull;
    public AudioClip ClipAfterInv;
    public AudioSource AudioInvGo;
    public AudioSource AudioInvFull;
    public AudioSource AudioAfterInv;
    public bool canPlayInvFull;
    public int Mode;
    public int hasExtraBoost;
    public Transform ObjToShake;
    public float ShakeX;
    public float ShakeY;
    public bool JetShake;
    public virtual void Awake()
    {
        // Created in Awake so the sources exist before Start or onGo can play them.
        AudioInvGo = AddAudio(ClipInvGo, false, false, 1f);
        AudioInvFull = AddAudio(ClipInvFull, false, false, 1f);
        AudioAfterInv = AddAudio(ClipAfterInv, false, false, 1f);
        Fill = 0;
        CoolDown = true;
        AfterBurn = false;
        StartInvTime = 4;
        CanAfterBurn = true;
        canPlayInvFull = true;
    }
    public virtual void Start()
    {
        Mode = PlayerPrefs.GetInt("Mode");
        hasExtraBoost = PlayerPrefs.GetInt("hasExtraBoost");
        // Hidden here because only a Mode 1 Update rewrites these alphas; in other modes they stay
        // invisible.
        GoLogo.color = new Color(1f, 1f, 1f, 0f);
        GoButton.color = new Color(1f, 1f, 1f, 0f);
        GoBar.color = new Color(1f, 1f, 1f, 0f);
        GoBarBg.color = new Color(1f, 1f, 1f, 0f);
        PurpGlow.SetActive(false);
        // A stored extra boost is used up once, in a Classic run, where the meter runs: the flag is
        // cleared and saved before the run, then Fill is set to full and onGo is called after 3
        // seconds.
        if (hasExtraBoost == 1 && Mode == 1)
        {
            hasExtraBoost = 0;
            Fill = 1;
            PlayerPrefs.SetInt("hasExtraBoost", hasExtraBoost);
            PlayerPrefs.Save();
            Invoke("onGo", 3f);
        }
    }
    public virtual void Update()
    {
        if (Mode == 1)
        {
            // This test runs first, so an invincibility that has counted down to zero or below
            // clears InvMode and restarts the drain.
            if (!(Fill > 0))
            {
                AudioInvGo.Stop();
                canPlayInvFull = true;
                Fill = 0;
                InvMode = false;
                CoolDown = true;
            }
            // The !InvMode test stops the meter from re-arming while Fill is still 1 right after
            // activation. canPlayInvFull limits the full sound to once per charge.
            if (!(Fill < 1) && !InvMode)
            {
                if (canPlayInvFull)
                {
                    playInvFull();
                }
                Fill = 1;
                CoolDown = false;
                GoReady = true;
                PurpGlow.SetActive(true);
                ButtonAnim.SetBool("ButtonPump", true);
            }
            if (CoolDown)
            {
                // A fixed step per frame, not scaled by time: at 60 frames a second a full meter
                // empties in about 17 seconds.
                Fill -= 0.001f;
            }
            if (Fill != 1f)
            {
                GoReady = false;
                PurpGlow.SetActive(false);
                ButtonAnim.SetBool("ButtonPump", false);
            }
            if (InvMode)
            {
                InvTime -= Time.deltaTime;
                // Example: 1 s left of 4 gives Fill 0.25, so the meter and button fade together.
                Fill = InvTime / StartInvTime;
                Shake();
                // onAfterBurn clears CanAfterBurn at once, so only one coroutine starts per
                // activation even though this runs every frame.
                if (CanAfterBurn)
                {
                    StartCoroutine(onAfterBurn());
                }
            }
            FillTube.fillAmount = Fill;
            GoLogo.color = new Color(1f, 1f, 1f, Fill);
            GoButton.color = new Color(1f, 1f, 1f, Fill);
            GoBar.color = new Color(1f, 1f, 1f, Fill);
            GoBarBg.color = new Color(1f, 1f, 1f, Fill);
        }
    }
    public virtual void onGo()
    {
        if (GoReady)
        {
            AudioInvGo.Play();
            InvMode = true;
            InvTime = StartInvTime;
            InvAnim.SetBool("InvGo", true);
            InvAnim.SetBool("InvStop", false);
        }
    }
    public virtual IEnumerator onAfterBurn()
    {
        CanAfterBurn = false;
        // By the end of this wait InvTime is about zero, so Update ends InvMode around the same
        // time.
        yield return new WaitForSeconds(StartInvTime);
        InvAnim.SetBool("InvStop", true);
        InvAnim.SetBool("InvGo", false);
        AfterBurn = true;
        CanAfterBurn = true;
        AudioAfterInv.Play();
        yield return new WaitForSeconds(2f);
        AfterBurn = false;
    }
    public virtual AudioSource AddAudio(AudioClip clip, bool loop, bool playAwake, float vol)
    {
        AudioSource audioSource = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
        audioSource.clip = clip;
        audioSource.loop = loop;
        audioSource.playOnAwake = playAwake;
        audioSource.volume = vol;
        return audioSource;
    }
    public virtual void playInvFull()
    {
        canPlayInvFull = false;
        AudioInvFull.PlayOneShot(ClipInvFull);
    }
    public virtual void Shake()
    {
        // With min and max swapped, Random.Range still yields a value between them, so each offset
        // lies within 0.1 of zero.
        ShakeX = UnityEngine.Random.Range(0.1f, -0.1f);
        ShakeY = UnityEngine.Random.Range(0.1f, -0.1f);
        Vector2 offset = new Vector2(ShakeX, ShakeY);
        ObjToShake.localPosition = offset;
    }
}
