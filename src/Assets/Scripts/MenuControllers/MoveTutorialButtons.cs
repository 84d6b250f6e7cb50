/*
 * Shows this GUI texture only when the saved Level is 1. It then slides left by 0.003 per frame
 * until x reaches -0.5, where it is hidden and stays hidden.
 */
using UnityEngine;

public class MoveTutorialButtons : MonoBehaviour {

	int currentLevel;
	float speed;

	void Start () {
		currentLevel = PlayerPrefs.GetInt ("Level");
		speed = 0.003f;
		if (currentLevel != 1) {
			guiTexture.enabled = false;
		}
	}
	
	void Update () {
		if (transform.position.x <= -0.5) {
			guiTexture.enabled = false;
		}
		if (guiTexture.enabled) {
			transform.position = new Vector3 (transform.position.x - speed, transform.position.y, transform.position.z);
		}
	}
}
