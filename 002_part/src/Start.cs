/*
 * Watches the x position of one each frame to tell which way it is moving. While it is flagged as
 * moving right, and not settling, it snaps two, and also three when it lies on the same side, to
 * one's x.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Start : MonoBehaviour
{
    public bool movingRight;
    public bool movingLeft;
    public bool settling;
    public GameObject one;
    public GameObject two;
    public GameObject three;
    public float prevPos;
    public float curPos;
    public float velocity;

    public Start()
    {
    }

    public void Update()
    {
        // StartCoroutine runs curVelocity up to its yield immediately, so prevPos holds the
        // current x while curPos still holds a value that an earlier coroutine wrote after its
        // yield. A negative difference means the current x is larger.
        StartCoroutine(curVelocity());
        velocity = curPos - prevPos;

        if (velocity < 0)
        {
            movingRight = true;
        }

        // The flags are cleared only when velocity is exactly 0. A direction change without a zero
        // frame sets both flags, which turns on settling and blocks snapping.
        if (velocity > 0)
        {
            movingLeft = true;
        }

        if (velocity == 0)
        {
            movingRight = false;
            movingLeft = false;
        }

        if (movingRight && movingLeft)
        {
            settling = true;
        }

        if (movingRight && !settling)
        {
            if (two.transform.position.x < one.transform.position.x)
            {
                if (three.transform.position.x < one.transform.position.x)
                {
                    var temp = one.transform.position.x;
                    var temp2 = two.transform.position;
                    temp2.x = temp;
                    two.transform.position = temp2;

                    var temp3 = one.transform.position.x;
                    var temp4 = three.transform.position;
                    temp4.x = temp3;
                    three.transform.position = temp4;
                }
            }
        }

        // Only two is left of one here, so only two is snapped, and the early return keeps
        // settling unchanged for the next frame.
        if (movingRight && !settling)
        {
            if (two.transform.position.x < one.transform.position.x)
            {
                if (three.transform.position.x > one.transform.position.x)
                {
                    var temp = one.transform.position.x;
                    var temp2 = two.transform.position;
                    temp2.x = temp;
                    two.transform.position = temp2;

                    return;
                }
            }
        }

        settling = false;
    }

    public System.Collections.IEnumerator curVelocity()
    {
        prevPos = one.transform.position.x;
        yield return typeof(WaitForEndOfFrame);
        curPos = one.transform.position.x;
    }
}
