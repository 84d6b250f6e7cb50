/*
 * Starts the title at screen height and lowers it 10 per frame until it reaches Screen.height /
 * 110, an integer quotient.
 */
using UnityEngine;

public class MoveTitle : MonoBehaviour {
	
	void Start () {
		transform.localPosition = new Vector3 (transform.localPosition.x, Screen.height, transform.localPosition.z);
	}

	void Update () {
		if (transform.localPosition.y > Screen.height / 110){
			transform.localPosition = new Vector3 (transform.localPosition.x, transform.localPosition.y - 10, transform.localPosition.z);
		}
	}
}
