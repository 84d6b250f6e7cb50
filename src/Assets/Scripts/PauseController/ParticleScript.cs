using UnityEngine;

public class ParticleScript : MonoBehaviour {
	GameObject camera;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Retries each frame until a MainCamera exists, then follows it 60 units ahead on x.
		if (camera == null){
			camera = GameObject.FindGameObjectWithTag ("MainCamera");
		}
		if (camera != null) {
			transform.position = new Vector3 (camera.transform.position.x + 60, camera.transform.position.y, transform.position.z);
		}
	}
}
