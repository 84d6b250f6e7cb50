using UnityEngine;

public class ChangeLight : MonoBehaviour {

	GameObject player;
	bool changeOnce;

	// Use this for initialization
	void Start () {
		changeOnce = false;
	}
	
	// Update is called once per frame
	void Update () {
		// Polls each frame until the Player appears, then copies its colour once on the following
		// frame.
		if (player == null) {
			player = GameObject.FindGameObjectWithTag ("Player");
			changeOnce = true;
		} else if (changeOnce){
			light.color = player.transform.renderer.material.color;
			changeOnce = false;
		}
	}
}
