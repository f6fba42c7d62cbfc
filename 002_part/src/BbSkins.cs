/*
 * Tints the sprites of the second character in play with a colour picked by a saved skin number,
 * turning them white while a ghost perk or game over holds and bringing the skin back afterwards.
 * Start reads the Char2Skin preference, keeps the sprites' scene colours and paints the chosen
 * skin. Update then flips between bbWhite and the skin through the canWhite and canSkin latches,
 * so each colour is set once per change rather than every frame. The skin methods and bbWhite
 * share the TFF divisor, the value fields and the renderer references.
 */
using UnityEngine;

[System.Serializable]
public class BbSkins : MonoBehaviour {

	public SpriteRenderer Body;
	public SpriteRenderer BottomShade;
	public SpriteRenderer TopShade;
	public SpriteRenderer AntlersIn;
	public SpriteRenderer Wings1a;
	public SpriteRenderer Wings2a;
	public SpriteRenderer EyeShadow;
	/// <summary>
	/// Start fills parts and authored with matching indexes, so authored[i] is the colour parts[i]
	/// had before any skin was painted; Update's Skin 0 branch copies them back by that index.
	/// </summary>
	private SpriteRenderer[] parts;
	private Color[] authored;

	public AnimationClip bbWings1;
	public AnimationClip bbWings2;
	public AnimationClip bbWings1Idle;
	public AnimationClip bbWings2Idle;

	public AnimationCurve curveR;
	public AnimationCurve curveG;
	public AnimationCurve curveB;

	public AnimationCurve curveR1;
	public AnimationCurve curveG1;
	public AnimationCurve curveB1;

	public AnimationCurve curveR2;
	public AnimationCurve curveG2;
	public AnimationCurve curveB2;

	/// <summary>
	/// Holds the colour last painted by a skin or white method; the Color built in those methods is
	/// converted into this Vector4 on assignment.
	/// </summary>
	public Vector4 BodyColor;
	public Vector4 WingColor;

	/// <summary>
	/// Each skin method writes the same channel triplet into all three sets, as fractions of TFF.
	/// </summary>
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
	/// Read from the Char2Skin preference in Start; 0 keeps the scene's colours and 1–8 pick a
	/// bbSkin method.
	/// </summary>
	public int Skin;

	/// <summary>
	/// canWhite lets bbWhite run once per ghost or game-over period; canSkin lets the skin be
	/// painted once after such a period ends.
	/// </summary>
	public bool canWhite;
	public bool canSkin;

	/// <summary>
	/// Turns 0–255 channel values into the 0–1 range Color uses; it stays 0 until Start sets it to
	/// 255, so the colour methods need Start to have run.
	/// </summary>
	public float TFF;
	
	/// <summary>
	/// Opens both latches before Start and the first Update run.
	/// </summary>
	public virtual void Awake() {
		canWhite = true;
		canSkin = true;
	}
	
	public virtual void Start() {
		// GetInt returns 0 when the key has never been saved, which takes the Skin 0 path.
		Skin = PlayerPrefs.GetInt("Char2Skin");
		TFF = 255.0f;
		// Skin 0 paints nothing, so the scene's own colours are kept to come back after a white period.
		parts = new SpriteRenderer[] { Body, BottomShade, TopShade, Wings1a, Wings2a, AntlersIn, EyeShadow };
		// The snapshot must come before a skin is painted below, or authored would hold the skin
		// colour instead of the scene's.
		authored = System.Array.ConvertAll(parts, p => p.color);
		// Painting here closes canSkin, so the first Update does not repaint; with Skin 0 the
		// latch stays open and the first Update copies the unchanged colours back.
		if (Skin == 1) {
			bbSkin1();
		}
		if (Skin == 2) {
			bbSkin2();
		}
		if (Skin == 3) {
			bbSkin3();
		}
		if (Skin == 4) {
			bbSkin4();
		}
		if (Skin == 5) {
			bbSkin5();
		}
		if (Skin == 6) {
			bbSkin6();
		}
		if (Skin == 7) {
			bbSkin7();
		}
		if (Skin == 8) {
			bbSkin8();
		}
	}
	
	public virtual void Update () {
		// bbWhite runs only on the first frame of a period because it closes canWhite; canSkin is
		// reopened each frame so the skin is painted again once the period ends.
		if (Perks.ghost == true || BlueBob.GameOver2 == true) {
			if (canWhite == true) {
				bbWhite();
			}
			canSkin = true;
		}
		// This condition is the exact negation of the one above, so each frame takes just one of
		// the two branches.
		if (!(Perks.ghost) && !(BlueBob.GameOver2)){
			canWhite = true;
			// The skin methods close this latch themselves, as does Skin 0 putting back the scene's
			// colours. A Skin value outside 0–8 leaves it open, but nothing is applied.
			if (canSkin == true) {
				if (Skin == 0)
				{
					canSkin = false;
					for (int i = 0; i < parts.Length; i++) parts[i].color = authored[i];
				}
				if (Skin == 1) {
					bbSkin1();
				}
				if (Skin == 2) {
					bbSkin2();
				}
				if (Skin == 3) {
					bbSkin3();
				}
				if (Skin == 4) {
					bbSkin4();
				}
				if (Skin == 5) {
					bbSkin5();
				}
				if (Skin == 6) {
					bbSkin6();
				}
				if (Skin == 7) {
					bbSkin7();
				}
				if (Skin == 8) {
					bbSkin8();
				}
			}
		}
	}

	/// <summary>
	/// Paints one colour on all seven renderers and closes canSkin so Update applies it once.
	/// Example: 255/255, 255/255 and 0/255 give Color(1, 1, 0, 1).
	/// </summary>
	public virtual void bbSkin1 (){
		canSkin = false;
		
		valueR1 = 255.0f / TFF;
		valueG1 = 255.0f / TFF;
		valueB1 = 0.0f / TFF; 
		
		valueR2 = 255.0f / TFF;
		valueG2 = 255.0f / TFF;
		valueB2 = 0.0f / TFF; 
	
		valueR3 = 255.0f / TFF;
		valueG3 = 255.0f / TFF;
		valueB3 = 0.0f / TFF; 
		
		// Alpha is fixed at 1, so a skin never makes a part transparent.
		BodyColor = new Color (valueR1, valueG1, valueB1, (1));	
		WingColor = new Color (valueR3, valueG3, valueB3, (1));
		
		Body.color = BodyColor;
		BottomShade.color = BodyColor;
		TopShade.color = BodyColor;
		Wings1a.color = BodyColor;
		Wings2a.color = BodyColor;
		AntlersIn.color = BodyColor;
		EyeShadow.color = BodyColor;
	}

	public virtual void bbSkin2 (){
		canSkin = false;
		
		valueR1 = 255.0f / TFF;
		valueG1 = 26.0f / TFF;
		valueB1 = 26.0f / TFF; 
		
		valueR2 = 255.0f / TFF;
		valueG2 = 26.0f / TFF;
		valueB2 = 26.0f / TFF; 
		
		valueR3 = 255.0f / TFF;
		valueG3 = 26.0f / TFF;
		valueB3 = 26.0f / TFF; 
		
		BodyColor = new Color (valueR1, valueG1, valueB1, (1));	
		WingColor = new Color (valueR3, valueG3, valueB3, (1));
		
		Body.color = BodyColor;
		BottomShade.color = BodyColor;
		TopShade.color = BodyColor;
		Wings1a.color = BodyColor;
		Wings2a.color = BodyColor;
		AntlersIn.color = BodyColor;
		EyeShadow.color = BodyColor;
	}

	/// <summary>
	/// Same steps as bbSkin1; 38/255 ≈ 0.149, 147/255 ≈ 0.576 and 255/255 = 1.
	/// </summary>
	public virtual void bbSkin3 (){
		canSkin = false;
		
		valueR1 = 38.0f / TFF;
		valueG1 = 147.0f / TFF;
		valueB1 = 255.0f / TFF; 
		
		valueR2 = 38.0f / TFF;
		valueG2 = 147.0f / TFF;
		valueB2 = 255.0f / TFF; 
		
		valueR3 = 38.0f / TFF;
		valueG3 = 147.0f / TFF;
		valueB3 = 255.0f / TFF; 
		
		BodyColor = new Color (valueR1, valueG1, valueB1, (1));	
		WingColor = new Color (valueR3, valueG3, valueB3, (1));
		
		Body.color = BodyColor;
		BottomShade.color = BodyColor;
		TopShade.color = BodyColor;
		Wings1a.color = BodyColor;
		Wings2a.color = BodyColor;
		AntlersIn.color = BodyColor;
		EyeShadow.color = BodyColor;
	}

	public virtual void bbSkin4 (){
		canSkin = false;
		
		valueR1 = 44.0f / TFF;
		valueG1 = 234.0f / TFF;
		valueB1 = 19.0f / TFF; 
		
		valueR2 = 44.0f / TFF;
		valueG2 = 234.0f / TFF;
		valueB2 = 19.0f / TFF; 
		
		valueR3 = 44.0f / TFF;
		valueG3 = 234.0f / TFF;
		valueB3 = 19.0f / TFF; 
		
		BodyColor = new Color (valueR1, valueG1, valueB1, (1));	
		WingColor = new Color (valueR3, valueG3, valueB3, (1));
		
		Body.color = BodyColor;
		BottomShade.color = BodyColor;
		TopShade.color = BodyColor;
		Wings1a.color = BodyColor;
		Wings2a.color = BodyColor;
		AntlersIn.color = BodyColor;
		EyeShadow.color = BodyColor;
	}

	public virtual void bbSkin5 (){
		canSkin = false;
		
		valueR1 = 207.0f / TFF;
		valueG1 = 98.0f / TFF;
		valueB1 = 255.0f / TFF; 
		
		valueR2 = 207.0f / TFF;
		valueG2 = 98.0f / TFF;
		valueB2 = 255.0f / TFF; 
		
		valueR3 = 207.0f / TFF;
		valueG3 = 98.0f / TFF;
		valueB3 = 255.0f / TFF; 
		
		BodyColor = new Color (valueR1, valueG1, valueB1, (1));	
		WingColor = new Color (valueR3, valueG3, valueB3, (1));
		
		Body.color = BodyColor;
		BottomShade.color = BodyColor;
		TopShade.color = BodyColor;
		Wings1a.color = BodyColor;
		Wings2a.color = BodyColor;
		AntlersIn.color = BodyColor;
		EyeShadow.color = BodyColor;
	}

	public virtual void bbSkin6 (){
		canSkin = false;
		
		valueR1 = 255.0f / TFF;
		valueG1 = 144.0f / TFF;
		valueB1 = 24.0f / TFF; 
		
		valueR2 = 255.0f / TFF;
		valueG2 = 144.0f / TFF;
		valueB2 = 24.0f / TFF; 
		
		valueR3 = 255.0f / TFF;
		valueG3 = 144.0f / TFF;
		valueB3 = 24.0f / TFF; 
		
		BodyColor = new Color (valueR1, valueG1, valueB1, (1));	
		WingColor = new Color (valueR3, valueG3, valueB3, (1));
		
		Body.color = BodyColor;
		BottomShade.color = BodyColor;
		TopShade.color = BodyColor;
		Wings1a.color = BodyColor;
		Wings2a.color = BodyColor;
		AntlersIn.color = BodyColor;
		EyeShadow.color = BodyColor;
	}

	public virtual void bbSkin7 (){
		canSkin = false;
		
		valueR1 = 45.0f / TFF;
		valueG1 = 255.0f / TFF;
		valueB1 = 246.0f / TFF; 
		
		valueR2 = 45.0f / TFF;
		valueG2 = 255.0f / TFF;
		valueB2 = 246.0f / TFF; 
		
		valueR3 = 45.0f / TFF;
		valueG3 = 255.0f / TFF;
		valueB3 = 246.0f / TFF; 
		
		BodyColor = new Color (valueR1, valueG1, valueB1, (1));	
		WingColor = new Color (valueR3, valueG3, valueB3, (1));
		
		Body.color = BodyColor;
		BottomShade.color = BodyColor;
		TopShade.color = BodyColor;
		Wings1a.color = BodyColor;
		Wings2a.color = BodyColor;
		AntlersIn.color = BodyColor;
		EyeShadow.color = BodyColor;
	}

	/// <summary>
	/// 120/255 ≈ 0.471 in every channel gives an even grey tint.
	/// </summary>
	public virtual void bbSkin8 (){
		canSkin = false;
		
		valueR1 = 120.0f / TFF;
		valueG1 = 120.0f / TFF;
		valueB1 = 120.0f / TFF; 
		
		valueR2 = 120.0f / TFF;
		valueG2 = 120.0f / TFF;
		valueB2 = 120.0f / TFF; 
		
		valueR3 = 120.0f / TFF;
		valueG3 = 120.0f / TFF;
		valueB3 = 120.0f / TFF; 
		
		BodyColor = new Color (valueR1, valueG1, valueB1, (1));	
		WingColor = new Color (valueR3, valueG3, valueB3, (1));
		
		Body.color = BodyColor;
		BottomShade.color = BodyColor;
		TopShade.color = BodyColor;
		Wings1a.color = BodyColor;
		Wings2a.color = BodyColor;
		AntlersIn.color = BodyColor;
		EyeShadow.color = BodyColor;
	}

	/// <summary>
	/// Closes canWhite, not canSkin, so Update reopens it only after ghost and game over have both
	/// ended. Every channel is 255/255 = 1, and a tint of (1, 1, 1, 1) leaves each sprite's own
	/// colours showing.
	/// </summary>
	public virtual void bbWhite (){
		canWhite = false;
		
		valueR1 = 255.0f / TFF;
		valueG1 = 255.0f / TFF;
		valueB1 = 255.0f / TFF; 
		
		valueR2 = 255.0f / TFF;
		valueG2 = 255.0f / TFF;
		valueB2 = 255.0f / TFF; 
		
		valueR3 = 255.0f / TFF;
		valueG3 = 255.0f / TFF;
		valueB3 = 255.0f / TFF; 
		
		BodyColor = new Color (valueR1, valueG1, valueB1, (1));	
		WingColor = new Color (valueR3, valueG3, valueB3, (1));
		
		Body.color = BodyColor;
		BottomShade.color = BodyColor;
		TopShade.color = BodyColor;
		Wings1a.color = BodyColor;
		Wings2a.color = BodyColor;
		AntlersIn.color = BodyColor;
		EyeShadow.color = BodyColor;
	}
}
