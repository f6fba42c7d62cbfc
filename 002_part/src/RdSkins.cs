/*
 * Tints a character's nine sprite renderers with one of eight saved colour skins, and swaps them
 * to plain white while Perks.ghost or RedDragon.GameOver3 is set. Start reads the skin index
 * stored under "Char3Skin", captures each renderer's scene colour and paints the chosen skin.
 * Update then watches the two flags. On entering the white state it paints white once, and on
 * leaving it repaints the skin once. canWhite and canSkin act as one-shot latches: each painting
 * method clears its own, and the opposite branch of Update sets it again. Skin 0 restores the
 * captured colours instead of painting a preset.
 */
using System;
using UnityEngine;

[Serializable]
public class RdSkins : MonoBehaviour
{
    /// <summary>
    /// All nine renderers must be assigned before Start, which reads each one's colour, and every
    /// painting method writes to each of them.
    /// </summary>
    public SpriteRenderer Body;
    public SpriteRenderer Tummy;
    public SpriteRenderer TopShade;
    public SpriteRenderer Wings1a;
    public SpriteRenderer Wings2a;
    public SpriteRenderer EyeShadow1;
    public SpriteRenderer EyeShadow2;
    public SpriteRenderer EyeShadow3;
    public SpriteRenderer Freckles;
    /// <summary>
    /// Holds the nine renderers in a fixed order; authored is index-aligned with it, so the two
    /// must be built together and in the same order.
    /// </summary>
    private SpriteRenderer[] parts;
    private Color[] authored;
    /// <summary>
    /// Holds the last painted body tint; a Color is stored here through Unity's implicit
    /// Color-to-Vector4 conversion and is converted back when assigned to a renderer.
    /// </summary>
    public Vector4 BodyColor;
    public Vector4 TummyColor;
    public float valueR1, valueG1, valueB1, valueR2, valueG2, valueB2, valueR3, valueG3, valueB3;
    /// <summary>
    /// Saved skin index: 0 keeps the scene colours and 1 to 8 pick a preset. Any other value paints
    /// nothing and leaves canSkin set, so Update checks it every frame without effect.
    /// </summary>
    public int Skin;
    /// <summary>
    /// One-shot latches; both start true in Awake, which runs before Start and the first Update.
    /// </summary>
    public bool canWhite, canSkin;
    /// <summary>
    /// Divisor that turns 0–255 channel values into Unity's 0–1 colour range; Start sets it before
    /// any painting method runs.
    /// </summary>
    public float TFF;
    
    public virtual void Awake() { canWhite = true; canSkin = true; }
    public virtual void Start()
    {
        Skin = PlayerPrefs.GetInt("Char3Skin");
        TFF = 255;
        // Skin 0 paints nothing, so the scene's own colours are kept to come back after a white period.
        parts = new SpriteRenderer[] { Body, Tummy, TopShade, Wings1a, Wings2a, EyeShadow1, EyeShadow2, EyeShadow3, Freckles };
        // Must run before the skin calls below so the captured colours are the scene's rather than
        // a preset's. With Skin 0, canSkin is still true afterwards, so the first Update without
        // ghost or game-over reassigns these same colours and clears the latch.
        authored = System.Array.ConvertAll(parts, p => p.color);
        if (Skin == 1) rdSkin1();
        if (Skin == 2) rdSkin2();
        if (Skin == 3) rdSkin3();
        if (Skin == 4) rdSkin4();
        if (Skin == 5) rdSkin5();
        if (Skin == 6) rdSkin6();
        if (Skin == 7) rdSkin7();
        if (Skin == 8) rdSkin8();
    }
    public virtual void Update()
    {
        // While either flag is set, white is painted only on the first frame, because rdWhite
        // clears canWhite. canSkin is raised every frame so the skin returns once both flags
        // clear.
        if (Perks.ghost || RedDragon.GameOver3) { if (canWhite) rdWhite(); canSkin = true; }
        if ((Perks.ghost == false) && (RedDragon.GameOver3 == false))
        {
            // Re-arms white painting for the next ghost or game-over period.
            canWhite = true;
            // The skin is reapplied only once after leaving the white state, because every rdSkin
            // method clears canSkin, as does Skin 0 when it puts back the scene's colours.
            if (canSkin)
            {
                if (Skin == 0) { canSkin = false; for (int i = 0; i < parts.Length; i++) parts[i].color = authored[i]; }
                if (Skin == 1) rdSkin1();
                if (Skin == 2) rdSkin2();
                if (Skin == 3) rdSkin3();
                if (Skin == 4) rdSkin4();
                if (Skin == 5) rdSkin5();
                if (Skin == 6) rdSkin6();
                if (Skin == 7) rdSkin7();
                if (Skin == 8) rdSkin8();
            }
        }
    }
    /// <summary>
    /// Preset 1: each preset clears canSkin and builds the body tint from 0–255 channels divided by
    /// TFF. For example, 238/255 ≈ 0.933 for red and green, with blue 0. It then paints the tummy
    /// white and gives the body tint to the other eight renderers.
    /// </summary>
    public virtual void rdSkin1()
    {
        canSkin = false;
        valueR1 = 238 / TFF; valueG1 = 238 / TFF; valueB1 = 0 / TFF;
        valueR2 = 255 / TFF; valueG2 = 255 / TFF; valueB2 = 255 / TFF;
        valueR3 = 238 / TFF; valueG3 = 238 / TFF; valueB3 = 0 / TFF;
        BodyColor = new Color(valueR1, valueG1, valueB1, 1);
        TummyColor = new Color(valueR2, valueG2, valueB2, 1);
        Body.color = BodyColor;
        Tummy.color = TummyColor;
        TopShade.color = BodyColor;
        Wings1a.color = BodyColor;
        Wings2a.color = BodyColor;
        EyeShadow1.color = BodyColor;
        EyeShadow2.color = BodyColor;
        EyeShadow3.color = BodyColor;
        Freckles.color = BodyColor;
    }
    public virtual void rdSkin2()
    {
        canSkin = false;
        valueR1 = 255 / TFF; valueG1 = 0 / TFF; valueB1 = 0 / TFF;
        valueR2 = 255 / TFF; valueG2 = 255 / TFF; valueB2 = 255 / TFF;
        valueR3 = 255 / TFF; valueG3 = 0 / TFF; valueB3 = 0 / TFF;
        BodyColor = new Color(valueR1, valueG1, valueB1, 1);
        TummyColor = new Color(valueR2, valueG2, valueB2, 1);
        Body.color = BodyColor;
        Tummy.color = TummyColor;
        TopShade.color = BodyColor;
        Wings1a.color = BodyColor;
        Wings2a.color = BodyColor;
        EyeShadow1.color = BodyColor;
        EyeShadow2.color = BodyColor;
        EyeShadow3.color = BodyColor;
        Freckles.color = BodyColor;
    }
    public virtual void rdSkin3()
    {
        canSkin = false;
        valueR1 = 36 / TFF; valueG1 = 101 / TFF; valueB1 = 255 / TFF;
        valueR2 = 255 / TFF; valueG2 = 255 / TFF; valueB2 = 255 / TFF;
        valueR3 = 36 / TFF; valueG3 = 101 / TFF; valueB3 = 255 / TFF;
        BodyColor = new Color(valueR1, valueG1, valueB1, 1);
        TummyColor = new Color(valueR2, valueG2, valueB2, 1);
        Body.color = BodyColor;
        Tummy.color = TummyColor;
        TopShade.color = BodyColor;
        Wings1a.color = BodyColor;
        Wings2a.color = BodyColor;
        EyeShadow1.color = BodyColor;
        EyeShadow2.color = BodyColor;
        EyeShadow3.color = BodyColor;
        Freckles.color = BodyColor;
    }
    public virtual void rdSkin4()
    {
        canSkin = false;
        valueR1 = 0 / TFF; valueG1 = 178 / TFF; valueB1 = 16 / TFF;
        valueR2 = 255 / TFF; valueG2 = 255 / TFF; valueB2 = 255 / TFF;
        valueR3 = 0 / TFF; valueG3 = 178 / TFF; valueB3 = 16 / TFF;
        BodyColor = new Color(valueR1, valueG1, valueB1, 1);
        TummyColor = new Color(valueR2, valueG2, valueB2, 1);
        Body.color = BodyColor;
        Tummy.color = TummyColor;
        TopShade.color = BodyColor;
        Wings1a.color = BodyColor;
        Wings2a.color = BodyColor;
        EyeShadow1.color = BodyColor;
        EyeShadow2.color = BodyColor;
        EyeShadow3.color = BodyColor;
        Freckles.color = BodyColor;
    }
    public virtual void rdSkin5()
    {
        canSkin = false;
        valueR1 = 173 / TFF; valueG1 = 0 / TFF; valueB1 = 201 / TFF;
        valueR2 = 255 / TFF; valueG2 = 255 / TFF; valueB2 = 255 / TFF;
        valueR3 = 173 / TFF; valueG3 = 0 / TFF; valueB3 = 201 / TFF;
        BodyColor = new Color(valueR1, valueG1, valueB1, 1);
        TummyColor = new Color(valueR2, valueG2, valueB2, 1);
        Body.color = BodyColor;
        Tummy.color = TummyColor;
        TopShade.color = BodyColor;
        Wings1a.color = BodyColor;
        Wings2a.color = BodyColor;
        EyeShadow1.color = BodyColor;
        EyeShadow2.color = BodyColor;
        EyeShadow3.color = BodyColor;
        Freckles.color = BodyColor;
    }
    public virtual void rdSkin6()
    {
        canSkin = false;
        valueR1 = 255 / TFF; valueG1 = 132 / TFF; valueB1 = 0 / TFF;
        valueR2 = 255 / TFF; valueG2 = 255 / TFF; valueB2 = 255 / TFF;
        valueR3 = 255 / TFF; valueG3 = 132 / TFF; valueB3 = 0 / TFF;
        BodyColor = new Color(valueR1, valueG1, valueB1, 1);
        TummyColor = new Color(valueR2, valueG2, valueB2, 1);
        Body.color = BodyColor;
        Tummy.color = TummyColor;
        TopShade.color = BodyColor;
        Wings1a.color = BodyColor;
        Wings2a.color = BodyColor;
        EyeShadow1.color = BodyColor;
        EyeShadow2.color = BodyColor;
        EyeShadow3.color = BodyColor;
        Freckles.color = BodyColor;
    }
    public virtual void rdSkin7()
    {
        canSkin = false;
        valueR1 = 0 / TFF; valueG1 = 213 / TFF; valueB1 = 255 / TFF;
        valueR2 = 255 / TFF; valueG2 = 255 / TFF; valueB2 = 255 / TFF;
        valueR3 = 0 / TFF; valueG3 = 213 / TFF; valueB3 = 255 / TFF;
        BodyColor = new Color(valueR1, valueG1, valueB1, 1);
        TummyColor = new Color(valueR2, valueG2, valueB2, 1);
        Body.color = BodyColor;
        Tummy.color = TummyColor;
        TopShade.color = BodyColor;
        Wings1a.color = BodyColor;
        Wings2a.color = BodyColor;
        EyeShadow1.color = BodyColor;
        EyeShadow2.color = BodyColor;
        EyeShadow3.color = BodyColor;
        Freckles.color = BodyColor;
    }
    public virtual void rdSkin8()
    {
        canSkin = false;
        valueR1 = 83 / TFF; valueG1 = 83 / TFF; valueB1 = 83 / TFF;
        valueR2 = 255 / TFF; valueG2 = 255 / TFF; valueB2 = 255 / TFF;
        valueR3 = 83 / TFF; valueG3 = 83 / TFF; valueB3 = 83 / TFF;
        BodyColor = new Color(valueR1, valueG1, valueB1, 1);
        TummyColor = new Color(valueR2, valueG2, valueB2, 1);
        Body.color = BodyColor;
        Tummy.color = TummyColor;
        TopShade.color = BodyColor;
        Wings1a.color = BodyColor;
        Wings2a.color = BodyColor;
        EyeShadow1.color = BodyColor;
        EyeShadow2.color = BodyColor;
        EyeShadow3.color = BodyColor;
        Freckles.color = BodyColor;
    }
    /// <summary>
    /// Follows the same painting pattern with every channel at 255/255 = 1, but clears canWhite
    /// rather than canSkin, so canSkin stays as Update left it.
    /// </summary>
    public virtual void rdWhite()
    {
        canWhite = false;
        valueR1 = 255 / TFF; valueG1 = 255 / TFF; valueB1 = 255 / TFF;
        valueR2 = 255 / TFF; valueG2 = 255 / TFF; valueB2 = 255 / TFF;
        valueR3 = 255 / TFF; valueG3 = 255 / TFF; valueB3 = 255 / TFF;
        BodyColor = new Color(valueR1, valueG1, valueB1, 1);
        TummyColor = new Color(valueR2, valueG2, valueB2, 1);
        Body.color = BodyColor;
        Tummy.color = TummyColor;
        TopShade.color = BodyColor;
        Wings1a.color = BodyColor;
        Wings2a.color = BodyColor;
        EyeShadow1.color = BodyColor;
        EyeShadow2.color = BodyColor;
        EyeShadow3.color = BodyColor;
        Freckles.color = BodyColor;
    }
}
