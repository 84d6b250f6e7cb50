/*
 * On its first frame, finds the object named FinishPoint and moves to its x. Its own y divided by
 * 1.25 is added to FinishPoint's y, and its own z is kept.
 */
using UnityEngine;

public class FinishPoint : MonoBehaviour {

	int currentLevel;

	GameObject finishPoint;

	void Start () {
	
	}
	
	void Update () {
		if (finishPoint == null) {
			finishPoint = GameObject.Find ("FinishPoint");
			transform.position = new Vector3 (finishPoint.transform.position.x, finishPoint.transform.position.y + transform.position.y/1.25f, transform.position.z);
		}
	}
}
