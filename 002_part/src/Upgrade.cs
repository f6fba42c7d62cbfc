/*
 * Mirrors the snapping logic of Start, but tracks the x position of three. While the code flags
 * movingLeft, and not settling, it snaps two, and also one when it lies on the same side, to
 * three's x.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Upgrade : MonoBehaviour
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

    public Upgrade()
    {
    }

    public void Update()
    {
        // prevPos is set at once to three's current x, while curPos comes from a coroutine started
        // in an earlier frame. A positive velocity therefore means three's x has decreased.
        StartCoroutine(curVelocity());
        velocity = curPos - prevPos;

        if (velocity < 0)
        {
            movingRight = true;
        }

        if (velocity > 0)
        {
            movingLeft = true;
        }

        // Both flags clear only on an exactly zero difference. If both become set, settling is
        // turned on and both snap blocks are skipped.
        if (velocity == 0)
        {
            movingRight = false;
            movingLeft = false;
        }

        if (movingRight && movingLeft)
        {
            settling = true;
        }

        if (movingLeft && !settling)
        {
            if (two.transform.position.x > three.transform.position.x)
            {
                if (one.transform.position.x > three.transform.position.x)
                {
                    var temp = three.transform.position.x;
                    var temp2 = one.transform.position;
                    temp2.x = temp;
                    one.transform.position = temp2;

                    var temp3 = three.transform.position.x;
                    var temp4 = two.transform.position;
                    temp4.x = temp3;
                    two.transform.position = temp4;
                }
            }
        }

        // Only two lies to the right of three here, so only two is snapped, and returning early
        // skips the reset of settling at the end.
        if (movingLeft && !settling)
        {
            if (two.transform.position.x > three.transform.position.x)
            {
                if (one.transform.position.x < three.transform.position.x)
                {
                    var temp = three.transform.position.x;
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
        prevPos = three.transform.position.x;
        yield return typeof(WaitForEndOfFrame);
        curPos = three.transform.position.x;
    }
}
