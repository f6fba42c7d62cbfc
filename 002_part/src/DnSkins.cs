/*
 * Colours a character's sprites from a skin number saved under the "Char4Skin" player preference,
 * and turns them all white while Perks.ghost or Dino.GameOver4 is set. Start reads the number,
 * records each renderer's scene colour, and paints the matching skin. Update then watches the two
 * flags and uses canWhite and canSkin as one-shot latches. White is painted once on entering that
 * state, and the skin (or the recorded colours for skin 0) once on leaving it. Each dnSkin method
 * and dnWhite fills the shared value and colour fields, dividing 0–255 channel numbers by TFF into
 * Unity's 0–1 range.
 */
using System;
using UnityEngine;

[Serializable]
public class DnSkins : MonoBehaviour
{
	public SpriteRenderer Body;

	public SpriteRenderer Tummy;

	public SpriteRenderer Wings1a;

	public SpriteRenderer Wings2a;

	public SpriteRenderer EyeShadow1;

	public SpriteRenderer EyeShadow2;

	public SpriteRenderer EyeShadow3;
	/// <summary>
	/// Fixed order Body, Tummy, Wings1a, Wings2a, EyeShadow1, EyeShadow2, EyeShadow3; authored
	/// holds the colour of the renderer at the same index.
	/// </summary>
	private SpriteRenderer[] parts;
	private Color[] authored;

	/// <summary>
	/// Holds a Color through Unity's implicit Color-to-Vector4 conversion, and is converted back
	/// when assigned to a renderer's color.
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
	/// 1 to 8 selects a dnSkin method; 0 makes Update restore the recorded scene colours; any other
	/// number paints nothing.
	/// </summary>
	public int Skin;

	/// <summary>
	/// One-shot latches: canWhite allows one dnWhite per ghost or game-over period, and canSkin
	/// allows one skin repaint per normal period.
	/// </summary>
	public bool canWhite;

	public bool canSkin;

	/// <summary>
	/// Divisor that maps 0–255 channel numbers to 0–1; it is set to 255 in Start.
	/// </summary>
	public float TFF;

	public void Awake()
	{
		// Both latches start open so the first frame in either state repaints.
		canWhite = true;
		canSkin = true;
	}

	public void Start()
	{
		// GetInt returns 0 when the key has never been saved, which leaves the scene colours in
		// place.
		Skin = PlayerPrefs.GetInt("Char4Skin");
		// Must be set before any dnSkin call below, since each divides by it; for example 43 / 255
		// gives about 0.169.
		TFF = 255f;
		// Skin 0 paints nothing, so the scene's own colours are kept to come back after a white period.
		parts = new SpriteRenderer[] { Body, Tummy, Wings1a, Wings2a, EyeShadow1, EyeShadow2, EyeShadow3 };
		// Captured before any skin is painted, so authored keeps the scene colours rather than a
		// skin's.
		authored = System.Array.ConvertAll(parts, p => p.color);
		// At most one branch matches, and each closes canSkin so Update does not repaint the same
		// skin next frame. With Skin 0, canSkin stays open and the first Update writes the
		// recorded colours back.
		if (Skin == 1)
		{
			dnSkin1();
		}
		if (Skin == 2)
		{
			dnSkin2();
		}
		if (Skin == 3)
		{
			dnSkin3();
		}
		if (Skin == 4)
		{
			dnSkin4();
		}
		if (Skin == 5)
		{
			dnSkin5();
		}
		if (Skin == 6)
		{
			dnSkin6();
		}
		if (Skin == 7)
		{
			dnSkin7();
		}
		if (Skin == 8)
		{
			dnSkin8();
		}
	}

	public void Update()
	{
		// Either flag forces white. canSkin is reopened on every frame of this state so the skin
		// is painted again once both flags clear.
		if (Perks.ghost || Dino.GameOver4)
		{
			if (canWhite)
			{
				dnWhite();
			}
			canSkin = true;
		}
		// With no skin saved (Skin 0) the scene's own colours are put back once.
		if (!Perks.ghost && !Dino.GameOver4)
		{
			// Reopened so the next ghost or game-over period paints white again.
			canWhite = true;
			if (canSkin)
			{
				if (Skin == 0)
				{
					canSkin = false;
					// Relies on Start having filled parts and authored; Unity runs Start before
					// the first Update.
					for (int i = 0; i < parts.Length; i++) parts[i].color = authored[i];
				}
				// A skin outside 0 to 8 leaves canSkin open, so this block is checked every frame
				// without painting anything.
				if (Skin == 1)
				{
					dnSkin1();
				}
				if (Skin == 2)
				{
					dnSkin2();
				}
				if (Skin == 3)
				{
					dnSkin3();
				}
				if (Skin == 4)
				{
					dnSkin4();
				}
				if (Skin == 5)
				{
					dnSkin5();
				}
				if (Skin == 6)
				{
					dnSkin6();
				}
				if (Skin == 7)
				{
					dnSkin7();
				}
				if (Skin == 8)
				{
					dnSkin8();
				}
			}
		}
	}

	/// <summary>
	/// Channels 255, 255, 0 over TFF give 1, 1, 0 for the body, which Body, both wings and all
	/// three eye shadows share; the tummy gets 1, 1, 1. Closing canSkin makes this a one-off until
	/// Update reopens it.
	/// </summary>
	public void dnSkin1()
	{
		canSkin = false;
		valueR1 = 255f / TFF;
		valueG1 = 255f / TFF;
		valueB1 = 0f / TFF;
		valueR2 = 255f / TFF;
		valueG2 = 255f / TFF;
		valueB2 = 255f / TFF;
		valueR3 = 255f / TFF;
		valueG3 = 255f / TFF;
		valueB3 = 0f / TFF;
		BodyColor = new Color(valueR1, valueG1, valueB1, 1f);
		TummyColor = new Color(valueR2, valueG2, valueB2, 1f);
		Body.color = BodyColor;
		Tummy.color = TummyColor;
		Wings1a.color = BodyColor;
		Wings2a.color = BodyColor;
		EyeShadow1.color = BodyColor;
		EyeShadow2.color = BodyColor;
		EyeShadow3.color = BodyColor;
	}

	/// <summary>
	/// Body channels 255, 0, 0; same steps as dnSkin1.
	/// </summary>
	public void dnSkin2()
	{
		canSkin = false;
		valueR1 = 255f / TFF;
		valueG1 = 0f / TFF;
		valueB1 = 0f / TFF;
		valueR2 = 255f / TFF;
		valueG2 = 255f / TFF;
		valueB2 = 255f / TFF;
		valueR3 = 255f / TFF;
		valueG3 = 0f / TFF;
		valueB3 = 0f / TFF;
		BodyColor = new Color(valueR1, valueG1, valueB1, 1f);
		TummyColor = new Color(valueR2, valueG2, valueB2, 1f);
		Body.color = BodyColor;
		Tummy.color = TummyColor;
		Wings1a.color = BodyColor;
		Wings2a.color = BodyColor;
		EyeShadow1.color = BodyColor;
		EyeShadow2.color = BodyColor;
		EyeShadow3.color = BodyColor;
	}

	/// <summary>
	/// Body channels 43, 97, 255; same steps as dnSkin1.
	/// </summary>
	public void dnSkin3()
	{
		canSkin = false;
		valueR1 = 43f / TFF;
		valueG1 = 97f / TFF;
		valueB1 = 255f / TFF;
		valueR2 = 255f / TFF;
		valueG2 = 255f / TFF;
		valueB2 = 255f / TFF;
		valueR3 = 43f / TFF;
		valueG3 = 97f / TFF;
		valueB3 = 255f / TFF;
		BodyColor = new Color(valueR1, valueG1, valueB1, 1f);
		TummyColor = new Color(valueR2, valueG2, valueB2, 1f);
		Body.color = BodyColor;
		Tummy.color = TummyColor;
		Wings1a.color = BodyColor;
		Wings2a.color = BodyColor;
		EyeShadow1.color = BodyColor;
		EyeShadow2.color = BodyColor;
		EyeShadow3.color = BodyColor;
	}

	/// <summary>
	/// Body channels 34, 214, 0; same steps as dnSkin1.
	/// </summary>
	public void dnSkin4()
	{
		canSkin = false;
		valueR1 = 34f / TFF;
		valueG1 = 214f / TFF;
		valueB1 = 0f / TFF;
		valueR2 = 255f / TFF;
		valueG2 = 255f / TFF;
		valueB2 = 255f / TFF;
		valueR3 = 34f / TFF;
		valueG3 = 214f / TFF;
		valueB3 = 0f / TFF;
		BodyColor = new Color(valueR1, valueG1, valueB1, 1f);
		TummyColor = new Color(valueR2, valueG2, valueB2, 1f);
		Body.color = BodyColor;
		Tummy.color = TummyColor;
		Wings1a.color = BodyColor;
		Wings2a.color = BodyColor;
		EyeShadow1.color = BodyColor;
		EyeShadow2.color = BodyColor;
		EyeShadow3.color = BodyColor;
	}

	/// <summary>
	/// Body channels 252, 28, 255; same steps as dnSkin1.
	/// </summary>
	public void dnSkin5()
	{
		canSkin = false;
		valueR1 = 252f / TFF;
		valueG1 = 28f / TFF;
		valueB1 = 255f / TFF;
		valueR2 = 255f / TFF;
		valueG2 = 255f / TFF;
		valueB2 = 255f / TFF;
		valueR3 = 252f / TFF;
		valueG3 = 28f / TFF;
		valueB3 = 255f / TFF;
		BodyColor = new Color(valueR1, valueG1, valueB1, 1f);
		TummyColor = new Color(valueR2, valueG2, valueB2, 1f);
		Body.color = BodyColor;
		Tummy.color = TummyColor;
		Wings1a.color = BodyColor;
		Wings2a.color = BodyColor;
		EyeShadow1.color = BodyColor;
		EyeShadow2.color = BodyColor;
		EyeShadow3.color = BodyColor;
	}

	/// <summary>
	/// Body channels 255, 111, 0; same steps as dnSkin1.
	/// </summary>
	public void dnSkin6()
	{
		canSkin = false;
		valueR1 = 255f / TFF;
		valueG1 = 111f / TFF;
		valueB1 = 0f / TFF;
		valueR2 = 255f / TFF;
		valueG2 = 255f / TFF;
		valueB2 = 255f / TFF;
		valueR3 = 255f / TFF;
		valueG3 = 111f / TFF;
		valueB3 = 0f / TFF;
		BodyColor = new Color(valueR1, valueG1, valueB1, 1f);
		TummyColor = new Color(valueR2, valueG2, valueB2, 1f);
		Body.color = BodyColor;
		Tummy.color = TummyColor;
		Wings1a.color = BodyColor;
		Wings2a.color = BodyColor;
		EyeShadow1.color = BodyColor;
		EyeShadow2.color = BodyColor;
		EyeShadow3.color = BodyColor;
	}

	/// <summary>
	/// Body channels 0, 234, 255; same steps as dnSkin1.
	/// </summary>
	public void dnSkin7()
	{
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
		BodyColor = new Color(valueR1, valueG1, valueB1, 1f);
		TummyColor = new Color(valueR2, valueG2, valueB2, 1f);
		Body.color = BodyColor;
		Tummy.color = TummyColor;
		Wings1a.color = BodyColor;
		Wings2a.color = BodyColor;
		EyeShadow1.color = BodyColor;
		EyeShadow2.color = BodyColor;
		EyeShadow3.color = BodyColor;
	}

	/// <summary>
	/// Body channels 80, 80, 80 give about 0.314 each; same steps as dnSkin1.
	/// </summary>
	public void dnSkin8()
	{
		canSkin = false;
		valueR1 = 80f / TFF;
		valueG1 = 80f / TFF;
		valueB1 = 80f / TFF;
		valueR2 = 255f / TFF;
		valueG2 = 255f / TFF;
		valueB2 = 255f / TFF;
		valueR3 = 80f / TFF;
		valueG3 = 80f / TFF;
		valueB3 = 80f / TFF;
		BodyColor = new Color(valueR1, valueG1, valueB1, 1f);
		TummyColor = new Color(valueR2, valueG2, valueB2, 1f);
		Body.color = BodyColor;
		Tummy.color = TummyColor;
		Wings1a.color = BodyColor;
		Wings2a.color = BodyColor;
		EyeShadow1.color = BodyColor;
		EyeShadow2.color = BodyColor;
		EyeShadow3.color = BodyColor;
	}

	/// <summary>
	/// Paints every renderer, tummy included, with 1, 1, 1. Closing canWhite stops Update from
	/// repeating this each frame while either flag stays set.
	/// </summary>
	public void dnWhite()
	{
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
		BodyColor = new Color(valueR1, valueG1, valueB1, 1f);
		TummyColor = new Color(valueR2, valueG2, valueB2, 1f);
		Body.color = BodyColor;
		Tummy.color = TummyColor;
		Wings1a.color = BodyColor;
		Wings2a.color = BodyColor;
		EyeShadow1.color = BodyColor;
		EyeShadow2.color = BodyColor;
		EyeShadow3.color = BodyColor;
	}
}
