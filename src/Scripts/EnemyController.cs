/*
 * Keeps an enemy hidden 11 units above its placed spot and drops it into place as the camera
 * approaches. When the enemy is 5 to 15 units ahead of the camera in x, it falls 0.5 per frame (22
 * frames) and then snaps to its original position. It is raised again when it is 50 or more ahead,
 * or when the camera moves back behind the point 5 units right of where it was first seen.
 */
using UnityEngine;

public class EnemyController : MonoBehaviour
{
	private new GameObject camera;

	private Vector3 oldPosition;
	private Vector3 maxPosition;
	private Vector3 distance;
	private Vector3 cameraPosition;
	private GameObject player;
	private Transform myTransform;

	void Start ()
	{
		myTransform = transform;
		
		oldPosition = myTransform.position;	
		maxPosition = new Vector3(myTransform.position.x,myTransform.position.y + 11f,myTransform.position.z);
		transform.position = maxPosition;
		
		if (camera != null) {
			cameraPosition = camera.transform.position + new Vector3(5f,0f,0f);
		}
	}

	void Update ()
	{	
		if (camera == null) {
			camera = GameObject.FindGameObjectWithTag("MainCamera");
			cameraPosition = camera.transform.position + new Vector3(5f,0f,0f);
		}
		
		// A positive x means the enemy is ahead of the camera.
		distance = myTransform.position - camera.transform.position;
		
		if (distance.x >= 50f) {
			if (transform.position.y != maxPosition.y) {
				myTransform.position = maxPosition;			
			}
		}	
		if (distance.x <= 15f && distance.x >= 5f) {
			if (myTransform.position.y > oldPosition.y) {
	            myTransform.position = new Vector3(myTransform.position.x, myTransform.position.y - 0.5f, myTransform.position.z);
	        }
	        else {
	        	myTransform.position = oldPosition;
	        }
		}
		// cameraPosition is recorded once, when the camera is first found, so moving back behind
		// it (for example after a respawn) re-hides the enemy.
		if (camera.transform.position.x < cameraPosition.x) {
			if (transform.position.y != maxPosition.y) {
				myTransform.position = maxPosition;			
			}
		}
	}
}
