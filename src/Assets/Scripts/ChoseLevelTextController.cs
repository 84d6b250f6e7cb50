/*
 * Level chooser label. ChangeLevel steps the selected level, clamped to 1..6, and loads its name,
 * best progress and best attempt. It also writes the number to the Level key, so browsing alone
 * changes the selected level. Update pushes the name, best attempt and progress into the two
 * labels and the slider on each frame.
 */
using UnityEngine;

public class ChoseLevelTextController : MonoBehaviour
{
	private string levelName;
	private UILabel text;
	private UILabel textBestAttempt;
	private int levelNumber;
	private float progress;
	private int bestAttempt;
	public GameObject progressBar;
	private GameObject textBest;
	private UISlider sliderController;

	void Start()
	{
		text = (UILabel)gameObject.GetComponent(typeof(UILabel));

		textBest = GameObject.Find ("textBestAttempt");
		textBestAttempt = (UILabel)textBest.GetComponent(typeof(UILabel));

		levelNumber = 0;
		// Starting from 0, a step of +1 selects level 1.
		ChangeLevel(1);

		// Fetched after ChangeLevel, which doesn't touch the slider; Update is the first user.
		sliderController = (UISlider)progressBar.GetComponent (typeof(UISlider));
	}
	
	void Update()
	{
		text.text = levelName;
		textBestAttempt.text = bestAttempt.ToString();
		sliderController.sliderValue = progress;
	}
	
	public void ChangeLevel(int level)
	{
		levelNumber += level;

		// Clamps the level, so from 6 a step of +1 stays at 6, and from 1 a step of -1 stays at 1.
		if (levelNumber > 6) 
		{
			levelNumber = 6;
		}

		if (levelNumber < 1) 
		{
			levelNumber = 1;
		}
		
		switch (levelNumber)
		{
		case 1:
			levelName = "Tutorial";
			progress = PlayerPrefs.GetInt("Progress");
			bestAttempt = PlayerPrefs.GetInt("bestAttempt");
			PlayerPrefs.SetInt("Level", 1);
			break;

		case 2:
			levelName = "Second Try";
			progress = PlayerPrefs.GetInt("progressBestFirstTry");
			bestAttempt = PlayerPrefs.GetInt ("bestAttemptFirstTry");
			PlayerPrefs.SetInt("Level", 2);
			break;

		case 3:
			levelName = "Going Up";
			progress = PlayerPrefs.GetInt("progressBestGoingUp");
			bestAttempt = PlayerPrefs.GetInt ("bestAttemptGoingUp");
			PlayerPrefs.SetInt("Level", 3);
			break;

		case 4:
			levelName = "Tiki-Tak";
			progress = PlayerPrefs.GetInt("progressBestTikiTak");
			bestAttempt = PlayerPrefs.GetInt ("bestAttemptTikiTak");
			PlayerPrefs.SetInt("Level", 4);
			break;

		case 5:
			levelName = "Underground";
			progress = PlayerPrefs.GetInt("progressBestUnderground");
			bestAttempt = PlayerPrefs.GetInt ("bestAttemptUnderground");
			PlayerPrefs.SetInt("Level", 5);
			break;

		case 6:
			levelName = "Last Jump";
			progress = PlayerPrefs.GetInt("progressBestLastJump");
			bestAttempt = PlayerPrefs.GetInt ("bestAttemptLastJump");
			PlayerPrefs.SetInt ("Level", 6);
			break;

		default:
			levelName = "Chose Level";			
			break;
		}

		// Converts the saved percentage to the slider's 0..1 range, so 75 becomes 0.75.
		progress = progress / 100;
	}
}
