/*
 * Animates a load-screen ball through a CharacterController: it falls, bounces once, makes two
 * short forward rolls that are each followed by a slow backward drift, and ends with a long
 * accelerating spin. Shared flags and frame counters chain the phases, and the end of each phase
 * sets the flag for the next. All motion is per-frame displacement.
 */
using UnityEngine;

public class LoadScreenController : MonoBehaviour {


	Vector3 moveDirection;
	CharacterController charControll;
	bool ballFallOne;
	
	bool startRotateFirst;
	bool startRotateSecond;
	bool startRotateThird;
	bool check;
	bool randomCheck;

	float random;

	int timerOne;
	int timerTwo;
	int timerWaitOne;
	int timerWaitTwo;
	int timerWaitThree;
	int timerLast;

	int rotateIncrease;

	float gravity;

	void Start () {
		charControll = GetComponent<CharacterController>();
		gravity = 0.02f;
		ballFallOne = true;
		startRotateFirst = false;
		startRotateSecond = false;
		startRotateThird = false;
		check = true;
		randomCheck = true;
		timerOne = 15;
		timerWaitOne = 15;
		timerWaitTwo = 15;
		timerWaitThree = 140;
		timerTwo = 15;
		timerLast = 200;
		rotateIncrease = 0;
	}
	
	void Update () {
		// The first landing gives a 0.1 upward bounce. The second landing starts the first roll,
		// and clearing check stops this block from running again.
		if (check && charControll.isGrounded) {
			if (ballFallOne) {
				moveDirection.y = 0.1f;
				ballFallOne = false;
			} else{
				startRotateFirst = true;
				check = false;
			}
		}
		if (startRotateFirst) {
			timerOne--;
			charControll.transform.Rotate (new Vector3 (0, 0, -50));
			moveDirection.x = 0.03f;
		} else {
			charControll.transform.Rotate (new Vector3 (0, 0, 0));
		}
		// When the roll counter runs out, the ball drifts back for 15 frames. Resetting timerOne
		// to 10 below ends the drift, because startRotateFirst is already false and the counter
		// never falls again.
		if (timerOne <= 0) {
			timerWaitOne--;
			moveDirection.x = -0.008f;
			charControll.transform.Rotate (new Vector3 (0, 0, 1));
			startRotateFirst = false;
		}
		if (timerWaitOne <= 0) {
			timerOne = 10;
			timerWaitOne = 10;
			startRotateSecond = true;
		}
		if (startRotateSecond) {
			timerTwo--;
			charControll.transform.Rotate (new Vector3 (0, 0, -50));
			moveDirection.x = 0.03f;
		} else {
			charControll.transform.Rotate (new Vector3 (0, 0, 0));
		}
		if (timerTwo <= 0) {
			moveDirection.x = 0;
			startRotateSecond = false;
			moveDirection.x = -0.008f;
			charControll.transform.Rotate (new Vector3 (0, 0, 1));
			timerWaitTwo--;
		}
		if (timerWaitTwo <= 0) {
			timerTwo = 10;
			timerWaitTwo = 10;
			startRotateThird = true;
		}
		if(startRotateThird) {
			if (randomCheck) {
				// The int overload excludes its maximum, so this is 2 or 3, scaled to 0.002 or
				// 0.003.
				random = Random.Range(2, 4);
				random *= 0.001f;
				randomCheck = false;
			}
			// x enters this phase at -0.008 from the drift. With 0.002 per frame it reaches -0.008
			// + 140 × 0.002 = 0.272 before timerWaitThree stops it.
			moveDirection.x += random;
			rotateIncrease += 1;
			charControll.transform.Rotate (new Vector3 (0, 0, -rotateIncrease));
			timerWaitThree--;
		} else {
			charControll.transform.Rotate (new Vector3 (0, 0, 0));
		}
		if (timerWaitThree <= 0) {
			moveDirection.x = 0;
			startRotateThird = false;
		}
		if (timerLast <= 0) {
			Debug.Log ("Wowow");
		}

		// Vertical speed drops 0.02 per frame, capped at a fall of 0.3 per frame, with no
		// deltaTime scaling.
		moveDirection.y -= gravity;
		if (moveDirection.y <= -0.3){
			moveDirection.y = -0.3f;
		}
		charControll.Move (moveDirection);
	}
}
