/*
 * Brightens this object's light by 0.1 per frame for 400 frames, then dims it by 0.1 per frame.
 * The first time intensity reaches 4, it is clamped and both load-screen objects are spawned once.
 */
using UnityEngine;

public class LightController : MonoBehaviour {
	
	public GameObject playerLoadScreen;
	public GameObject playerLoadScreenTwo;
	bool check;
	int fullTimer;
	
	void Start () {
		check = true;
		fullTimer = 400;
	}
	
	
	void Update () {
		fullTimer -= 1;
		if (fullTimer <= 0) {
			light.intensity -= 0.1f;
		} else {
			light.intensity += 0.1f;
		}
		if (light.intensity >= 4f && check) {
			light.intensity = 4;
			Instantiate (playerLoadScreen);
			Instantiate (playerLoadScreenTwo);
			check = false;
		}
	}
}
