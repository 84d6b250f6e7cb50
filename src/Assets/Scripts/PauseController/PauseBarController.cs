/*
 * Slides a pause bar between its hidden spot at screen height and y = 0, moving 30 units per
 * frame. MoveBarDown and MoveBarUp only set flags that MoveBar acts on each frame, and each flag
 * clears once its end is reached.
 */
using UnityEngine;

public class PauseBarController : MonoBehaviour {

	Vector3 startPosition;
	bool moveBarDown;
	bool moveBarUp;

	void Start () {
		moveBarDown = false;
		moveBarUp = false;
		transform.localPosition = new Vector3 (transform.localPosition.x, Screen.height, transform.localPosition.z);
		startPosition = transform.localPosition;
	}
	
	void Update () {
		MoveBar ();
	}

	void MoveBar (){
		if (moveBarDown){
			// The bar can overshoot: starting from 1000 it steps down to 10, then to -20, and
			// stops there.
			if (transform.localPosition.y > 0){
				transform.localPosition = new Vector3 (transform.localPosition.x, transform.localPosition.y - 30, transform.localPosition.z);
			} else {
				moveBarDown = false;
			}
		}
		if (moveBarUp){
			if (transform.localPosition.y < startPosition.y) {
				transform.localPosition = new Vector3 (transform.localPosition.x, transform.localPosition.y + 30, transform.localPosition.z);
			} else {
				moveBarUp = false;
			}
		}
	}

	public void ChangeStartPosition (){
		// If the bar is below its hidden spot, only the return target moves to the new screen
		// height. Otherwise the bar jumps there immediately.
		if (transform.localPosition.y < startPosition.y) {
			startPosition = new Vector3 (transform.localPosition.x, Screen.height, transform.localPosition.z);
		} else {
			transform.localPosition = new Vector3 (transform.localPosition.x, Screen.height, transform.localPosition.z);
			startPosition = transform.localPosition;
		}
	}

	public void MoveBarDown (){
		moveBarDown = true;
	}

	public void MoveBarUp (){
		moveBarUp = true;
	}
}
