using UnityEngine;

public class RotateLoading : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// 5 degrees per frame about Y; at 60 fps that is 300 degrees per second.
		transform.Rotate(0,5,0);
		
	}
}
