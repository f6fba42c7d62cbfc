/*
 * Every frame, keeps this object's Z rotation within 45 degrees either side of zero and leaves X
 * and Y unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class CarRott : MonoBehaviour {

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
        ClampRotation(-45, 45, 0);
    }
        void ClampRotation(float minAngle, float maxAngle, float clampAroundAngle)
    {
        clampAroundAngle += 180;

        float workingAngle = transform.rotation.eulerAngles.z - clampAroundAngle;

        workingAngle = WrapAngle(workingAngle);

        // Moving the angle into -180 to 180 around the centre lets the clamp work across the 0/360
        // seam, e.g. Z 300 becomes -60, clamps to -45, and is written back as 315.
        workingAngle -= 180;
        workingAngle = Mathf.Clamp(workingAngle, minAngle, maxAngle);
        workingAngle += 180;

        transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y, workingAngle + clampAroundAngle);
    }
    private float WrapAngle(float angle)
    {
        while (angle < 0)
        {
            angle += 360;
        }
        return Mathf.Repeat(angle, 360);
    }
}
