using UnityEngine;

public class RotateRight : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Turns -5 degrees per frame, so its speed depends on frame rate.
		transform.Rotate (0, 0, -5);
	}
}
