/*
 * Restarts the run: a click destroys the Player-tagged object, unpauses, and clears the finished
 * flag on the ButtonRestoreScript of _ButtonRestore.
 */
using UnityEngine;

public class ButtonRestartScript: MonoBehaviour
{
	private GameObject player;
	private GameObject lController;
	private PauseController pauseController;
	private GameObject buttonRestore;
	private ButtonRestoreScript buttonRestoreScript;

	void Start()
	{
		lController = GameObject.Find("LevelController");
		pauseController = (PauseController)lController.GetComponent(typeof(PauseController));
	}
	
	void Update()
	{
		// Looked up from Update on each frame until the reference is set, then reused.
		if (buttonRestore == null)
		{
			buttonRestore = GameObject.Find("_ButtonRestore");
			buttonRestoreScript = (ButtonRestoreScript)buttonRestore.GetComponent(typeof(ButtonRestoreScript));
		}
	}
	
	void OnClick()
	{
		// FindGameObjectWithTag returns one object, so only that one is destroyed.
		player = GameObject.FindGameObjectWithTag("Player");
		Destroy(player);

		pauseController.Unpause();
		buttonRestoreScript.PlayerRestart();
    }
}
