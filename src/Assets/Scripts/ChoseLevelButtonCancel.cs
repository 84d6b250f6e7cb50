/*
 * Clicking sends the level panel back up off screen through the ChoseLevelPanelMovement on
 * ChoseLevelPanel.
 */
using UnityEngine;

public class ChoseLevelButtonCancel : MonoBehaviour 
{
	private GameObject ChoseLevelPanel;
	private ChoseLevelPanelMovement choseLevelPanelController;

	void Start() 
	{
		ChoseLevelPanel = GameObject.Find ("ChoseLevelPanel");
		choseLevelPanelController = (ChoseLevelPanelMovement)ChoseLevelPanel.GetComponent(typeof(ChoseLevelPanelMovement));
	}
	
	void Update() 
	{
	}
	
	void OnClick() 
	{
		choseLevelPanelController.MoveBar (false);
    }
}
