/*
 * Spins three objects about their z axis by 0.1 degrees every frame by reading, changing and
 * writing back each Transform's Euler angles; the step is per frame and not scaled by elapsed
 * time, so spin speed follows the frame rate.
 */
using UnityEngine;
using System;

[Serializable]

	public class BgRotate : MonoBehaviour {
		public GameObject Sd1;
		public GameObject Sd2;
		public GameObject Sd3;

		public virtual void Start () {

		}

		public virtual void Update () {
		
			float angle = Sd1.transform.eulerAngles.z + 0.1f;
			Vector3 temp = Sd1.transform.eulerAngles;
				temp.z = angle;
				Sd1.transform.eulerAngles = temp;
		
		
			float angle2 = Sd2.transform.eulerAngles.z + 0.1f;
			Vector3 temp2 = Sd2.transform.eulerAngles;
				temp2.z = angle2;
				Sd2.transform.eulerAngles = temp2;
		
		
			float angle3 = Sd3.transform.eulerAngles.z + 0.1f;
			Vector3 temp3 = Sd3.transform.eulerAngles;
				temp3.z = angle3;
				Sd3.transform.eulerAngles = temp3;
			
	    }
	}
