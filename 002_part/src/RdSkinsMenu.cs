/*
 * Previews the same skin presets on four menu renderers and saves the choice under "Char3Skin",
 * the key the in-game skin component reads at its Start. Awake attaches a non-looping AudioSource
 * for the pick sound, and Start reads the saved index and calls the matching rdSkinN. Each rdSkinN
 * stores its number, plays the sound, saves PlayerPrefs and paints, but only while
 * Menu1.scrollPlus equals 2. The preset channel values match the in-game ones, so the preview and
 * the in-game tint agree.
 */
using System;
using UnityEngine;

[Serializable]
public class RdSkinsMenu : MonoBehaviour
{
    public SpriteRenderer Body;
    public SpriteRenderer Tummy;
    public SpriteRenderer Wings1a;
    public SpriteRenderer Wings2a;
    public Vector4 BodyColor;
    public Vector4 TummyColor;
    public float valueR1, valueG1, valueB1, valueR2, valueG2, valueB2, valueR3, valueG3, valueB3;
    public int Skin;
    /// <summary>
    /// Divisor for 0–255 channels; it is set in Start, so the painting methods rely on Start having
    /// run first.
    /// </summary>
    public float TFF;
    public AudioClip ClipColorPick;
    public AudioSource AudioColorPick;
    
    /// <summary>
    /// Awake runs before Start, so the source already exists when Start's rdSkinN call plays it.
    /// </summary>
    public virtual void Awake() => AudioColorPick = AddAudio(ClipColorPick, false);
    public virtual void Start()
    {
        Skin = PlayerPrefs.GetInt("Char3Skin");
        TFF = 255;
        // Saved index 0 is shown as preset 2 and, when the scroll check passes, rewrites the
        // stored value to 2. Values outside 0–8 paint nothing.
        if (Skin == 0) rdSkin2();
        // Start goes through the same gate as a pick. If Menu1.scrollPlus is not 2, the renderers
        // keep their scene colours and nothing is saved; if it is 2, the sound plays and the saved
        // value is written again.
        if (Skin == 1) rdSkin1();
        if (Skin == 2) rdSkin2();
        if (Skin == 3) rdSkin3();
        if (Skin == 4) rdSkin4();
        if (Skin == 5) rdSkin5();
        if (Skin == 6) rdSkin6();
        if (Skin == 7) rdSkin7();
        if (Skin == 8) rdSkin8();
    }
    /// <summary>
    /// Preset 1, body 238,238,0 over 255. Each rdSkinN does nothing unless Menu1.scrollPlus is 2.
    /// Otherwise it sets Skin, plays the pick sound and calls PlayerPrefs.Save at once so the
    /// choice persists. It then paints the tummy white and gives the body and both wings the body
    /// tint.
    /// </summary>
    public virtual void rdSkin1()
    {
        if (Menu1.scrollPlus == 2)
        {
            Skin = 1; AudioColorPick.Play(); PlayerPrefs.SetInt("Char3Skin", Skin); PlayerPrefs.Save();
            valueR1 = 238 / TFF; valueG1 = 238 / TFF; valueB1 = 0 / TFF;
            valueR2 = 255 / TFF; valueG2 = 255 / TFF; valueB2 = 255 / TFF;
            valueR3 = 238 / TFF; valueG3 = 238 / TFF; valueB3 = 0 / TFF;
            BodyColor = new Color(valueR1, valueG1, valueB1, 1);
            TummyColor = new Color(valueR2, valueG2, valueB2, 1);
            Body.color = BodyColor;
            Tummy.color = TummyColor;
            Wings1a.color = BodyColor;
            Wings2a.color = BodyColor;
        }
    }
    /// <summary>
    /// Preset 2, pure red (255,0,0), which is also what Start shows for a saved index of 0.
    /// </summary>
    public virtual void rdSkin2()
    {
        if (Menu1.scrollPlus == 2)
        {
            Skin = 2; AudioColorPick.Play(); PlayerPrefs.SetInt("Char3Skin", Skin); PlayerPrefs.Save();
            valueR1 = 255 / TFF; valueG1 = 0 / TFF; valueB1 = 0 / TFF;
            valueR2 = 255 / TFF; valueG2 = 255 / TFF; valueB2 = 255 / TFF;
            valueR3 = 255 / TFF; valueG3 = 0 / TFF; valueB3 = 0 / TFF;
            BodyColor = new Color(valueR1, valueG1, valueB1, 1);
            TummyColor = new Color(valueR2, valueG2, valueB2, 1);
            Body.color = BodyColor;
            Tummy.color = TummyColor;
            Wings1a.color = BodyColor;
            Wings2a.color = BodyColor;
        }
    }
    public virtual void rdSkin3()
    {
        if (Menu1.scrollPlus == 2)
        {
            Skin = 3; AudioColorPick.Play(); PlayerPrefs.SetInt("Char3Skin", Skin); PlayerPrefs.Save();
            valueR1 = 36 / TFF; valueG1 = 101 / TFF; valueB1 = 255 / TFF;
            valueR2 = 255 / TFF; valueG2 = 255 / TFF; valueB2 = 255 / TFF;
            valueR3 = 36 / TFF; valueG3 = 101 / TFF; valueB3 = 255 / TFF;
            BodyColor = new Color(valueR1, valueG1, valueB1, 1);
            TummyColor = new Color(valueR2, valueG2, valueB2, 1);
            Body.color = BodyColor;
            Tummy.color = TummyColor;
            Wings1a.color = BodyColor;
            Wings2a.color = BodyColor;
        }
    }
    public virtual void rdSkin4()
    {
        if (Menu1.scrollPlus == 2)
        {
            Skin = 4; AudioColorPick.Play(); PlayerPrefs.SetInt("Char3Skin", Skin); PlayerPrefs.Save();
            valueR1 = 0 / TFF; valueG1 = 178 / TFF; valueB1 = 16 / TFF;
            valueR2 = 255 / TFF; valueG2 = 255 / TFF; valueB2 = 255 / TFF;
            valueR3 = 0 / TFF; valueG3 = 178 / TFF; valueB3 = 16 / TFF;
            BodyColor = new Color(valueR1, valueG1, valueB1, 1);
            TummyColor = new Color(valueR2, valueG2, valueB2, 1);
            Body.color = BodyColor;
            Tummy.color = TummyColor;
            Wings1a.color = BodyColor;
            Wings2a.color = BodyColor;
        }
    }
    public virtual void rdSkin5()
    {
        if (Menu1.scrollPlus == 2)
        {
            Skin = 5; AudioColorPick.Play(); PlayerPrefs.SetInt("Char3Skin", Skin); PlayerPrefs.Save();
            valueR1 = 173 / TFF; valueG1 = 0 / TFF; valueB1 = 201 / TFF;
            valueR2 = 255 / TFF; valueG2 = 255 / TFF; valueB2 = 255 / TFF;
            valueR3 = 173 / TFF; valueG3 = 0 / TFF; valueB3 = 201 / TFF;
            BodyColor = new Color(valueR1, valueG1, valueB1, 1);
            TummyColor = new Color(valueR2, valueG2, valueB2, 1);
            Body.color = BodyColor;
            Tummy.color = TummyColor;
            Wings1a.color = BodyColor;
            Wings2a.color = BodyColor;
        }
    }
    public virtual void rdSkin6()
    {
        if (Menu1.scrollPlus == 2)
        {
            Skin = 6; AudioColorPick.Play(); PlayerPrefs.SetInt("Char3Skin", Skin); PlayerPrefs.Save();
            valueR1 = 255 / TFF; valueG1 = 132 / TFF; valueB1 = 0 / TFF;
            valueR2 = 255 / TFF; valueG2 = 255 / TFF; valueB2 = 255 / TFF;
            valueR3 = 255 / TFF; valueG3 = 132 / TFF; valueB3 = 0 / TFF;
            BodyColor = new Color(valueR1, valueG1, valueB1, 1);
            TummyColor = new Color(valueR2, valueG2, valueB2, 1);
            Body.color = BodyColor;
            Tummy.color = TummyColor;
            Wings1a.color = BodyColor;
            Wings2a.color = BodyColor;
        }
    }
    public virtual void rdSkin7()
    {
        if (Menu1.scrollPlus == 2)
        {
            Skin = 7; AudioColorPick.Play(); PlayerPrefs.SetInt("Char3Skin", Skin); PlayerPrefs.Save();
            valueR1 = 0 / TFF; valueG1 = 213 / TFF; valueB1 = 255 / TFF;
            valueR2 = 255 / TFF; valueG2 = 255 / TFF; valueB2 = 255 / TFF;
            valueR3 = 0 / TFF; valueG3 = 213 / TFF; valueB3 = 255 / TFF;
            BodyColor = new Color(valueR1, valueG1, valueB1, 1);
            TummyColor = new Color(valueR2, valueG2, valueB2, 1);
            Body.color = BodyColor;
            Tummy.color = TummyColor;
            Wings1a.color = BodyColor;
            Wings2a.color = BodyColor;
        }
    }
    /// <summary>
    /// Preset 8, a grey of 83/255 ≈ 0.325 on every body channel.
    /// </summary>
    public virtual void rdSkin8()
    {
        if (Menu1.scrollPlus == 2)
        {
            Skin = 8; AudioColorPick.Play(); PlayerPrefs.SetInt("Char3Skin", Skin); PlayerPrefs.Save();
            valueR1 = 83 / TFF; valueG1 = 83 / TFF; valueB1 = 83 / TFF;
            valueR2 = 255 / TFF; valueG2 = 255 / TFF; valueB2 = 255 / TFF;
            valueR3 = 83 / TFF; valueG3 = 83 / TFF; valueB3 = 83 / TFF;
            BodyColor = new Color(valueR1, valueG1, valueB1, 1);
            TummyColor = new Color(valueR2, valueG2, valueB2, 1);
            Body.color = BodyColor;
            Tummy.color = TummyColor;
            Wings1a.color = BodyColor;
            Wings2a.color = BodyColor;
        }
    }
    /// <summary>
    /// Adds a new AudioSource component to this GameObject on each call and sets its clip, looping,
    /// play-on-awake and volume (default 1) before returning it. Repeated calls add further sources
    /// rather than reusing one.
    /// </summary>
    public virtual AudioSource AddAudio(AudioClip clip, bool loop, bool playAwake = false, float vol = 1F)
    {
        AudioSource newAudio = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
        newAudio.clip = clip;
        newAudio.loop = loop;
        newAudio.playOnAwake = playAwake;
        newAudio.volume = vol;
        return newAudio;
    }
}
