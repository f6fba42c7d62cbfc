/*
 * Turns the main camera's x movement into a horizontal texture-offset shift on the backgrounds
 * material each physics step, and mirrors that offset onto this object's renderer one step later.
 */
using UnityEngine;

public class Parallaxing124 : MonoBehaviour {
	public Material backgrounds;
	public float parallaxScales;
	private Transform cam;
	private Vector3 previousCamPos;
	Vector2 offset;
	public Renderer mane;
	public float smoothing = 1000000000f;
	void Awake(){
		
		cam = Camera.main.transform;
		mane = GetComponent<Renderer>();
	}
	void Start(){
		previousCamPos = cam.position;
		// This replaces any value set in the inspector, so this number alone sets how fast the
		// layer scrolls.
		parallaxScales = 0.011f;
	}
	
	void FixedUpdate(){
		mane.material.mainTextureOffset = offset;
		
		float parallax = (previousCamPos.x - cam.position.x) * parallaxScales;
		
		float backgroundTargetPosX = backgrounds.mainTextureOffset.x -parallax;
		
		offset = new Vector2 (backgroundTargetPosX, 0);
		
		// smoothing times deltaTime is far above 1, and Lerp clamps t to 1, so the offset lands on
		// the target every step.
		backgrounds.mainTextureOffset = Vector3.Lerp (backgrounds.mainTextureOffset, offset, smoothing*Time.deltaTime);
		
		previousCamPos = cam.position;
	}
}
