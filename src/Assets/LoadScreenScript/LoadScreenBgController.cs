/*
 * Fades this object's material on frame counters. After 170 frames, alpha rises by 0.005 per frame
 * until opaque. From frame 400 it drops by 0.05 per frame, and from frame 500 scene index 1 is
 * loaded.
 */
using UnityEngine;

public class LoadScreenBgController : MonoBehaviour {

	Color color;
	int timer;
	int fullTimer;
	int timerTwo;
	bool check;
	
	void Start () {
		color = new Color (0, 0, 0, 0.005f);
		check = true;
		timer = 170;
		timerTwo = 400;
		fullTimer = 500;
	}
	
	
	void Update () {
		fullTimer -= 1;
		timerTwo -= 1;
		if (fullTimer <= 0) {
			Application.LoadLevel (1);
		}
		timer -= 1;
		if (timerTwo <= 0){
			renderer.material.color -= new Color (0, 0, 0, 0.05f);
		}
		if (timer <= 0 && check) {
			if (renderer.material.color.a < 1) {
				renderer.material.color += color;
			} else {
				check = false;
			}
		}
	}
}
