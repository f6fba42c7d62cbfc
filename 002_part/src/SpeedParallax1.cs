using UnityEngine;

/// <summary>
/// Scrolls this renderer's texture according to the horizontal speed of the GreenDragon body.
/// </summary>
public class SpeedParallax1 : MonoBehaviour {

	public float speed;
	public Vector2 offset;
	public Rigidbody2D GreenDragon;
	public int character;

	void Awake() 
	{
		character = PlayerPrefs.GetInt ("character");
	}

        void Start () {
	}

	void FixedUpdate () 
	{
		// The offset is applied before it is recomputed, so the texture always shows the value
		// from the previous physics step.
		GetComponent<Renderer> ().material.mainTextureOffset = offset;

		// Only character 1 scrolls; other characters leave the offset unchanged.
		if (character == 1) 
		{
			// Each step adds the distance scrolled at the current speed: at a velocity x of 10, one
			// second adds 1 * 10 / 50 = 0.2.
			offset = new Vector2(offset.x + Time.deltaTime * transform.TransformDirection(GreenDragon.velocity).x / 50 , 0);
		}
		speed = (transform.TransformDirection (GreenDragon.velocity).x / 50);

	}
}
