/*
 * Clicking steps the ball chooser back one ball through the ChoseBallTextController on
 * ChoseBallLabel, which stops at ball 0.
 */
using UnityEngine;

public class ChoseBallButtonLeft : MonoBehaviour 
{
	private GameObject		ballLabel;
	private ChoseBallTextController choseBallTextController;

	void Start() 
	{
		ballLabel = GameObject.Find("ChoseBallLabel");
		choseBallTextController = (ChoseBallTextController)ballLabel.GetComponent(typeof(ChoseBallTextController));
	}
	
	void Update() 
	{
	}
	
	void OnClick() 
		{
			choseBallTextController.ChangeBall (-1);
    }
}
