/*
 * Slides this object in from the left screen edge at 10 units per frame. It stops once it is two
 * thirds of buttonSize's x scale past that edge.
 */
using UnityEngine;

public class MainButtonsMovement : MonoBehaviour {

	public GameObject buttonSize;

	void Start () {
		RecalculatePosition ();
	}

	public void RecalculatePosition (){
		transform.localPosition = new Vector3 (-Screen.width / 2, transform.localPosition.y, transform.localPosition.z);
	}
	
	void Update () {
		if (transform.localPosition.x < buttonSize.transform.localScale.x / 1.5f - Screen.width / 2){
			transform.localPosition = new Vector3 (transform.localPosition.x + 10, transform.localPosition.y, transform.localPosition.z);
		}
	}
}
