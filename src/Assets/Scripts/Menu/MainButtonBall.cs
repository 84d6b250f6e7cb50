/*
 * Opens the ball chooser: a click slides the ball panel down and the level panel up, so the two
 * are not lowered together.
 */
using UnityEngine;

public class MainButtonBall : MonoBehaviour 
{
	private GameObject		ChoseBallPanel;
	private ChoseBallPanelMovement choseBallPanelController;
	private GameObject		ChoseLevelPanel;
	private ChoseLevelPanelMovement choseLevelPanelController;
	
	void Start () 
	{
		ChoseBallPanel = GameObject.Find ("ChoseBallPanel");
		choseBallPanelController = (ChoseBallPanelMovement)ChoseBallPanel.GetComponent(typeof(ChoseBallPanelMovement));

		ChoseLevelPanel = GameObject.Find ("ChoseLevelPanel");
		choseLevelPanelController = (ChoseLevelPanelMovement)ChoseLevelPanel.GetComponent(typeof(ChoseLevelPanelMovement));
	}
	
	void Update () 
	{

	}
	
	void OnClick()
    {
		choseBallPanelController.MoveBar (true);
		
		// MoveBar sets one direction and clears the other, so repeated clicks keep the same
		// directions.
		choseLevelPanelController.MoveBar (false);
    }
}
