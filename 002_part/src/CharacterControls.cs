using UnityEngine;

//Create User defined class
[System.Serializable]
public class CharacterControls : MonoBehaviour
{
    /// <summary>
    /// Static, so every instance shares one value, and it is reset to 7 whenever any instance
    /// starts.
    /// </summary>
    public static int moveSpeed;  //create static varibale to control speed to all other game objects

    /// <summary>
    /// Used only for the D key, so holding D moves right at 11 units per second instead of
    /// moveSpeed.
    /// </summary>
    public int thrustSpeed = 11;  //create varaible to control how fast our GO goes when pressing D/Right arrow
    public int liftForce = 1000;  //create varaible to create amount of  lift force to apply to the Y axis
    /// <summary>
    /// Overwritten in Start with this object's own Rigidbody2D, so an Inspector assignment is
    /// replaced.
    /// </summary>
    public Rigidbody2D rb;  //create varible that will store the rigidbody2d component attached to this GO

    public ParticleSystem thrustParticle;  //create varaible to store our particle effect component
    public Animator redBeeAnim;  //create varible to store the Game Object animator component

    //Start is called before update is called but once only
    public virtual void Start()
    { 
        //access rigidbody2d falis and assign it to the rb varible
        rb = GetComponent<Rigidbody2D>();

        //pass value to static variable declared at the start of our code
        moveSpeed = 7;

    }

    //will run constatnly along side the normal update method
    //This method is reserved for physics
    public virtual void FixedUpdate()
    {
        //Move the object along the X axis to the right
        transform.Translate(Vector2.right * moveSpeed * Time.deltaTime);


        // Force is added on every physics step while Q is held, so the lift builds up the longer
        // it is pressed.
        if (Input.GetKey(KeyCode.Q))  //if the user preds the letter q move the player upward on the y axis.
            rb.AddForce(transform.up * liftForce);

        // W, A, S and D move the transform directly and ignore the rigidbody, so they work even
        // with no force applied.
        if (Input.GetKey(KeyCode.W))  //if the user presses W key up the game object will move up the Y axis
            transform.Translate(Vector2.up * moveSpeed * Time.deltaTime);

        if (Input.GetKey(KeyCode.A))  //if the user presses A key then the game object will move left along the X axis
            transform.Translate(Vector2.left * moveSpeed * Time.deltaTime);

        if (Input.GetKey(KeyCode.S))  //if the user presses S key then the game object will move down the Y axis
            transform.Translate(Vector2.down * moveSpeed * Time.deltaTime);

        // Adds to the constant rightward drift above, so holding D gives 7 + 11 = 18 units per
        // second.
        if (Input.GetKey(KeyCode.D))  //if the user presses D key then the game object will move right along the X axis
            transform.Translate(Vector2.right * thrustSpeed * Time.deltaTime);
    }

}
