/*
 * Keeps a platform raised 10 units above its placed position until the main camera comes near,
 * then lowers it into place. Each frame it measures how far the platform is ahead of the camera
 * along x and acts on that distance.
 */
using UnityEngine;

public class PlatformController : MonoBehaviour {

	Vector3 oldScale;
	Vector3 oldPosition;
	Vector3 maxPosition;
	Vector3 distance;
	Vector3 cameraPosition;
	Transform myTransform;
	GameObject camera;

	void Start () {
		myTransform = transform;
		oldScale = myTransform.localScale;
		oldPosition = myTransform.position;
		maxPosition = new Vector3 (myTransform.position.x, myTransform.position.y + 10, myTransform.position.z);
		myTransform.position = maxPosition;
	}

	void Update () {
		if (camera == null) {
			camera = GameObject.FindGameObjectWithTag ("MainCamera");
			cameraPosition = camera.transform.position + new Vector3 (5, 0, 0);
		}
		distance = myTransform.position - camera.transform.position;
		if (distance.x >= 50) {
			if (myTransform.position.y != maxPosition.y) {
				myTransform.position = maxPosition;
			}
		} 
		// Within 15 units, the platform sinks 0.5 per frame. Once it is at or below rest, it snaps
		// exactly to oldPosition.
		if (distance.x <= 15) {
			if (myTransform.position.y > oldPosition.y) {
				myTransform.position = new Vector3 (myTransform.position.x, myTransform.position.y - 0.5f, myTransform.position.z);
			} else {
				myTransform.position = oldPosition;
			}
		}
		// While the camera is left of its first-seen x plus 5, the platform stays raised. This
		// check runs after the lowering step, so it overrides it.
		if (camera.transform.position.x < cameraPosition.x) {
			if (myTransform.position.y != maxPosition.y) {
				myTransform.position = maxPosition;
			}
		}
		// Between 25 and 35 units ahead, the scale saved at Start is restored.
		if (distance.x <= 35 && distance.x >= 25) {
			myTransform.localScale = oldScale;
		}
	}
}
