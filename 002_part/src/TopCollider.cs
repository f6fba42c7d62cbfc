/*
 * Each frame, makes this object's box collider either a trigger or a solid collider. It follows
 * the static Entrance value of the character class chosen by the saved "character" preference,
 * numbered 1 to 6 in the order checked below.
 */
using UnityEngine;
using System;

[Serializable]

	public class TopCollider : MonoBehaviour {
		public int character;
		public BoxCollider2D ot;

		public virtual void Awake () {
				character = PlayerPrefs.GetInt ("character");
				ot = (BoxCollider2D)GetComponent(typeof(BoxCollider2D));
		}
		
		public virtual void Update () {

				// Any other number, including 0 when the preference is unset, leaves isTrigger as
				// it already is.
				if(character == 1){
				if(GreenDragon.Entrance)ot.isTrigger = true;
					if(GreenDragon.Entrance == false)ot.isTrigger = false;
				}
				if(character == 2){
					if(BlueBob.Entrance)ot.isTrigger = true;
					if(BlueBob.Entrance == false)ot.isTrigger = false;
				}
				if(character == 3){
				if(RedDragon.Entrance)ot.isTrigger = true;
					if(RedDragon.Entrance == false)ot.isTrigger = false;
				}
				if(character == 4){
					if(Dino.Entrance)ot.isTrigger = true;
					if(Dino.Entrance == false)ot.isTrigger = false;
				}
				if(character == 5){
				if(YG.Entrance)ot.isTrigger = true;
					if(YG.Entrance == false)ot.isTrigger = false;
				}
				if(character == 6){
					if(Cyan.Entrance)ot.isTrigger = true;
					if(Cyan.Entrance == false)ot.isTrigger = false;
				}


			 }
	   }
