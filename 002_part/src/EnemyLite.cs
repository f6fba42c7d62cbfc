using UnityEngine;

//Create user defined class
[System.Serializable]
public class EnemyLite : MonoBehaviour
{
    /// <summary>
    /// Units per second to the left, scaled by Time.deltaTime, so it stops when timeScale is 0.
    /// </summary>
    public float speed = 5;

    //Start is called before Update, but only at beginning
    public virtual void Start()
    {
        
    }

    //First update called once every frame and at regular intervals
    public virtual void Update()
    {
        
    }

    //Uses the Simulation cycle with the PC Scene to calculate physics
    //Also runs at regular intervals
    public virtual void FixedUpdate()
    {
        //Move the object alone the X axis to the LEFT
        transform.Translate(Vector2.left * speed * Time.deltaTime);
    }
}
