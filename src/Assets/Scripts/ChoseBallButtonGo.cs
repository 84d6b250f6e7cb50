/*
 * Confirm button of the ball chooser. ChoseBallTextController reports whether the shown ball is
 * unlocked, and that enables or disables this button's UIButton and UIButtonScale and tints the
 * background white or dark. A click saves the choice under BallNumber and slides the ball panel
 * away.
 */
using UnityEngine;

public class ChoseBallButtonGo : MonoBehaviour 
{
	public UIWidget backGround;
	private UIButton		buttonChangeColor;
	private UIButtonScale	buttonScale;
	private GameObject		choseBallPanel;
	private ChoseBallPanelMovement choseBallPanelController;
	private bool			canChose;
	private int				ballNumber;

	void Start()
	{
		backGround.color = new Color(0.1f, 0.1f, 0.1f, 1f);

		canChose = true;
		
		buttonChangeColor = (UIButton)gameObject.GetComponent(typeof(UIButton));
		buttonScale = (UIButtonScale)gameObject.GetComponent(typeof(UIButtonScale));
		choseBallPanel = GameObject.Find ("ChoseBallPanel");
		choseBallPanelController = (ChoseBallPanelMovement)choseBallPanel.GetComponent(typeof(ChoseBallPanelMovement));
	}
	
	void Update()
	{

	}

	public void BallIsOpened (bool check, int ball)
	{
		// BallIsOpened can run before this object's Start, since start order between objects isn't
		// fixed, so the scale component is fetched here if it is still missing.
		if (buttonScale == null)
		{
			buttonScale = (UIButtonScale)gameObject.GetComponent(typeof(UIButtonScale));
		}

		// Ball 0 counts as open whatever check says.
		if (check || ball == 0)
		{
			buttonChangeColor = (UIButton)gameObject.GetComponent(typeof(UIButton));
			buttonChangeColor.enabled = true;
			buttonScale.enabled = true;

			backGround.color = new Color(1f, 1f, 1f, 1f);

			canChose = true;
			ballNumber = ball;
		}

		else
		{
			canChose = false;
			buttonChangeColor.enabled = false;
			buttonScale.enabled = false;

			backGround.color = new Color(0.1f, 0.1f, 0.1f, 1f);
		}
	}
	
	void OnClick()
	{
		if (canChose)
		{
			choseBallPanelController.MoveBar(false);
			
			PlayerPrefs.SetInt("BallNumber", ballNumber);
		}

		else 
		{
			// A locked ball saves 0 rather than any earlier ball number.
			PlayerPrefs.SetInt("BallNumber", 0);
		}
    }
}
