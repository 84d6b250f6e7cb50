/*
 * Keeps the main camera following the object tagged "Player" and pulses a set of taunt objects.
 * Each frame it pauses or resumes all audio from the "Sound" preference. While the level is not
 * finished, it holds the camera 3 units right of the player and eases its height toward 3.5 above
 * the player, at a rate that speeds up when the vertical gap is large. CharacterControll calls
 * PlayerStarted and PlayerFinished to turn following on and off, and the "Level" preference picks
 * which side of the track the camera views from.
 */
using UnityEngine;

public class CamControll : MonoBehaviour
{
	private GameObject player;
	public GameObject[] taunts;
	private Vector3 tauntScale;
	private Vector3 tauntMaxSize;
	private Vector3 tauntMinSize;
	private float checkTauntSize;

	private bool isFinished;
	private bool increaseOnce;
	private float moveY;
	private int soundOn;
	private int currentLevel;

	void Start()
	{
		// Each CallTaunt step grows or shrinks x and z by 0.1; y is never changed by the step.
		tauntScale = new Vector3(0.1f,0f,0.1f);
		tauntMaxSize = new Vector3(1f,0f,1f);
		tauntMinSize = new Vector3(0.1f,0.1f,0.1f);
		checkTauntSize = 0f;
		
		isFinished = false;
		moveY = 1f;
		increaseOnce = false;
		
		currentLevel = PlayerPrefs.GetInt("Level");
		
		// Level 5 is viewed from the opposite side (z = 13 and turned around); every other level
		// views from z = -13.
		if (currentLevel == 5) {
			transform.Rotate(new Vector3(20f,180f,180f));
			transform.position = new Vector3(transform.position.x,transform.position.y,13f);
		}
		else {					
			transform.Rotate(new Vector3(0f,0f,0f));
			transform.position = new Vector3(transform.position.x,transform.position.y,-13f);
		}
	}

	void Update ()
	{
		// Read every frame, so a change written elsewhere takes effect on the next frame; the
		// value 2 means muted.
		soundOn = PlayerPrefs.GetInt("Sound");	
		if (soundOn == 2) {
			AudioListener.pause = true;
		}
		else {
			AudioListener.pause = false;
		}
		
		if (!isFinished) {
			// The player is spawned later, so it is looked up each frame until found.
			if (player == null) {
				player = GameObject.FindGameObjectWithTag("Player");
			}
			else {
				// Large gap: the player is at least 0.5 above the camera, or the camera is at
				// least 5 above the player. moveY only climbs once increaseOnce is set, which
				// happens after it has settled at 1. It climbs 0.15 per frame, so going from 1 to
				// the cap of 5 takes about 27 frames. Reaching the cap clears the flag so it can
				// fall back.
				if (player.transform.position.y - transform.position.y >= 0.5f || transform.position.y - player.transform.position.y >= 5f) {
					if (increaseOnce) {
						moveY += 0.15f;
						if (moveY >= 5f) {
							moveY = 5f;
							increaseOnce = false;
						}
					}
				}
				else {
					if (!increaseOnce) {
						moveY -= 0.1f;
						if (moveY <= 1f) {
							moveY = 1f;
							increaseOnce = true;
						}
					}
				}
				// The lerp factor is moveY times fixedDeltaTime, so each frame closes a fixed
				// fraction of the height gap. With a fixedDeltaTime of 0.02, that is 2% at moveY 1
				// and 10% at moveY 5.
				transform.position = new Vector3(player.transform.position.x + 3f, Mathf.Lerp(transform.position.y, player.transform.position.y + 3.5f, moveY * Time.fixedDeltaTime), transform.position.z);
			}
		}
	}

	public void CallTaunt()
	{
		// checkTauntSize is one state for all taunts: 0 idle, 1 growing, 2 shrinking. Because it
		// is shared, a change made while handling one taunt also applies to the taunts after it in
		// the same call. Anything below 0.1 in x snaps back to the minimum and returns to idle.
		foreach (GameObject t in taunts)
		{
			if (checkTauntSize == 0f) {
				if (t.transform.localScale.x < tauntMaxSize.x) {
					checkTauntSize = 1f;
				}		
			}
			if (t.transform.localScale.x < tauntMinSize.x) {
				checkTauntSize = 0f;
				t.transform.localScale = tauntMinSize;
			}		
			if (checkTauntSize == 1f) {
				t.transform.localScale += tauntScale;
				if (t.transform.localScale.x >= tauntMaxSize.x) {
					checkTauntSize = 2f;
				}		
			}
			if (checkTauntSize == 2f) {
				t.transform.localScale -= tauntScale;
			}
		}
	}

	public void PlayerStarted()
	{
		isFinished = false;
	}

	public void PlayerFinished()
	{
		isFinished = true;
	}
}
