/*
 * Picks one of four fixed colour schemes at random when the scene starts and paints seven UI
 * images with it. Start draws State, sets the divisor TFF to 255, and calls the matching scheme
 * method. Each scheme method writes 0-255 channel values into the R, G and B fields and divides
 * them by TFF to reach Unity's 0-1 range. It then stores the result in a Vector4 field and assigns
 * it to the matching Image. FrnMtn and FrnMtn2 always share one colour.
 */
using System;
using UnityEngine.UI;
using UnityEngine;
using Random = UnityEngine.Random;


[Serializable]

	public class BGColors : MonoBehaviour {
    public Image Sky;
    public Image BkMtn;
	public Image FrnMtn;
    public Image FrnMtn2;
    public Image Rocks;
	public Image Grass;
	public Image Ground;
	/// <summary>
	/// These fields hold the last applied colours; Color and Vector4 convert into each other
	/// implicitly, so each assignment below passes the same four components through unchanged.
	/// </summary>
	public Vector4 SkyColor;
	public Vector4 BkMtnColor;
	public Vector4 FrnMtnColor;
	public Vector4 RocksColor;
	public Vector4 GrassColor;
	public Vector4 GroundColor;
	/// <summary>
	/// State records which scheme Start chose, from 1 to 4.
	/// </summary>
	public int State;
	/// <summary>
	/// TFF is the divisor for every channel and is set only in Start, so the scheme methods give
	/// 0-1 colours only after Start has run; while TFF is 0, float division yields infinity or NaN
	/// instead.
	/// </summary>
	public int TFF;
	/// <summary>
	/// R1-B6 hold the raw 0-255 channels of the last scheme applied, one triple per layer: 1 sky, 2
	/// back mountain, 3 front mountains, 4 rocks, 5 grass, 6 ground.
	/// </summary>
	public float R1;
	public float R2;
	public float R3;
	public float R4;
	public float R5;
	public float R6;
	public float G1;
	public float G2;
	public float G3;
	public float G4;
	public float G5;
	public float G6;
	public float B1;
	public float B2;
	public float B3;
	public float B4;
	public float B5;
	public float B6;

		public virtual void Start () {
			// The int overload of Random.Range excludes its maximum, so State is 1, 2, 3 or 4 and
			// exactly one branch below runs: 1 MorningTime, 2 SunDownTime, 3 SunUpTime, 4
			// NightTime.
			State = Random.Range(1,5);
			// This is set before the scheme call because every channel is divided by it.
			TFF = 255;

			if(State == 1)
			MorningTime();

			if(State == 2)
			SunDownTime();

			if(State == 3)
			SunUpTime();

			if(State == 4)
			NightTime();
		}
		
		public virtual void Update () {
			
		}
	
	public virtual void NightTime () {
						R1 = 80;
						G1 = 95;
						B1 = 150;
						// Each channel is a float divided by the int TFF, so the division is
						// floating point: 80 / 255 gives about 0.314 and 95 / 255 about 0.373,
						// with alpha fixed at 1.
						SkyColor = new Color (R1 / TFF, G1 / TFF, B1 / TFF, 1);
						Sky.color = SkyColor;
						
						R2 = 143;
						G2 = 178;
						B2 = 180;
						BkMtnColor = new Color (R2 / TFF, G2 / TFF, B2 / TFF, 1);
						BkMtn.color = BkMtnColor;
						
						R3 = 57;
						G3 = 68;
						B3 = 86;
						FrnMtnColor = new Color (R3 / TFF, G3 / TFF, B3 / TFF, 1);
						FrnMtn.color = FrnMtnColor;
					FrnMtn2.color = FrnMtnColor;

						R4 = 205;
						G4 = 211;
						B4 = 255;
						RocksColor = new Color (R4 / TFF, G4 / TFF, B4 / TFF, 1);
						Rocks.color = RocksColor;
						
						R5 = 167;
						G5 = 240;
						B5 = 158;
						GrassColor = new Color (R5 / TFF, G5 / TFF, B5 / TFF, 1);
						Grass.color = GrassColor;
						
						R6 = 255;
						G6 = 255;
						B6 = 255;
						GroundColor = new Color (R6 / TFF, G6 / TFF, B6 / TFF, 1);
						Ground.color = GroundColor;
					}


	public virtual void MorningTime () {
								R1 = 138;
								G1 = 209;
								B1 = 255;
								SkyColor = new Color(R1/ TFF, G1 / TFF, B1 / TFF, 1);
								Sky.color = SkyColor;
				
								R2 = 114;
								G2 = 76;
								B2 = 118;
								BkMtnColor = new Color(R2 / TFF, G2 / TFF, B2 / TFF, 1);
								BkMtn.color = BkMtnColor;
				
								R3 = 255;
								G3 = 255;
								B3 = 255;
								FrnMtnColor = new Color(R3 / TFF, G3 / TFF, B3 / TFF, 1);
					FrnMtn.color = FrnMtnColor;
					FrnMtn2.color = FrnMtnColor;
				
				
								R4 = 255;
								G4 = 255;
								B4 = 255;
								RocksColor = new Color(R4 / TFF, G4 / TFF, B4 / TFF, 1);
								Rocks.color = RocksColor;
				
								R5 = 154;
								G5 = 255;
								B5 = 143;
								GrassColor = new Color(R5 / TFF, G5 / TFF, B5 / TFF, 1);
								Grass.color = GrassColor;
				
								R6 = 255;
								G6 = 228;
								B6 = 139;
								GroundColor = new Color(R6 / TFF, G6 / TFF, B6 / TFF, 1);
								Ground.color = GroundColor;
	}

	public virtual void SunDownTime () {
						R1 = 255;
						G1 = 212;
						B1 = 71;
						SkyColor = new Color (R1 / TFF, G1 / TFF, B1 / TFF, 1);
						Sky.color = SkyColor;
						
						R2 = 141;
						G2 = 97;
						B2 = 51;
						BkMtnColor = new Color (R2 / TFF, G2 / TFF, B2 / TFF, 1);
						BkMtn.color = BkMtnColor;
						
						R3 = 255;
						G3 = 255;
						B3 = 255;
						FrnMtnColor = new Color (R3 / TFF, G3 / TFF, B3 / TFF, 1);
					FrnMtn.color = FrnMtnColor;
					FrnMtn2.color = FrnMtnColor;

						R4 = 255;
						G4 = 255;
						B4 = 255;
						RocksColor = new Color (R4 / TFF, G4 / TFF, B4 / TFF, 1);
						Rocks.color = RocksColor;
						
						R5 = 219;
						G5 = 255;
						B5 = 150;
						GrassColor = new Color (R5 / TFF, G5 / TFF, B5 / TFF, 1);
						Grass.color = GrassColor;
						
						R6 = 255;
						G6 = 223;
						B6 = 118;
						GroundColor = new Color (R6 / TFF, G6 / TFF, B6 / TFF, 1);
						Ground.color = GroundColor;
	}
	
	public virtual void SunUpTime () {
								R1 = 251;
								G1 = 188;
								B1 = 255;
								SkyColor = new Color(R1/ TFF, G1 / TFF, B1 / TFF, 1);
								Sky.color = SkyColor;
				
								R2 = 204;
								G2 = 102;
								B2 = 168;
								BkMtnColor = new Color(R2 / TFF, G2 / TFF, B2 / TFF, 1);
								BkMtn.color = BkMtnColor;
				
								R3 = 90;
								G3 = 47;
								B3 = 83;
								FrnMtnColor = new Color(R3 / TFF, G3 / TFF, B3 / TFF, 1);
					FrnMtn.color = FrnMtnColor;
					FrnMtn2.color = FrnMtnColor;

								R4 = 255;
								G4 = 255;
								B4 = 255;
								RocksColor = new Color(R4 / TFF, G4 / TFF, B4 / TFF, 1);
								Rocks.color = RocksColor;
				
								R5 = 162;
								G5 = 255;
								B5 = 73;
								GrassColor = new Color(R5 / TFF, G5 / TFF, B5 / TFF, 1);
								Grass.color = GrassColor;
				
								R6 = 255;
								G6 = 220;
								B6 = 107;
								GroundColor = new Color(R6 / TFF, G6 / TFF, B6 / TFF, 1);
								Ground.color = GroundColor;
	}

	}
