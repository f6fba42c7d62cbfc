/*
 * Estimates the horizontal movement of `two` each frame and sets direction flags from it. The
 * curVelocity coroutine records two's x before and after one frame, and Update turns that
 * difference into velocity. While the object moves in one direction and is not settling, `one` or
 * `three` is pulled onto two's x if it has passed two on that side.
 */
using UnityEngine;
using System.Collections;

public class CharacterSelect: MonoBehaviour {
	public bool movingRight;
	public bool movingLeft;
	public bool settling;
	
	public GameObject one;
	public GameObject two;
	public GameObject three;
	
	public float prevPos;
	public float curPos;
	
	public float velocity;
		
	public void Update()
	{

		if (this.transform.localPosition.x > 2000 || this.transform.localPosition.x < 2800 && !Input.GetMouseButton(0)) 
		{
		}
		else 
		{
			prevPos = this.transform.parent.transform.localPosition.x;	
		}
		// A new coroutine starts every frame: prevPos is two's x now, curPos its x a frame ago.
		StartCoroutine (curVelocity ());
		velocity = prevPos - curPos;
		
		if(velocity >= 0) movingRight = true;
		if(velocity <= 0) movingLeft = true;
		if(velocity == 0)
		{
			movingRight = false;
			movingLeft = false;
		}
		
		// The flags are cleared only when velocity is exactly 0, so after a change of direction
		// both stay true, settling is set, and snapping pauses.
		if (movingRight == true && movingLeft == true) settling = true;
		
		if (movingLeft == true && !settling)
		{
			if(one.transform.position.x > two.transform.position.x)
			{
			float twoX = two.transform.position.x;
			Vector3 pos =  one.transform.position;
			pos.x = twoX;
			one.transform.position = pos;
			}
		}
		
		if (movingRight == true && !settling)
		{
			if(three.transform.position.x < two.transform.position.x)
			{
				float twoX = two.transform.position.x;
				Vector3 pos =  three.transform.position;
				pos.x = twoX;
				three.transform.position = pos;
			}
		}
		else settling = false;
	}
	public IEnumerator curVelocity()
	{
		prevPos = two.transform.position.x;
		yield return null;
		curPos = two.transform.position.x;
	}

}
