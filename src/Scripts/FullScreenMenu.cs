/*
 * Menu-scene version of the resize watcher. On a window size change, it repositions the ball,
 * level and main-button panels, the background and the logo, whose controllers are found by name
 * once and then cached. It also rescales every object tagged MainButton, Title or PanelScale.
 * Space toggles between fullscreen and windowed in the same way as in the game scene.
 */
using UnityEngine;

public class FullScreenMenu : MonoBehaviour
{
	private Vector2 currentResolution;

	private GameObject choseBallPanel;
	private ChoseBallPanelMovement choseBallPanelMovementController;
	private GameObject choseLevelPanel;
	private ChoseLevelPanelMovement choseLevelPanelMovementController;
	private GameObject mainButtonsPanel;
	private MainButtonsMovement mainButtonsMovementController;
	private GameObject background;
	private FullScreenScript fullScreenBgController;
	private GameObject[] backgroundButton;
	private MainButtonScale mainButtonScaleController;
	private GameObject[] titles;
	private TitleScale titleScaleController;
	private GameObject[] panelScale;
	private ChosePanelScale chosePanelScaleController;
	private GameObject buttonLogo;
	private LogoMevement logoMovementController;

	void Start () {
		currentResolution = new Vector2(Screen.width,Screen.height);
	}

	void Update ()
	{
		ResolutionChanged();
		
		if (Input.GetKeyUp(KeyCode.Space))
		{		
			// From windowed mode, Space switches to fullscreen at the display's resolution;
			// otherwise it leaves fullscreen.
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
		// Only a real change in width or height triggers a recalculation, and the new size is
		// saved afterwards.
		if (Screen.width != currentResolution.x || Screen.height != currentResolution.y) {
			RecalculatePosition();
			currentResolution = new Vector2(Screen.width,Screen.height);
		}
	}

	void RecalculatePosition ()
	{
		// These lookups run only while the cached controller is still null.
		if (choseBallPanelMovementController == null) {
			choseBallPanel = GameObject.Find("ChoseBallPanel");
			choseBallPanelMovementController = choseBallPanel.GetComponent<ChoseBallPanelMovement>();
		}			
		
		if (choseLevelPanelMovementController == null) {
			choseLevelPanel = GameObject.Find("ChoseLevelPanel");
			choseLevelPanelMovementController = choseLevelPanel.GetComponent<ChoseLevelPanelMovement>();
		}
		
		if (mainButtonsMovementController == null) {
			mainButtonsPanel = GameObject.Find("MainButtonsPanel");
			mainButtonsMovementController = mainButtonsPanel.GetComponent<MainButtonsMovement>();
		}
			
		if (fullScreenBgController == null) {
			background = GameObject.Find("BackGroundFullScreen");
			fullScreenBgController = background.GetComponent<FullScreenScript>();
		}
		
		if (logoMovementController == null) {
			buttonLogo = GameObject.Find("ButtonLogo");
			logoMovementController = buttonLogo.GetComponent<LogoMevement>();
		}
			
		choseBallPanelMovementController.RecalculatePosition();
		choseLevelPanelMovementController.RecalculatePosition();
		mainButtonsMovementController.RecalculatePosition();
		fullScreenBgController.RecalculatePosition();
		logoMovementController.RecalculatePosition();
		
		// Tagged objects are queried again on every change, so objects that appeared since are
		// included; each must carry the matching component or the call on it throws.
		backgroundButton = GameObject.FindGameObjectsWithTag("MainButton");
		foreach (GameObject b in backgroundButton) {		
			mainButtonScaleController = b.GetComponent<MainButtonScale>();	
			mainButtonScaleController.RecalculateScale();
		}
		
		titles = GameObject.FindGameObjectsWithTag("Title");
		foreach (GameObject t in titles) {		
			titleScaleController = t.GetComponent<TitleScale>();	
			titleScaleController.RecalculateScale();
		}
		
		panelScale = GameObject.FindGameObjectsWithTag("PanelScale");
		foreach (GameObject p in panelScale) {		
			chosePanelScaleController = p.GetComponent<ChosePanelScale>();	
			chosePanelScaleController.RecalculatePosition();
		}
		
	}
}
