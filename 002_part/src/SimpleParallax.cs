using UnityEngine;

/// <summary>
/// Moves the layer along x from where it was placed by the camera's travel from its start position,
/// divided by offset, so a larger offset gives slower movement.
/// </summary>
public class SimpleParallax : MonoBehaviour {
	private float X;
	private float startX;
	public float offset;
	public bool FollowCamera = false;

	void Start() {
		X = Camera.main.transform.position.x;
		startX = transform.position.x;
	}

	void Update() {
		if (FollowCamera) {
			// With FollowCamera the layer drifts with the camera; otherwise it drifts the other
			// way. An offset of zero gives a division by zero.
			var temp = (Camera.main.transform.position.x - X) / offset;
			var xa = transform.position;
			xa.x = startX + temp;
			transform.position = xa;
		} else {
			var temp1 = (X - Camera.main.transform.position.x) / offset;
			var xb = transform.position;
			xb.x = startX + temp1;
			transform.position = xb;
		}


	}
}
