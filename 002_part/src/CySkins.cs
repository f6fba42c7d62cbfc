/*
 * Tints the eight sprite renderers of a character with one solid colour, chosen by the skin number
 * saved under the Char6Skin preference, and switches them to white while Perks.ghost or
 * Cyan.GameOver6 is set. Start reads the number, snapshots each renderer's colour into authored,
 * and paints the skin once. Update then checks the two flags every frame. Two latches keep
 * painting to one write per change: canWhite lets cyWhite run once per white period, and canSkin
 * lets the skin be painted once per normal period. The skin number is read from preferences only
 * in Start.
 */
using System;

using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class CySkins : MonoBehaviour {
    public SpriteRenderer Body;
    public SpriteRenderer MouthShade;
    public SpriteRenderer Wings1a;
    public SpriteRenderer Wings2a;
    public SpriteRenderer EyeShadow1;
    public SpriteRenderer EyeShadow2;
    public SpriteRenderer FrontHorns;
    /// <summary>
    /// Index i of parts pairs with index i of authored, so the restore loop in Update relies on
    /// Start building authored from this exact array.
    /// </summary>
    private SpriteRenderer[] parts;
    /// <summary>
    /// Renderer colours as found in Start, before any skin is painted; Color is a struct, so later
    /// writes to the renderers leave these entries unchanged.
    /// </summary>
    private Color[] authored;
    public SpriteRenderer BackHorns;
    /// <summary>
    /// Holds the last colour painted; Unity converts between Color and Vector4 implicitly in both
    /// directions, so it can be assigned straight to each renderer's color.
    /// </summary>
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
    /// 0 keeps the scene's colours, and 1 to 8 select the fixed colour in cySkin1 to cySkin8.
    /// </summary>
    public int Skin;
    /// <summary>
    /// Cleared by cyWhite and re-armed by Update on every frame where neither flag is set.
    /// </summary>
    public bool canWhite;
    /// <summary>
    /// Cleared by each cySkinN and by the Skin 0 restore, and re-armed by Update on every white
    /// frame.
    /// </summary>
    public bool canSkin;
    /// <summary>
    /// Scales 0 to 255 channel values into Unity's 0 to 1 colour range.
    /// </summary>
    public float TFF;

    /// <summary>
    /// Both latches start armed, so the first frame after Start can paint whichever state applies.
    /// </summary>
    public virtual void Awake() {
        canWhite = true;
        canSkin = true;
    }
    public virtual void Start() {
        // GetInt returns 0 for a key that was never saved, so a fresh install takes the Skin 0
        // path.
        Skin = PlayerPrefs.GetInt("Char6Skin");
        // This must come before any cySkinN call below, because every channel is divided by it;
        // with 0 the float divisions give infinity or NaN.
        TFF = 255f;
        // Skin 0 paints nothing, so the scene's own colours are kept to come back after a white period.
        parts = new SpriteRenderer[] { Body, MouthShade, Wings1a, Wings2a, EyeShadow1, EyeShadow2, FrontHorns, BackHorns };
        // The snapshot is taken before any skin call, so it holds the scene's colours and not a
        // skin's.
        authored = System.Array.ConvertAll(parts, p => p.color);
        // Skins 1 to 8 clear canSkin here, so Update does not repaint them; with Skin 0 the latch
        // stays armed and the first normal frame runs the restore loop.
        if (Skin == 1) cySkin1();
        if (Skin == 2) cySkin2();
        if (Skin == 3) cySkin3();
        if (Skin == 4) cySkin4();
        if (Skin == 5) cySkin5();
        if (Skin == 6) cySkin6();
        if (Skin == 7) cySkin7();
        if (Skin == 8) cySkin8();
    }
    public virtual void Update() {
        // canSkin is re-armed on every white frame, so the skin comes back as soon as both flags
        // clear.
        if (Perks.ghost || Cyan.GameOver6) {
            if (canWhite) cyWhite();
            canSkin = true;
        }
        // This test is the exact negation of the one above, so every frame takes exactly one
        // branch.
        if (!Perks.ghost && !Cyan.GameOver6) {
            canWhite = true;
            // Skin 0 puts back the scene's colours. A Skin outside 0 to 8 matches no branch here,
            // so the latch stays armed and the sprites keep whatever colour they already had.
            if (canSkin) {
                if (Skin == 0) { canSkin = false; for (int i = 0; i < parts.Length; i++) parts[i].color = authored[i]; }
                if (Skin == 1) cySkin1();
                if (Skin == 2) cySkin2();
                if (Skin == 3) cySkin3();
                if (Skin == 4) cySkin4();
                if (Skin == 5) cySkin5();
                if (Skin == 6) cySkin6();
                if (Skin == 7) cySkin7();
                if (Skin == 8) cySkin8();
            }
        }
    }
    /// <summary>
    /// Example: 216 / 255 ≈ 0.847, so skin 1 paints (1, 0.847, 0, 1) on all eight renderers. Only
    /// valueR1, valueG1 and valueB1 feed BodyColor, and alpha is always 1.
    /// </summary>
    public virtual void cySkin1() {
        canSkin = false;
        valueR1 = 255f / TFF;
        valueG1 = 216f / TFF;
        valueB1 = 0f / TFF;
        valueR2 = 255f / TFF;
        valueG2 = 255f / TFF;
        valueB2 = 255f / TFF;
        valueR3 = 255f / TFF;
        valueG3 = 216f / TFF;
        valueB3 = 0f / TFF;
        BodyColor = new Color(valueR1, valueG1, valueB1, 1);
        Body.color = BodyColor;
        MouthShade.color = BodyColor;
        Wings1a.color = BodyColor;
        Wings2a.color = BodyColor;
        EyeShadow1.color = BodyColor;
        EyeShadow2.color = BodyColor;
        FrontHorns.color = BodyColor;
        BackHorns.color = BodyColor;
    }
    /// <summary>
    /// Same steps as cySkin1, giving about (0.957, 0.063, 0.063, 1) from 244, 16, 16.
    /// </summary>
    public virtual void cySkin2() {
        canSkin = false;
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
        MouthShade.color = BodyColor;
        Wings1a.color = BodyColor;
        Wings2a.color = BodyColor;
        EyeShadow1.color = BodyColor;
        EyeShadow2.color = BodyColor;
        FrontHorns.color = BodyColor;
        BackHorns.color = BodyColor;
    }
    /// <summary>
    /// Same steps, giving about (0.251, 0.424, 0.925, 1).
    /// </summary>
    public virtual void cySkin3() {
        canSkin = false;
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
        MouthShade.color = BodyColor;
        Wings1a.color = BodyColor;
        Wings2a.color = BodyColor;
        EyeShadow1.color = BodyColor;
        EyeShadow2.color = BodyColor;
        FrontHorns.color = BodyColor;
        BackHorns.color = BodyColor;
    }
    /// <summary>
    /// Same steps, giving about (0.125, 0.796, 0, 1).
    /// </summary>
    public virtual void cySkin4() {
        canSkin = false;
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
        MouthShade.color = BodyColor;
        Wings1a.color = BodyColor;
        Wings2a.color = BodyColor;
        EyeShadow1.color = BodyColor;
        EyeShadow2.color = BodyColor;
        FrontHorns.color = BodyColor;
        BackHorns.color = BodyColor;
    }
    /// <summary>
    /// Same steps, giving about (0.702, 0.235, 0.8, 1).
    /// </summary>
    public virtual void cySkin5() {
        canSkin = false;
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
        MouthShade.color = BodyColor;
        Wings1a.color = BodyColor;
        Wings2a.color = BodyColor;
        EyeShadow1.color = BodyColor;
        EyeShadow2.color = BodyColor;
        FrontHorns.color = BodyColor;
        BackHorns.color = BodyColor;
    }
    /// <summary>
    /// Same steps, giving about (0.973, 0.580, 0, 1).
    /// </summary>
    public virtual void cySkin6() {
        canSkin = false;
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
        MouthShade.color = BodyColor;
        Wings1a.color = BodyColor;
        Wings2a.color = BodyColor;
        EyeShadow1.color = BodyColor;
        EyeShadow2.color = BodyColor;
        FrontHorns.color = BodyColor;
        BackHorns.color = BodyColor;
    }
    /// <summary>
    /// Same steps, giving about (0, 0.918, 1, 1).
    /// </summary>
    public virtual void cySkin7() {
        canSkin = false;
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
        MouthShade.color = BodyColor;
        Wings1a.color = BodyColor;
        Wings2a.color = BodyColor;
        EyeShadow1.color = BodyColor;
        EyeShadow2.color = BodyColor;
        FrontHorns.color = BodyColor;
        BackHorns.color = BodyColor;
    }
    /// <summary>
    /// Same steps, giving an even grey of about 0.294 in each channel.
    /// </summary>
    public virtual void cySkin8() {
        canSkin = false;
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
        MouthShade.color = BodyColor;
        Wings1a.color = BodyColor;
        Wings2a.color = BodyColor;
        EyeShadow1.color = BodyColor;
        EyeShadow2.color = BodyColor;
        FrontHorns.color = BodyColor;
        BackHorns.color = BodyColor;
    }
    /// <summary>
    /// Every channel is 255 / 255 = 1, so all eight renderers become opaque white. Clearing
    /// canWhite limits this to one call per ghost or game-over period.
    /// </summary>
    public virtual void cyWhite() {
        canWhite = false;
        valueR1 = 255f / TFF;
        valueG1 = 255f / TFF;
        valueB1 = 255f / TFF;
        valueR2 = 255f / TFF;
        valueG2 = 255f / TFF;
        valueB2 = 255f / TFF;
        valueR3 = 255f / TFF;
        valueG3 = 255f / TFF;
        valueB3 = 255f / TFF;
        BodyColor = new Color(valueR1, valueG1, valueB1, 1);
        Body.color = BodyColor;
        MouthShade.color = BodyColor;
        Wings1a.color = BodyColor;
        Wings2a.color = BodyColor;
        EyeShadow1.color = BodyColor;
        EyeShadow2.color = BodyColor;
        FrontHorns.color = BodyColor;
        BackHorns.color = BodyColor;
    }
    public virtual void Main() {
    }
}
