/*
 * Drops a progress banner from the top edge when Move is called, holds it, then raises it back.
 * The label is rewritten every frame from the stored percentage. The bar moves down 10 per frame,
 * then waits 130 frames, then climbs 15 per frame until it passes its start, which rearms the
 * timer.
 */
using UnityEngine;

public class MoveProgress : MonoBehaviour {

	Vector3 startPosition;
	bool moveBarDown;
	bool moveBarUp;

	int _progress;
	int timer;

	public GameObject progressText;
	UILabel labelProgressText;


	void Start () {
		RecalculatePosition ();
		labelProgressText = (UILabel)progressText.GetComponent (typeof(UILabel));
		moveBarDown = false;
		moveBarUp = false;
		timer = 130;
	}

	public void RecalculatePosition () {
		transform.localPosition = new Vector3 (transform.localPosition.x, Screen.height, transform.localPosition.z);
		startPosition = transform.localPosition;
	}
	
	void Update () {
		labelProgressText.text = "Progress: " + _progress + " %";
		MoveBar ();
	}

	void MoveBar (){
		if (moveBarDown){
			transform.localPosition = new Vector3 (transform.localPosition.x, transform.localPosition.y - 10, transform.localPosition.z);
			// This is integer division: for a 1080-pixel screen it gives 1080 / 100 * 45 = 450,
			// not 486.
			if (transform.localPosition.y < Screen.height / 100 * 45){
				moveBarDown = false;
				moveBarUp = true;
			}
		}
		if (moveBarUp){
			timer -= 1;
			if (timer <= 0){
				transform.localPosition = new Vector3 (transform.localPosition.x, transform.localPosition.y + 15, transform.localPosition.z);
				if (transform.localPosition.y > startPosition.y){
					moveBarUp = false;
					timer = 130;
				}
			}
		}
	}

	public void Move (float progress){

		// Calls made during the wait or the climb are ignored, so the shown value stays until the
		// bar is back.
		if (!moveBarUp){
			_progress = Mathf.FloorToInt (progress);
			moveBarDown = true;
		}

	}
}
