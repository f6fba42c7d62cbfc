using UnityEngine;

public class Parallaxing126 : MonoBehaviour {

	public Material backgrounds;                    // Material of the background whose texture is scrolled
	public float parallaxScales;                   // The proportion of the camera's movement to move the backgrounds 

	private Transform cam;                          // Shorter reference to the main camera's transform
	private Vector3 previousCamPos;                 // The position of the camera in the previous frame
	private Vector2 offset;
	public float smoothing = 1000000000f;      // How smooth the parallax is going to be. Make sure to set this above 0
	public Renderer mane;
	// Use this for initialization
	void Awake () {
		cam = Camera.main.transform;
		mane = GetComponent<Renderer>();
	}

	// Called before the first frame update
	void Start () {
		previousCamPos = cam.position;

		parallaxScales = 0.004f;
	}

	// FixedUpdate is called once per physics step
	void FixedUpdate () {

		// Applies the offset computed in the previous step, so the first step sets (0, 0).
		mane.material.mainTextureOffset = offset;
		// If the camera moves right 10 units at scale 0.004, the texture offset x rises by 0.04.
		float parallax = (previousCamPos.x - cam.position.x) * parallaxScales;
		float backgroundTargetPosX = backgrounds.mainTextureOffset.x - parallax;

		offset = new Vector2(backgroundTargetPosX,0);
		
		// Lerp clamps t to 1, and at a 0.02 s step t is 2e7, so the offset jumps straight to the
		// target and y becomes 0.
		backgrounds.mainTextureOffset = Vector3.Lerp(backgrounds.mainTextureOffset, offset, smoothing * Time.deltaTime);


		previousCamPos = cam.position;
		
	}
}
