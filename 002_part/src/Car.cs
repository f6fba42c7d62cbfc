using UnityEngine;

/// <summary>
/// Player-drivable vehicle moved by forces on its Rigidbody2D.
/// </summary>
public class Car : MonoBehaviour {

	public static bool CarMode; 
	public GameObject jn; 
	public GameObject CarChild;
	public int JumpForce; 
	public int speedForce;
	public Rigidbody2D CarBody;
	public float carRot;
	
	// Use this for initialization
	void Awake () {
		CarMode = false; 
		JumpForce = 1000;
		speedForce = 10;
		CarBody = GetComponent<Rigidbody2D>();
	}
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Space applies a single impulse-style force once per key press; A and D push every frame
		// while held.
		if (Input.GetKeyDown (KeyCode.Space))
			CarBody.AddForce(transform.up * JumpForce); 

		if (Input.GetKey (KeyCode.D))
			CarBody.AddForce (transform.right * speedForce); 

		if (Input.GetKey (KeyCode.A))
			CarBody.AddForce (transform.right * -speedForce); 


		
	}

	void OnTriggerEnter2D (Collider2D other) {
		if (other.gameObject.name == "Vehicle")
			CarMode = true; 
	}

	void OnCollisionEnter2D (Collision2D other) {
		// Only the player's own collision turns car mode on.
		if (other.gameObject.tag == "Player")
			CarMode = true;

	}

	void OnCollisionExit2D (Collision2D other) {
		// Likewise only the player's collision ending clears CarMode.
		if (other.gameObject.tag == "Player")
			CarMode = false; 
	
	}

	void LateUpdate () {
	
	}
}
