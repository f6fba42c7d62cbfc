/*
 * Colours a character's sprite renderers from a skin number saved under "Char5Skin", and turns
 * them all white while Perks.ghost or YG.GameOver5 is true. Start reads the number, records the
 * scene colours of the eight renderers and paints the skin once. Update checks the two static
 * flags every frame. The canWhite and canSkin flags make each repaint happen once per change:
 * white when the flagged state begins, then the skin, or the recorded colours for skin 0, when it
 * ends. Each ygSkin method gives seven renderers one body colour and gives Tummy the tummy colour.
 */
using UnityEngine;

[System.Serializable]
public class YgSkins : MonoBehaviour {

    public SpriteRenderer BodyNormal;
    public SpriteRenderer BodyHit;
    public SpriteRenderer Tummy;
    public SpriteRenderer Wings1a;
    public SpriteRenderer Wings2a;
    public SpriteRenderer EyeShadow1;
    public SpriteRenderer EyeShadow2;
    /// <summary>
    /// parts and authored are matched by index: authored[i] is the colour parts[i] had in Start, so
    /// both arrays must keep the same length and order.
    /// </summary>
    private SpriteRenderer[] parts;
    private Color[] authored;
    public SpriteRenderer EyeShadow3;

    /// <summary>
    /// Built from a Color and assigned back to SpriteRenderer.color; Unity's implicit Color/Vector4
    /// conversions carry all four components across unchanged.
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
    /// 1 to 8 select a ygSkin method, 0 restores the recorded colours, and any other value paints
    /// nothing.
    /// </summary>
    public int Skin;
    /// <summary>
    /// True lets ygWhite run. ygWhite clears it, and every frame in which both flags are false sets
    /// it again.
    /// </summary>
    public bool canWhite;
    /// <summary>
    /// True lets Update repaint the skin. Each ygSkin method clears it, and every white-state frame
    /// sets it again.
    /// </summary>
    public bool canSkin;
    /// <summary>
    /// A float divisor, so 215/TFF is float division (about 0.843) rather than integer division,
    /// which would give 0.
    /// </summary>
    public float TFF;


    /// <summary>
    /// Awake runs before Start, so both flags are already true when Start's skin call clears
    /// canSkin.
    /// </summary>
    public virtual void Awake()
    {
        canWhite = true;
        canSkin = true;

    }
    public virtual void Start()
    {


        // GetInt gives 0 when the key was never saved, which here means skin 0.
        Skin = PlayerPrefs.GetInt("Char5Skin");

        // Must be set before any ygSkin call. At 0, every channel would come out as infinity or
        // NaN.
        TFF = 255;
        // Skin 0 paints nothing, so the scene's own colours are kept to come back after a white period.
        parts = new SpriteRenderer[] { BodyNormal, BodyHit, Tummy, Wings1a, Wings2a, EyeShadow1, EyeShadow2, EyeShadow3 };
        // The colours are copied before any skin is painted. Copied later, they would already be
        // skin colours. Any unassigned renderer throws here.
        authored = System.Array.ConvertAll(parts, p => p.color);

        // Painting here clears canSkin, so the first Update does not paint the same skin again.
        if (Skin == 1)
            ygSkin1();

        if (Skin == 2)
            ygSkin2();

        if (Skin == 3)
            ygSkin3();

        if (Skin == 4)
            ygSkin4();

        if (Skin == 5)
            ygSkin5();

        if (Skin == 6)
            ygSkin6();

        if (Skin == 7)
            ygSkin7();

        if (Skin == 8)
            ygSkin8();


    }



    public virtual void Update()
    {

        // Either flag starts the white state. ygWhite runs only on the first such frame, because
        // it clears canWhite.
        if (Perks.ghost == true || YG.GameOver5 == true)
        {
            if (canWhite == true)
                ygWhite();

            // Arms the skin repaint for the first frame in which both flags are false again.
            canSkin = true;
        }

        // This is the exact complement of the condition above, so every frame takes exactly one of
        // the two branches.
        if (Perks.ghost == false && YG.GameOver5 == false)
        {
            canWhite = true;
            if (canSkin == true)
            {
                // Skin 0 puts back the scene's colours; values outside 0-8 leave them as they are.
                if (Skin == 0)
                {
                    // Cleared first, so the restore runs once per return from white. Trace: a
                    // white frame sets canSkin true, the next clear frame copies the authored
                    // colours and stops.
                    canSkin = false;
                    for (int i = 0; i < parts.Length; i++) parts[i].color = authored[i];
                }
                // Only one value can match, so at most one method runs, and it clears canSkin
                // itself.
                if (Skin == 1)
                    ygSkin1();

                if (Skin == 2)
                    ygSkin2();

                if (Skin == 3)
                    ygSkin3();

                if (Skin == 4)
                    ygSkin4();

                if (Skin == 5)
                    ygSkin5();

                if (Skin == 6)
                    ygSkin6();

                if (Skin == 7)
                    ygSkin7();

                if (Skin == 8)
                    ygSkin8();
            }

        }



    }



    /// <summary>
    /// Clears canSkin, then paints. ygSkin2 to ygSkin8 repeat these steps with different body
    /// channels.
    /// </summary>
    public virtual void ygSkin1()
    {

        canSkin = false;
       
        // Each 0-255 value is scaled to Unity's 0-1 range: 215/255 ≈ 0.843, and 0/255 = 0.
        valueR1 = (255/TFF);
        valueG1 = (215/TFF);
        valueB1 = (0/TFF);

        valueR2 = (255/TFF);
        valueG2 = (255/TFF);
        valueB2 = (255/TFF);

        valueR3 = (255/TFF);
        valueG3 = (215/TFF);
        valueB3 = (0/TFF);

        // Alpha 1 keeps the sprites fully opaque.
        BodyColor = new Color(valueR1, valueG1, valueB1, 1);
        TummyColor = new Color(valueR2, valueG2, valueB2, 1);


        // BodyHit is painted alongside BodyNormal, whether or not it is showing.
        BodyNormal.color = BodyColor;
        BodyHit.color = BodyColor;
        Tummy.color = TummyColor;
        Wings1a.color = BodyColor;
        Wings2a.color = BodyColor;
        EyeShadow1.color = BodyColor;
        EyeShadow2.color = BodyColor;
        EyeShadow3.color = BodyColor;
    }


    /// <summary>
    /// Same steps as ygSkin1. The tummy stays at 255/255 = 1 on every channel in all eight skins.
    /// </summary>
    public virtual void ygSkin2()
    {

        canSkin = false;

        valueR1 = (227/TFF);
        valueG1 = (10/TFF);
        valueB1 = (10/TFF);

        valueR2 = (255/TFF);
        valueG2 = (255/TFF);
        valueB2 = (255/TFF);

        valueR3 = (227/TFF);
        valueG3 = (10/TFF);
        valueB3 = (10/TFF);

        BodyColor = new Color(valueR1, valueG1, valueB1, 1);
        TummyColor = new Color(valueR2, valueG2, valueB2, 1);


        BodyNormal.color = BodyColor;
        BodyHit.color = BodyColor;
        Tummy.color = TummyColor;
        Wings1a.color = BodyColor;
        Wings2a.color = BodyColor;
        EyeShadow1.color = BodyColor;
        EyeShadow2.color = BodyColor;
        EyeShadow3.color = BodyColor;
    }


    public virtual void ygSkin3()
    {

        canSkin = false;

        valueR1 = (43/TFF);
        valueG1 = (97/TFF);
        valueB1 = (255/TFF);

        valueR2 = (255/TFF);
        valueG2 = (255/TFF);
        valueB2 = (255/TFF);

        valueR3 = (43/TFF);
        valueG3 = (97/TFF);
        valueB3 = (255/TFF);

        BodyColor = new Color(valueR1, valueG1, valueB1, 1);
        TummyColor = new Color(valueR2, valueG2, valueB2, 1);


        BodyNormal.color = BodyColor;
        BodyHit.color = BodyColor;
        Tummy.color = TummyColor;
        Wings1a.color = BodyColor;
        Wings2a.color = BodyColor;
        EyeShadow1.color = BodyColor;
        EyeShadow2.color = BodyColor;
        EyeShadow3.color = BodyColor;
    }


    public virtual void ygSkin4()
    {

        canSkin = false;

        valueR1 = (13/TFF);
        valueG1 = (176/TFF);
        valueB1 = (0/TFF);

        valueR2 = (255/TFF);
        valueG2 = (255/TFF);
        valueB2 = (255/TFF);

        valueR3 = (13/TFF);
        valueG3 = (176/TFF);
        valueB3 = (0/TFF);

        BodyColor = new Color(valueR1, valueG1, valueB1, 1);
        TummyColor = new Color(valueR2, valueG2, valueB2, 1);


        BodyNormal.color = BodyColor;
        BodyHit.color = BodyColor;
        Tummy.color = TummyColor;
        Wings1a.color = BodyColor;
        Wings2a.color = BodyColor;
        EyeShadow1.color = BodyColor;
        EyeShadow2.color = BodyColor;
        EyeShadow3.color = BodyColor;
    }


    public virtual void ygSkin5()
    {

        canSkin = false;

        valueR1 = (174/TFF);
        valueG1 = (13/TFF);
        valueB1 = (219/TFF);

        valueR2 = (255/TFF);
        valueG2 = (255/TFF);
        valueB2 = (255/TFF);

        valueR3 = (174/TFF);
        valueG3 = (13/TFF);
        valueB3 = (219/TFF);

        BodyColor = new Color(valueR1, valueG1, valueB1, 1);
        TummyColor = new Color(valueR2, valueG2, valueB2, 1);

        
        BodyNormal.color = BodyColor;
        BodyHit.color = BodyColor;
        Tummy.color = TummyColor;
        Wings1a.color = BodyColor;
        Wings2a.color = BodyColor;
        EyeShadow1.color = BodyColor;
        EyeShadow2.color = BodyColor;
        EyeShadow3.color = BodyColor;
    }


    /// <summary>
    /// Same pattern with this skin's body channels. Only the first two value groups reach a
    /// renderer.
    /// </summary>
    public virtual void ygSkin6()
    {

        canSkin = false;

        valueR1 = (255/TFF);
        valueG1 = (153/TFF);
        valueB1 = (0/TFF);

        valueR2 = (255/TFF);
        valueG2 = (255/TFF);
        valueB2 = (255/TFF);

        valueR3 = (255/TFF);
        valueG3 = (153/TFF);
        valueB3 = (0/TFF);

        BodyColor = new Color(valueR1, valueG1, valueB1, 1);
        TummyColor = new Color(valueR2, valueG2, valueB2, 1);

        
        BodyNormal.color = BodyColor;
        BodyHit.color = BodyColor;
        Tummy.color = TummyColor;
        Wings1a.color = BodyColor;
        Wings2a.color = BodyColor;
        EyeShadow1.color = BodyColor;
        EyeShadow2.color = BodyColor;
        EyeShadow3.color = BodyColor;
    }


    public virtual void ygSkin7()
    {

        canSkin = false;

        valueR1 = (0/TFF);
        valueG1 = (202/TFF);
        valueB1 = (255/TFF);

        valueR2 = (255/TFF);
        valueG2 = (255/TFF);
        valueB2 = (255/TFF);

        valueR3 = (0/TFF);
        valueG3 = (202/TFF);
        valueB3 = (255/TFF);

        BodyColor = new Color(valueR1, valueG1, valueB1, 1);
        TummyColor = new Color(valueR2, valueG2, valueB2, 1);


        BodyNormal.color = BodyColor;
        BodyHit.color = BodyColor;
        Tummy.color = TummyColor;
        Wings1a.color = BodyColor;
        Wings2a.color = BodyColor;
        EyeShadow1.color = BodyColor;
        EyeShadow2.color = BodyColor;
        EyeShadow3.color = BodyColor;
    }
    /// <summary>
    /// Equal channels of 80/255 ≈ 0.314 give a grey body.
    /// </summary>
    public virtual void ygSkin8()
    {

        canSkin = false;

        valueR1 = (80/TFF);
        valueG1 = (80/TFF);
        valueB1 = (80/TFF);

        valueR2 = (255/TFF);
        valueG2 = (255/TFF);
        valueB2 = (255/TFF);

        valueR3 = (80/TFF);
        valueG3 = (80/TFF);
        valueB3 = (80/TFF);

        BodyColor = new Color(valueR1, valueG1, valueB1, 1);
        TummyColor = new Color(valueR2, valueG2, valueB2, 1);

        BodyNormal.color = BodyColor;
        BodyHit.color = BodyColor;
        Tummy.color = TummyColor;
        Wings1a.color = BodyColor;
        Wings2a.color = BodyColor;
        EyeShadow1.color = BodyColor;
        EyeShadow2.color = BodyColor;
        EyeShadow3.color = BodyColor;
    }
    /// <summary>
    /// Paints every renderer, Tummy included, at 1,1,1 and clears canWhite. canSkin is left for
    /// Update to set.
    /// </summary>
    public virtual void ygWhite()
    {
        canWhite = false;

        valueR1 = (255/TFF);
        valueG1 = (255/TFF);
        valueB1 = (255/TFF);

        valueR2 = (255/TFF);
        valueG2 = (255/TFF);
        valueB2 = (255/TFF);

        valueR3 = (255/TFF);
        valueG3 = (255/TFF);
        valueB3 = (255/TFF);

        BodyColor = new Color(valueR1, valueG1, valueB1, 1);
        TummyColor = new Color(valueR2, valueG2, valueB2, 1);


        BodyNormal.color = BodyColor;
        BodyHit.color = BodyColor;
        Tummy.color = TummyColor;
        Wings1a.color = BodyColor;
        Wings2a.color = BodyColor;
        EyeShadow1.color = BodyColor;
        EyeShadow2.color = BodyColor;
        EyeShadow3.color = BodyColor;
    }



}
