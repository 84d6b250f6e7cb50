/*
 * Watches the game window's size each frame and, on any change, has the progress panel, pause bar,
 * pause button and sound button recompute their screen positions. Space toggles fullscreen. The
 * four controllers are looked up by object name on the first change and then reused.
 */
using UnityEngine;

public class FullScreenGameScene : MonoBehaviour
{
	private Vector2 currentResolution;

	private GameObject progressPanel;
	private MoveProgress moveProgressController;
	private GameObject pauseBarPanel;
	private PauseBarController pauseBarController;
	private GameObject buttonPause;
	private ButtonPauseScript buttonPauseController;
	private GameObject soundButton;
	private SoundController soundController;

	void Start () {
		currentResolution = new Vector2(Screen.width,Screen.height);
	}

	void Update ()
	{
		ResolutionChanged();
		if (Input.GetKeyUp(KeyCode.Space))
		{
			Debug.Log(Screen.fullScreen);
			// From windowed mode, Space switches to fullscreen at the display's current
			// resolution; from fullscreen, it returns to windowed.
			if (!Screen.fullScreen) {			
	        	Screen.SetResolution(Screen.currentResolution.width,Screen.currentResolution.height, true);
			}
			else {
				Screen.fullScreen =! Screen.fullScreen;
			}
		}
	}

	void ResolutionChanged ()
	{
		// The stored size is updated only after repositioning, so each size change triggers
		// exactly one recalculation.
		if (Screen.width != currentResolution.x || Screen.height != currentResolution.y) {
			RecalculatePosition();
			currentResolution = new Vector2(Screen.width,Screen.height);
		}
	}

	void RecalculatePosition ()
	{
		// Each controller is found only while its field is null; a missing named object makes
		// GetComponent throw.
		if (moveProgressController == null) {
			progressPanel = GameObject.Find("ProgressPanel");
			moveProgressController = progressPanel.GetComponent<MoveProgress>();
		}
		
		if (pauseBarController == null) {
			pauseBarPanel = GameObject.Find("PauseBarPanel");
			pauseBarController = pauseBarPanel.GetComponent<PauseBarController>();
		}
		
		if (buttonPauseController == null) {
			buttonPause = GameObject.Find("_ButtonPause");
			buttonPauseController = buttonPause.GetComponent<ButtonPauseScript>();
		}
		
		if (soundController == null) {
			soundButton = GameObject.Find("SoundButton");
			soundController = soundButton.GetComponent<SoundController>();
		}
		
		moveProgressController.RecalculatePosition();
		pauseBarController.ChangeStartPosition();
		buttonPauseController.ChangePosition();
		soundController.RecalculatePosition();
	}
}
