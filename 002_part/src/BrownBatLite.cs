/*
 * Moves a bat left every physics step and removes it after it touches the object named
 * GreenDragon.
 */
using UnityEngine;
using UnityEngine.UI; 

public class BrownBatLite : MonoBehaviour {

	public float speed = 1;
	public static float brownBatDamage; 
	public static int eHealth;
	public Text eHealthUI;
	

	// Use this for initialization
	void Start () {
		// Static, so every bat shares this health and damage, and each Start resets them.
		eHealth = 2; 
		brownBatDamage = 1; 
	}
	
	// Update is called once per frame
	void Update () {
	
		if (eHealth < 0)
			eHealth = 0;
		
	}

	void FixedUpdate () {
		transform.Translate (Vector2.left * speed * Time.deltaTime);

		// The collision handler parks the bat at y 15, so this exact test destroys it on the next
		// step.
		if (transform.position.y == 15)
			Destroy (gameObject);
	}

	void OnCollisionEnter2D (Collision2D other) {
		if (other.gameObject.name == ("GreenDragon")) {
			transform.position = new Vector3 (transform.position.x, 15, transform.position.z); 
		}
		
		
	}
}
