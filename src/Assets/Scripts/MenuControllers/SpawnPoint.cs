/*
 * On its first frame, moves above the object named SpawnPoint, sets player's position to
 * StartPointLastLevel's, and instantiates one copy of player. Start must already have found
 * StartPointLastLevel.
 */
using UnityEngine;

public class SpawnPoint : MonoBehaviour {

	int currentLevel;

	GameObject spawnPoint;
	public GameObject player;
	GameObject playerStartPoint;

	void Start () {
		playerStartPoint = GameObject.Find ("StartPointLastLevel");
	}
	
	void Update () {
		if (spawnPoint == null) {
			spawnPoint = GameObject.Find ("SpawnPoint");
			transform.position = new Vector3 (spawnPoint.transform.position.x, spawnPoint.transform.position.y + transform.position.y/1.25f, spawnPoint.transform.position.z);
			player.transform.position = playerStartPoint.transform.position;
			Instantiate (player);
		}
	}
}
