/*
 * Drives the ball chooser. ChangeBall shifts the selected ball, clamped to 0..12, and sets its
 * name and unlock task text. It reads the matching saved progress or best-attempt count and shows
 * that model through OpenBallModel. It then tells ChoseBallButtonGo whether the ball is unlocked.
 * The index starts from the saved BallNumber, and Update copies the name into the label on each
 * frame.
 */
using UnityEngine;

public class ChoseBallTextController : MonoBehaviour
{
	private UILabel		text;
	private GameObject	task;
	private UILabel taskTextController;
	private string ballName;
	private int ballNumber;
	private GameObject buttonGo;
	private ChoseBallButtonGo buttonGoController;
	private int progress;
	private int bestAttempt;
	/// <summary>
	/// Set from outside this script; it carries the OpenBallModel that displays the chosen ball.
	/// </summary>
	public GameObject player;
	private OpenBallModel openBalController;

	void Start()
	{
		text = (UILabel)gameObject.GetComponent(typeof(UILabel));

		buttonGo = GameObject.Find ("ButtonOK");
		buttonGoController = (ChoseBallButtonGo)buttonGo.GetComponent(typeof(ChoseBallButtonGo));

		task = GameObject.Find ("Task");
		taskTextController = (UILabel)task.GetComponent (typeof(UILabel));

		openBalController = (OpenBallModel)player.GetComponent(typeof(OpenBallModel));

		ballNumber = PlayerPrefs.GetInt ("BallNumber");
		// A zero step refreshes the text, model and button state for the saved ball without
		// moving.
		ChangeBall (0);
	}
	
	void Update()
	{
		text.text = ballName;

		// Retries the lookup on each frame while it is missing, and on success shows the current
		// ball's model.
		if (openBalController == null)
		{
			openBalController = (OpenBallModel)player.GetComponent(typeof(OpenBallModel));
			openBalController.ChangeModel (ballNumber);
		}
	}
	
	public void ChangeBall(int ball)
	{
		ballNumber += ball;
		
		// Clamps to 0..12, so from 12 a step of +1 stays at 12.
		if (ballNumber <= 0)
		{
			ballNumber = 0;
		}

		if (ballNumber >= 12) 
		{
			ballNumber = 12;
		}

		switch (ballNumber)
		{
		// Ball 0 reads no counters and leaves progress and bestAttempt as they were.
		case 0:
			ballName = "Chose Ball";
			taskTextController.text = "Complete this task";
			break;

		// Balls 1 to 6 read a level's best progress percentage; balls 7 to 12 read a level's best
		// attempt count.
		case 1:
			ballName = "Ball #1";
			taskTextController.text = "Complete TUTORIAL level";
			progress = PlayerPrefs.GetInt("Progress");
			break;

		case 2:
			ballName = "Ball #2";
			taskTextController.text = "Complete SECOND TRY level";
			progress = PlayerPrefs.GetInt("progressBestFirstTry");
			break;

		case 3:
			ballName = "Ball #3";
			taskTextController.text = "Complete GOING UP level";
			progress = PlayerPrefs.GetInt("progressBestGoingUp");
			break;

		case 4:
			ballName = "Ball #4";
			taskTextController.text = "Complete TIKI-TAK level";
			progress = PlayerPrefs.GetInt ("progressBestTikiTak");
			break;

		case 5:
			ballName = "Ball #5";
			taskTextController.text = "Complete UNDERGROUND level";
			progress = PlayerPrefs.GetInt ("progressBestUnderground");
			break;

		case  6:
			ballName = "Ball #6";
			taskTextController.text = "Complete LAST JUMP level";
			progress = PlayerPrefs.GetInt ("progressBestLastJump");
			break;

		case 7:
			ballName = "Ball #7";
			taskTextController.text = "Complete TUTORIAL level with less than 10 tries";
			bestAttempt = PlayerPrefs.GetInt ("bestAttempt");
			break;
			
		case 8:
			ballName = "Ball #8";
			taskTextController.text = "Complete SECOND TRY level with less than 10 tries";
			bestAttempt = PlayerPrefs.GetInt ("bestAttemptFirstTry");
			break;
			
		case 9:
			ballName = "Ball #9";
			taskTextController.text = "Complete GOING UP level with less than 10 tries";
			bestAttempt = PlayerPrefs.GetInt ("bestAttemptGoingUp");
			break;

		case 10:
			ballName = "Ball #10";
			taskTextController.text = "Complete TIKI-TAK level with less than 10 tries";
			bestAttempt = PlayerPrefs.GetInt ("bestAttemptTikiTak");
			break;

		case 11:
			ballName = "Ball #11";
			taskTextController.text = "Complete UNDERGROUND level with less than 10 tries";
			bestAttempt = PlayerPrefs.GetInt ("bestAttemptUnderground");
			break;

		case 12:
			ballName = "Ball #12";
			taskTextController.text = "Complete LAST JUMP level with less than 10 tries";
			bestAttempt = PlayerPrefs.GetInt ("bestAttemptLastJump");
			break;
		
		default:
			break;
		}
		
		// Both lookups repeat here so ChangeBall still works if a button calls it before Start has
		// cached them.
		if (openBalController == null)
		{
			openBalController = (OpenBallModel)player.GetComponent(typeof(OpenBallModel));
		}

		openBalController.ChangeModel (ballNumber);
		
		if (buttonGoController == null)
		{
			buttonGo = GameObject.Find("ButtonOK");
			buttonGoController = (ChoseBallButtonGo)buttonGo.GetComponent(typeof(ChoseBallButtonGo));
		}

		// Balls 1-6 need saved progress of at least 100, and balls 7-12 need a best attempt of 10
		// or fewer. For example, ball 3 opens with progressBestGoingUp at 100 and stays locked at
		// 80. For ball 0 the leftover counters don't matter, because BallIsOpened treats 0 as
		// open.
		if ((ballNumber <= 6 && progress >= 100) || (ballNumber >= 7 && bestAttempt <= 10))
		{
			buttonGoController.BallIsOpened (true, ballNumber);
		}

		else
		{
			buttonGoController.BallIsOpened (false, ballNumber);
		}
	}
}
