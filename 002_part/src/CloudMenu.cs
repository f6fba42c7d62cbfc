/*
 * Scrolls the renderer's main texture sideways from elapsed game time, so the drift speed does not
 * depend on frame rate.
 */
using UnityEngine;

public class CloudMenu : MonoBehaviour 
{
	public float CloudSpeed;
	public Vector2 Offset;
	
	public void Start ()
	{
	CloudSpeed = 0.005f;
	}
	
	public void Update () 
	{
		Offset = new Vector2 (Time.time * CloudSpeed, 0);
		GetComponent<Renderer>().material.mainTextureOffset = Offset;
	}
}
