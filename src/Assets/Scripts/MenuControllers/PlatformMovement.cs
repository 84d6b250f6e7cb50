/*
 * Raises a platform by 0.1 per frame after MovePlatform until it is 10 above a recorded rest
 * position. That rest position is captured when a 100-frame countdown ends, and captured again two
 * frames after each reset.
 */
using UnityEngine;

public class PlatformMovement : MonoBehaviour {

	float increase;
	bool check;
	Vector3 oldPosition;
	int problemTimer;
	bool problemBool;
	bool problemBool2;
	bool stopTimer;

	void Start () {
		check = false;
		problemBool = false;
		problemBool2 = false;
		stopTimer = true;
		problemTimer = 100;
	}

	void Update () {
		if (stopTimer) {
			if (problemTimer >= 0){
				problemTimer--;
			} else {
				problemTimer = 0;
				problemBool2 = true;
				stopTimer = false;
			}
		}

		if (problemBool2) {
			oldPosition = transform.position;
			problemBool2 = false;
		}

		if (check) {
			increase = transform.position.y + 0.1f;
			transform.position = new Vector3 (transform.position.x, increase, transform.position.z);
		}
		if (transform.position.y - oldPosition.y >= 10) {
			check = false;
		}
	}

	public void MovePlatform (){
		check = true;
	}

	/// <summary>
	/// Always stops the climb, but only every second call snaps back to the rest position, because
	/// problemBool alternates.
	/// </summary>
	public void PlatformAtStartPosition (){
		check = false;
		if (problemBool) {
			transform.position = oldPosition;
			problemBool = false;
			stopTimer = true;
		} 
		problemBool = true;
	}
}
