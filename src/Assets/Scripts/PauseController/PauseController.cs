/*
 * Handles pausing. Escape while running calls Pause, and Escape while paused stores LoadScene = 2
 * and loads the LoadScreenAd scene. Pause and Unpause only set flags. On the next Update,
 * Calculates applies the state once to the background, the pause bar, the level controller and,
 * when present, the player's controller.
 */
using UnityEngine;

public class PauseController : MonoBehaviour {

	private bool pause;
	bool callOnce;
	bool playerReady;

	GameObject levelController;
	LevelController lController;

	GameObject player;
	CharacterControll cControll;

	GameObject backGround;
	BackgroundController bgController;

	GameObject pauseBar;
	PauseBarController pauseBarController;


	void Start () {
		pause = false;
		callOnce = false;
		backGround = GameObject.Find ("Background");
		bgController = (BackgroundController)backGround.GetComponent (typeof(BackgroundController));
		levelController = GameObject.Find ("LevelController");
		lController = (LevelController)levelController.GetComponent (typeof(LevelController));
		playerReady = false;
	}
	void Update () {
		Calculates ();
		FindAll ();
		if (!pause) {
			// Pausing waits for the key release, so the same press cannot also reach the paused
			// branch, which checks for a held key.
			if (Input.GetKeyUp (KeyCode.Escape)) {
				Pause ();
			}
		} else{
			if (Input.GetKey (KeyCode.Escape)){
				PlayerPrefs.SetInt ("LoadScene", 2);
				Application.LoadLevel ("LoadScreenAd");
			}
		}
	}

	/// <summary>
	/// Looks up the background by tag and the pause bar by name again whenever their cached
	/// components are null.
	/// </summary>
	void FindAll (){
		if (bgController == null) {
			backGround = GameObject.FindGameObjectWithTag ("Background");
			bgController = (BackgroundController)backGround.GetComponent (typeof(BackgroundController));
			Debug.Log (bgController);
		}

		if (pauseBarController == null) {
			pauseBar = GameObject.Find ("PauseBarPanel");
			pauseBarController = (PauseBarController)pauseBar.GetComponent (typeof(PauseBarController));
		}
	}

	void Calculates(){
		if (callOnce) {
			if (pause) {
				bgController.Pause ();
				pauseBarController.MoveBarDown ();
				lController.Pause ();
				// The player is searched for only while playerReady is set by PlayerInstantinated,
				// and the result is cached until that object is gone.
				if (playerReady){
					if (player == null) {
						player = GameObject.FindGameObjectWithTag ("Player");
						cControll = (CharacterControll)player.GetComponent (typeof(CharacterControll));
						cControll.Pause ();
					} else {
						cControll.Pause ();
					}
				}
			} else {
				bgController.Unpause ();
				pauseBarController.MoveBarUp ();
				lController.Unpause ();
				if (player != null){
				cControll.UnPause ();
				}
			}
			callOnce = false;
		}
	}

	public void Pause (){
		pause = true;
		callOnce = true;
	}
	
	public void Unpause (){
		pause = false;
		callOnce = true;
	}

	public void PlayerInstantinated (){
		playerReady = true;
	}

	public void PlayerDied (){
		playerReady = false;
	}
}
