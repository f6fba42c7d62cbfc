/*
 * Recolours a character's sprite parts from a skin number stored in PlayerPrefs under "Char1Skin",
 * and turns them plain white while the static Perks.ghost or GreenDragon.GameOver1 flag is set.
 * Start reads the number, keeps the renderers' scene colours and paints skins 1 to 8, and Update
 * then checks the two flags every frame. The flags canWhite and canSkin make each switch happen
 * once: painting white clears canWhite, painting a skin clears canSkin, and each state sets the
 * other flag again so the next change of state repaints. Every paint method divides by the TFF
 * value that Start sets.
 */
using UnityEngine.UI;
using UnityEngine;

[System.Serializable]
public class GdSkins : MonoBehaviour  {
	
	
	public SpriteRenderer Body;
	public SpriteRenderer Tummy;
	public SpriteRenderer BottomShade1;
	public SpriteRenderer BottomShade2;
	public SpriteRenderer Wings1a;
	public SpriteRenderer Wings1b;
	public SpriteRenderer Wings2;
	/// <summary>
	/// Renderers in a fixed order; authored holds each one's colour at the same index, so the two
	/// arrays must keep the same length and order.
	/// </summary>
	private SpriteRenderer[] parts;
	private Color[] authored;
	public SpriteRenderer EyeShadow;

	public AnimationClip gdWings1;
	public AnimationClip gdWings2;
	public AnimationClip gdWings1Idle;
	public AnimationClip gdWings2Idle;
	
	public AnimationCurve curveR;
	public AnimationCurve curveG;
	public AnimationCurve curveB;
	public AnimationCurve curveR1;
	public AnimationCurve curveG1;
	public AnimationCurve curveB1;
	public AnimationCurve curveR2;
	public AnimationCurve curveG2;
	public AnimationCurve curveB2;
	
	public Vector4 BodyColor;
	public Vector4 TummyColor; 
	public Vector4 WingColor;

	public float valueR1; 
	public float valueG1;
	public float valueB1;
	public float valueR2; 
	public float valueG2;
	public float valueB2;
	public float valueR3; 
	public float valueG3;
	public float valueB3;
	public int Skin;
	/// <summary>
	/// canWhite and canSkin are one-shot guards: gdWhite clears canWhite and each gdSkinN clears
	/// canSkin, so a palette is written once per change of state rather than every frame.
	/// </summary>
	public bool canWhite;
	public bool canSkin;
	/// <summary>
	/// Divisor that turns 0 to 255 channel values into the 0 to 1 range Color uses; Start sets it
	/// to 255, and with its default of 0 a paint call would produce infinite or NaN channels, so no
	/// paint method should run before Start.
	/// </summary>
	public float TFF; 

		
	// Use this for initialization
	public virtual void Awake () {	
		// Both guards start true, so the first Update in the normal state repaints the skin that
		// Start has already painted.
		canWhite = true;
		canSkin = true;
	}
	
	public virtual void Start () 
	{
		// GetInt returns 0 when the key has never been saved, so a first run keeps the scene's
		// colours.
		Skin = PlayerPrefs.GetInt("Char1Skin");
		
		TFF = 255;
		// Skin 0 paints nothing, so the scene's own colours are kept to come back after a white period.
		parts = new SpriteRenderer[] { Body, Tummy, BottomShade1, BottomShade2, Wings1a, Wings1b, Wings2, EyeShadow };
		// Color is a struct, so ConvertAll stores copies and later paints to the renderers do not
		// change authored.
		authored = System.Array.ConvertAll(parts, p => p.color);
		
		// Values outside 1 to 8, including 0, fall through every test and leave the renderers
		// untouched here.
		if (Skin == 1)
		gdSkin1();
		
		if (Skin == 2)
		gdSkin2();
		
		if (Skin == 3)
		gdSkin3();
		
		if (Skin == 4)
		gdSkin4();
		
		if (Skin == 5)
		gdSkin5();
		
		if (Skin == 6)
		gdSkin6();
		
		if (Skin == 7)
		gdSkin7();
		
		if (Skin == 8)
		gdSkin8();
	}
	
	
	public virtual void Update () 
	{
		
	  // Ghost or game-over state: gdWhite runs only on the first frame of it because it clears
	  // canWhite, while canSkin is set true on every frame of this state, outside the canWhite
	  // test, so the skin is repainted once the state ends.
	  if (Perks.ghost == true || GreenDragon.GameOver1 == true)
	 {	     
	 if (canWhite == true)
	       gdWhite();
	       canSkin = true;
	 }
	
	
	
	    // Normal state: canWhite is set true again on every frame so the next ghost or game-over
	    // period whitens once more.
	    if (Perks.ghost == false && GreenDragon.GameOver1 == false )
	       {
	 	    canWhite = true;
		    	if (canSkin == true)
		    	{
		    		// 0 puts back the scene's colours and 1 to 8 paint a skin. Any other Skin leaves
		    		// canSkin true and the colours as they are, so this check runs again every frame.
		    		if (Skin == 0)
		    		{
		    			canSkin = false;
		    			for (int i = 0; i < parts.Length; i++) parts[i].color = authored[i];
		    		}
		    		if (Skin == 1)
						gdSkin1();
						
					if (Skin == 2)
						gdSkin2();
					
					if (Skin == 3)
						gdSkin3();
					
					if (Skin == 4)
						gdSkin4();
					
					if (Skin == 5)
						gdSkin5();
					
					if (Skin == 6)
						gdSkin6();
					
					if (Skin == 7)
						gdSkin7();
					
					if (Skin == 8)
						gdSkin8();
		    	}
	       }

	}

	
	public virtual void gdSkin1()
	
	{	
		// Every gdSkinN follows the same steps: divide byte channels by TFF, build body, tummy and
		// wing colours at alpha 1, then write them to all eight renderers. For this skin 255/255 =
		// 1 and 0/255 = 0 give body and wings (1, 1, 0, 1) and a white tummy (1, 1, 1, 1).
		canSkin = false;
		valueR1 = 255 / TFF; valueG1 = 255 / TFF; valueB1 = 0 / TFF;
		valueR2 = 255 / TFF; valueG2 = 255 / TFF; valueB2 = 255 / TFF;
		valueR3 = 255 / TFF; valueG3 = 255 / TFF; valueB3 = 0 / TFF;
		// Color converts implicitly to Vector4 here and back to Color on the renderer assignments
		// below.
		BodyColor = new Color(valueR1, valueG1, valueB1,1);
		TummyColor = new Color(valueR2, valueG2, valueB2,1);
		WingColor = new Color(valueR3, valueG3, valueB3,1);
		Body.color = BodyColor;
		Tummy.color = TummyColor;
		// The body colour also goes to BottomShade1, Wings1b and EyeShadow, the tummy colour to
		// BottomShade2, and the wing colour to Wings1a and Wings2.
		BottomShade1.color = BodyColor;
		BottomShade2.color = TummyColor;
		Wings1a.color = WingColor;
		Wings1b.color = BodyColor;
		Wings2.color = WingColor;
		EyeShadow.color = BodyColor;

	}
		
		public virtual void gdSkin2()
	
	{	canSkin = false;
		// 21/255 is about 0.082, so body and wings become (1, 0.082, 0.082, 1).
		valueR1 = 255 / TFF; valueG1 = 21 / TFF; valueB1 = 21 / TFF;
		valueR2 = 255 / TFF; valueG2 = 255 / TFF; valueB2 = 255 / TFF;
		valueR3 = 255 / TFF; valueG3 = 21 / TFF; valueB3 = 21 / TFF;
		BodyColor = new Color(valueR1, valueG1, valueB1,1);
		TummyColor = new Color(valueR2, valueG2, valueB2,1);
		WingColor = new Color(valueR3, valueG3, valueB3,1);
		Body.color = BodyColor;
		Tummy.color = TummyColor;
		BottomShade1.color = BodyColor;
		BottomShade2.color = TummyColor;
		Wings1a.color = WingColor;
		Wings1b.color = BodyColor;
		Wings2.color = WingColor;
		EyeShadow.color = BodyColor;

	}
	
	public virtual void gdSkin3()
	
	{	canSkin = false;
		valueR1 = 41 / TFF; valueG1 = 87 / TFF; valueB1 = 255 / TFF;
		// As in every skin here, the tummy row is white and the wing row repeats the body row, so
		// only the first row tells the skins apart.
		valueR2 = 255 / TFF; valueG2 = 255 / TFF; valueB2 = 255 / TFF;
		valueR3 = 41 / TFF; valueG3 = 87 / TFF; valueB3 = 255 / TFF;
		BodyColor = new Color(valueR1, valueG1, valueB1,1);
		TummyColor = new Color(valueR2, valueG2, valueB2,1);
		WingColor = new Color(valueR3, valueG3, valueB3,1);
		Body.color = BodyColor;
		Tummy.color = TummyColor;
		BottomShade1.color = BodyColor;
		BottomShade2.color = TummyColor;
		Wings1a.color = WingColor;
		Wings1b.color = BodyColor;
		Wings2.color = WingColor;
		EyeShadow.color = BodyColor;

	}
	
	public virtual void gdSkin4()
	
	{	canSkin = false;
				valueR1 = 38 / TFF; valueG1 = 201 / TFF; valueB1 = 25 / TFF;
				valueR2 = 255 / TFF; valueG2 = 255 / TFF; valueB2 = 255 / TFF;
				valueR3 = 38 / TFF; valueG3 = 201 / TFF; valueB3 = 25 / TFF;
				BodyColor = new Color(valueR1, valueG1, valueB1,1);
				TummyColor = new Color(valueR2, valueG2, valueB2,1);
				WingColor = new Color(valueR3, valueG3, valueB3,1);
				Body.color = BodyColor;
				Tummy.color = TummyColor;
				BottomShade1.color = BodyColor;
				BottomShade2.color = TummyColor;
				Wings1a.color = WingColor;
				Wings1b.color = BodyColor;
				Wings2.color = WingColor;
				EyeShadow.color = BodyColor;
	}
	
	public virtual void gdSkin5()
	
	{	canSkin = false;
		valueR1 = 231 / TFF; valueG1 = 11 / TFF; valueB1 = 255 / TFF;
		valueR2 = 255 / TFF; valueG2 = 255 / TFF; valueB2 = 255 / TFF;
		valueR3 = 231 / TFF; valueG3 = 11 / TFF; valueB3 = 255 / TFF;
		BodyColor = new Color(valueR1, valueG1, valueB1,1);
		TummyColor = new Color(valueR2, valueG2, valueB2,1);
		WingColor = new Color(valueR3, valueG3, valueB3,1);
		Body.color = BodyColor;
		Tummy.color = TummyColor;
		BottomShade1.color = BodyColor;
		BottomShade2.color = TummyColor;
		Wings1a.color = WingColor;
		Wings1b.color = BodyColor;
		Wings2.color = WingColor;
		EyeShadow.color = BodyColor;

	}
	
	public virtual void gdSkin6()
	
	{	canSkin = false;
		valueR1 = 255 / TFF; valueG1 = 142 / TFF; valueB1 = 0 / TFF;
		valueR2 = 255 / TFF; valueG2 = 255 / TFF; valueB2 = 255 / TFF;
		valueR3 = 255 / TFF; valueG3 = 142 / TFF; valueB3 = 0 / TFF;
		BodyColor = new Color(valueR1, valueG1, valueB1,1);
		TummyColor = new Color(valueR2, valueG2, valueB2,1);
		WingColor = new Color(valueR3, valueG3, valueB3,1);
		Body.color = BodyColor;
		Tummy.color = TummyColor;
		BottomShade1.color = BodyColor;
		BottomShade2.color = TummyColor;
		Wings1a.color = WingColor;
		Wings1b.color = BodyColor;
		Wings2.color = WingColor;
		EyeShadow.color = BodyColor;

	}
	
	public virtual void gdSkin7()
	
	{	canSkin = false;
		valueR1 = 0 / TFF; valueG1 = 234 / TFF; valueB1 = 255 / TFF;
		valueR2 = 255 / TFF; valueG2 = 255 / TFF; valueB2 = 255 / TFF;
		valueR3 = 0 / TFF; valueG3 = 234 / TFF; valueB3 = 255 / TFF;
		BodyColor = new Color(valueR1, valueG1, valueB1,1);
		TummyColor = new Color(valueR2, valueG2, valueB2,1);
		WingColor = new Color(valueR3, valueG3, valueB3,1);
		Body.color = BodyColor;
		Tummy.color = TummyColor;
		BottomShade1.color = BodyColor;
		BottomShade2.color = TummyColor;
		Wings1a.color = WingColor;
		Wings1b.color = BodyColor;
		Wings2.color = WingColor;
		EyeShadow.color = BodyColor;

	}
	
	public virtual void gdSkin8()
	
	{	canSkin = false;
		// Equal channels of 68 give a grey of about 0.267 on body and wings.
		valueR1 = 68 / TFF; valueG1 = 68 / TFF; valueB1 = 68 / TFF;
		valueR2 = 255 / TFF; valueG2 = 255 / TFF; valueB2 = 255 / TFF;
		valueR3 = 68 / TFF; valueG3 = 68 / TFF; valueB3 = 68 / TFF;
		BodyColor = new Color(valueR1, valueG1, valueB1,1);
		TummyColor = new Color(valueR2, valueG2, valueB2,1);
		WingColor = new Color(valueR3, valueG3, valueB3,1);
		Body.color = BodyColor;
		Tummy.color = TummyColor;
		BottomShade1.color = BodyColor;
		BottomShade2.color = TummyColor;
		Wings1a.color = WingColor;
		Wings1b.color = BodyColor;
		Wings2.color = WingColor;
		EyeShadow.color = BodyColor;

	}
	
	
	public virtual void gdWhite()
	
	{	canWhite = false;
		valueR1 = 255 / TFF; valueG1 = 255 / TFF; valueB1 = 255 / TFF;
		valueR2 = 255 / TFF; valueG2 = 255 / TFF; valueB2 = 255 / TFF;
		valueR3 = 255 / TFF; valueG3 = 255 / TFF; valueB3 = 255 / TFF;
		BodyColor = new Color(valueR1, valueG1, valueB1,1);
		TummyColor = new Color(valueR2, valueG2, valueB2,1);
		WingColor = new Color(valueR3, valueG3, valueB3,1);
		Body.color = BodyColor;
		Tummy.color = TummyColor;
		BottomShade1.color = BodyColor;
		BottomShade2.color = TummyColor;
		Wings1a.color = WingColor;
		Wings1b.color = BodyColor;
		Wings2.color = WingColor;	
		EyeShadow.color = BodyColor;
	}
	
}
