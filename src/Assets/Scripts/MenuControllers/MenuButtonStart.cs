/*
 * On click, calls MoveBar(true) on the level panel's movement component and MoveBar(false) on the
 * ball panel's. Start looks both components up once by object name, so both objects must exist by
 * then.
 */
using UnityEngine;

public class MenuButtonStart : MonoBehaviour {

	GameObject ChoseLevelPanel;
	ChoseLevelPanelMovement choseLevelPanelController;
	GameObject ChoseBallPanel;
	ChoseBallPanelMovement choseBallPanelController;

	void Start () {
		ChoseLevelPanel = GameObject.Find ("ChoseLevelPanel");
		choseLevelPanelController = (ChoseLevelPanelMovement)ChoseLevelPanel.GetComponent (typeof(ChoseLevelPanelMovement));

		ChoseBallPanel = GameObject.Find ("ChoseBallPanel");
		choseBallPanelController = (ChoseBallPanelMovement)ChoseBallPanel.GetComponent (typeof(ChoseBallPanelMovement));
	}
	
	void Update () {
	}

	void OnClick (){
		choseLevelPanelController.MoveBar (true);
		choseBallPanelController.MoveBar (false);
	}
}
