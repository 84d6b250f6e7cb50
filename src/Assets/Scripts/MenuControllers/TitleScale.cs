/*
 * Scales the title to about a quarter of screen width and a fifth of screen height.
 */
using UnityEngine;

public class TitleScale : MonoBehaviour {
	
	void Start () {
		RecalculateScale ();
	}

	public void RecalculateScale (){
		// Integer division truncates: a width of 1366 gives 13 * 25 = 325.
		transform.localScale = new Vector3 (Screen.width / 100 * 25, Screen.height / 100 * 20, transform.localScale.z);
	}

	void Update () {
	}
}
