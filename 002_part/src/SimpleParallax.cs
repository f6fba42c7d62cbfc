using UnityEngine;

/// <summary>
/// Moves the layer along x from where it was placed by the camera's travel from its start position,
/// divided by offset, so a larger offset gives slower movement.
/// </summary>
public class SimpleParallax : MonoBehaviour {
	private float cameraStartX;
	private float startX;
	public float offset;
	public bool FollowCamera = false;

	void Start() {
		cameraStartX = Camera.main.transform.position.x;
		startX = transform.position.x;
	}

	void Update() {
		if (FollowCamera) {
			// With FollowCamera the layer drifts with the camera; otherwise it drifts the other
			// way. An offset of zero gives a division by zero.
			var drift = (Camera.main.transform.position.x - cameraStartX) / offset;
			var pos = transform.position;
			pos.x = startX + drift;
			transform.position = pos;
		} else {
			var drift = (cameraStartX - Camera.main.transform.position.x) / offset;
			var pos = transform.position;
			pos.x = startX + drift;
			transform.position = pos;
		}


	}
}
