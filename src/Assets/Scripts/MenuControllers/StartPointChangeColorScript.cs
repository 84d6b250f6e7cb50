using UnityEngine;

public class StartPointChangeColorScript : MonoBehaviour {

	GameObject player;
	bool changeOnce;

	// Use this for initialization
	void Start () {
		changeOnce = false;
	}
	
	// Update is called once per frame
	void Update () {
		// Finds the Player first, then copies its material once on the following frame.
		if (player == null) {
			player = GameObject.FindGameObjectWithTag ("Player");
			changeOnce = true;
		} else if (changeOnce){
			transform.renderer.material = player.renderer.material;
			changeOnce = false;
		}
	}
}
