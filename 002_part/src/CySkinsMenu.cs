/*
 * Paints a five-renderer preview of the character and lets the player pick one of eight colours.
 * The choice is saved under the Char6Skin preference, which CySkins reads in its Start. Awake adds
 * an AudioSource for the pick sound, and Start loads the saved number and calls the matching
 * cySkinN. Each cySkinN does nothing unless Menu1.scrollPlus equals 5. Otherwise it sets Skin,
 * plays the sound, saves the number and tints the body, both wings and both horns with one colour.
 * Because Start goes through the same methods, loading also plays the sound and re-saves the value
 * whenever scrollPlus is 5 at that moment.
 */
using System;

using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class CySkinsMenu : MonoBehaviour {
    /// <summary>
    /// The preview has no mouth or eye-shadow renderers, unlike CySkins.
    /// </summary>
    public SpriteRenderer Body;
    public SpriteRenderer Wings1a;
    public SpriteRenderer Wings2a;
    public SpriteRenderer BackHorns;
    public SpriteRenderer FrontHorns;
    public Vector4 BodyColor;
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
    /// After a pick this holds 1 to 8, matching what was written to Char6Skin.
    /// </summary>
    public int Skin;
    /// <summary>
    /// Set in Start, and every channel is divided by it.
    /// </summary>
    public float TFF;
    public AudioClip ClipColorPick;
    /// <summary>
    /// Created in Awake rather than assigned, and each pick calls Play on it, so Awake must run
    /// before any pick.
    /// </summary>
    public AudioSource AudioColorPick;

    /// <summary>
    /// The source has no looping, no play-on-awake and full volume, so the clip sounds only when a
    /// pick calls Play.
    /// </summary>
    public virtual void Awake() => AudioColorPick = this.AddAudio(ClipColorPick, false, false, 1f);
    public virtual void Start() {
        Skin = PlayerPrefs.GetInt("Char6Skin");
        TFF = 255f;
        // Skin 0 has no menu colour of its own and is shown through cySkin7. When scrollPlus is 5,
        // that call also stores 7 as the saved skin.
        if (Skin == 0) cySkin7();
        if (Skin == 1) cySkin1();
        if (Skin == 2) cySkin2();
        if (Skin == 3) cySkin3();
        if (Skin == 4) cySkin4();
        if (Skin == 5) cySkin5();
        if (Skin == 6) cySkin6();
        if (Skin == 7) cySkin7();
        if (Skin == 8) cySkin8();
    }
    /// <summary>
    /// When Menu1.scrollPlus is not 5, the call leaves Skin, the preference and the colours
    /// unchanged and plays nothing.
    /// </summary>
    public virtual void cySkin1() {
        if (Menu1.scrollPlus == 5) {
            Skin = 1;
            AudioColorPick.Play();
            PlayerPrefs.SetInt("Char6Skin", Skin);
            // Save writes the preference to storage at once instead of waiting for the application
            // to quit.
            PlayerPrefs.Save();
            valueR1 = 255f / TFF;
            valueG1 = 216f / TFF;
            valueB1 = 0f / TFF;
            valueR2 = 255f / TFF;
            valueG2 = 255f / TFF;
            valueB2 = 255f / TFF;
            valueR3 = 255f / TFF;
            valueG3 = 216f / TFF;
            valueB3 = 0f / TFF;
            // Example: 216 / 255 ≈ 0.847, so the preview becomes (1, 0.847, 0, 1), the same colour
            // CySkins.cySkin1 paints during play.
            BodyColor = new Color(valueR1, valueG1, valueB1, 1);
            Body.color = BodyColor;
            Wings1a.color = BodyColor;
            Wings2a.color = BodyColor;
            FrontHorns.color = BodyColor;
            BackHorns.color = BodyColor;
        }
    }
    /// <summary>
    /// Same steps as cySkin1, storing 2 and tinting with 244, 16, 16 over 255.
    /// </summary>
    public virtual void cySkin2() {
        if (Menu1.scrollPlus == 5) {
            Skin = 2;
            AudioColorPick.Play();
            PlayerPrefs.SetInt("Char6Skin", Skin);
            PlayerPrefs.Save();
            valueR1 = 244f / TFF;
            valueG1 = 16f / TFF;
            valueB1 = 16f / TFF;
            valueR2 = 255f / TFF;
            valueG2 = 255f / TFF;
            valueB2 = 255f / TFF;
            valueR3 = 244f / TFF;
            valueG3 = 16f / TFF;
            valueB3 = 16f / TFF;
            BodyColor = new Color(valueR1, valueG1, valueB1, 1);
            Body.color = BodyColor;
            Wings1a.color = BodyColor;
            Wings2a.color = BodyColor;
            FrontHorns.color = BodyColor;
            BackHorns.color = BodyColor;
        }
    }
    /// <summary>
    /// Same steps, storing 3 and tinting with 64, 108, 236 over 255.
    /// </summary>
    public virtual void cySkin3() {
        if (Menu1.scrollPlus == 5) {
            Skin = 3;
            AudioColorPick.Play();
            PlayerPrefs.SetInt("Char6Skin", Skin);
            PlayerPrefs.Save();
            valueR1 = 64f / TFF;
            valueG1 = 108f / TFF;
            valueB1 = 236f / TFF;
            valueR2 = 255f / TFF;
            valueG2 = 255f / TFF;
            valueB2 = 255f / TFF;
            valueR3 = 64f / TFF;
            valueG3 = 108f / TFF;
            valueB3 = 236f / TFF;
            BodyColor = new Color(valueR1, valueG1, valueB1, 1);
            Body.color = BodyColor;
            Wings1a.color = BodyColor;
            Wings2a.color = BodyColor;
            FrontHorns.color = BodyColor;
            BackHorns.color = BodyColor;
        }
    }
    /// <summary>
    /// Same steps, storing 4 and tinting with 32, 203, 0 over 255.
    /// </summary>
    public virtual void cySkin4() {
        if (Menu1.scrollPlus == 5) {
            Skin = 4;
            AudioColorPick.Play();
            PlayerPrefs.SetInt("Char6Skin", Skin);
            PlayerPrefs.Save();
            valueR1 = 32f / TFF;
            valueG1 = 203f / TFF;
            valueB1 = 0f / TFF;
            valueR2 = 255f / TFF;
            valueG2 = 255f / TFF;
            valueB2 = 255f / TFF;
            valueR3 = 32f / TFF;
            valueG3 = 203f / TFF;
            valueB3 = 0f / TFF;
            BodyColor = new Color(valueR1, valueG1, valueB1, 1);
            Body.color = BodyColor;
            Wings1a.color = BodyColor;
            Wings2a.color = BodyColor;
            FrontHorns.color = BodyColor;
            BackHorns.color = BodyColor;
        }
    }
    /// <summary>
    /// Same steps, storing 5 and tinting with 179, 60, 204 over 255.
    /// </summary>
    public virtual void cySkin5() {
        if (Menu1.scrollPlus == 5) {
            Skin = 5;
            AudioColorPick.Play();
            PlayerPrefs.SetInt("Char6Skin", Skin);
            PlayerPrefs.Save();
            valueR1 = 179f / TFF;
            valueG1 = 60f / TFF;
            valueB1 = 204f / TFF;
            valueR2 = 255f / TFF;
            valueG2 = 255f / TFF;
            valueB2 = 255f / TFF;
            valueR3 = 179f / TFF;
            valueG3 = 60f / TFF;
            valueB3 = 204f / TFF;
            BodyColor = new Color(valueR1, valueG1, valueB1, 1);
            Body.color = BodyColor;
            Wings1a.color = BodyColor;
            Wings2a.color = BodyColor;
            FrontHorns.color = BodyColor;
            BackHorns.color = BodyColor;
        }
    }
    /// <summary>
    /// Same steps, storing 6 and tinting with 248, 148, 0 over 255.
    /// </summary>
    public virtual void cySkin6() {
        if (Menu1.scrollPlus == 5) {
            Skin = 6;
            AudioColorPick.Play();
            PlayerPrefs.SetInt("Char6Skin", Skin);
            PlayerPrefs.Save();
            valueR1 = 248f / TFF;
            valueG1 = 148f / TFF;
            valueB1 = 0f / TFF;
            valueR2 = 255f / TFF;
            valueG2 = 255f / TFF;
            valueB2 = 255f / TFF;
            valueR3 = 248f / TFF;
            valueG3 = 148f / TFF;
            valueB3 = 0f / TFF;
            BodyColor = new Color(valueR1, valueG1, valueB1, 1);
            Body.color = BodyColor;
            Wings1a.color = BodyColor;
            Wings2a.color = BodyColor;
            FrontHorns.color = BodyColor;
            BackHorns.color = BodyColor;
        }
    }
    /// <summary>
    /// Same steps, storing 7 and tinting with 0, 234, 255 over 255.
    /// </summary>
    public virtual void cySkin7() {
        if (Menu1.scrollPlus == 5) {
            Skin = 7;
            AudioColorPick.Play();
            PlayerPrefs.SetInt("Char6Skin", Skin);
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
            BodyColor = new Color(valueR1, valueG1, valueB1, 1);
            Body.color = BodyColor;
            Wings1a.color = BodyColor;
            Wings2a.color = BodyColor;
            FrontHorns.color = BodyColor;
            BackHorns.color = BodyColor;
        }
    }
    /// <summary>
    /// Same steps, storing 8 and tinting with an even 75 over 255, about 0.294.
    /// </summary>
    public virtual void cySkin8() {
        if (Menu1.scrollPlus == 5) {
            Skin = 8;
            AudioColorPick.Play();
            PlayerPrefs.SetInt("Char6Skin", Skin);
            PlayerPrefs.Save();
            valueR1 = 75f / TFF;
            valueG1 = 75f / TFF;
            valueB1 = 75f / TFF;
            valueR2 = 255f / TFF;
            valueG2 = 255f / TFF;
            valueB2 = 255f / TFF;
            valueR3 = 75f / TFF;
            valueG3 = 75f / TFF;
            valueB3 = 75f / TFF;
            BodyColor = new Color(valueR1, valueG1, valueB1, 1);
            Body.color = BodyColor;
            Wings1a.color = BodyColor;
            Wings2a.color = BodyColor;
            FrontHorns.color = BodyColor;
            BackHorns.color = BodyColor;
        }
    }
    /// <summary>
    /// Each call adds a new AudioSource component to this GameObject, applies the given clip, loop,
    /// play-on-awake and volume settings, and returns it. Calling it twice leaves two sources.
    /// </summary>
    public virtual AudioSource AddAudio(AudioClip clip, bool loop, bool playAwake, float vol) {
        AudioSource newAudio;
        newAudio = (AudioSource) this.gameObject.AddComponent(typeof(AudioSource));
        newAudio.clip = clip;
        newAudio.loop = loop;
        newAudio.playOnAwake = playAwake;
        newAudio.volume = vol;
        return newAudio;
    }
    public virtual void Main() {
    }
}
