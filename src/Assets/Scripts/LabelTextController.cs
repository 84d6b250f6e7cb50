/*
 * Tracks level progress. After PlayerInstantinated, it finds the Player-tagged object and
 * FinishPoint and turns the player's x into a percentage of the finish x. Any new best is saved
 * under the current level's key. Labels show the best progress and best attempt on each frame.
 * Once the player is gone, the last percentage goes to MoveProgress once.
 */
using UnityEngine;

public class LabelTextController : MonoBehaviour 
{
	public GameObject	textProgress;
	public GameObject	textBest;
	private GameObject	progressPanel;
	private MoveProgress moveProgressController;
	private UILabel		textLabelProgress;
	private UILabel		textLabelBest;
	private int			currentLevel;
	private int			bestAttempt;
	private int			progressBest;
	private int			currentAttempt;
	private GameObject	player;
	private GameObject	finishPoint;
	private float		progress;
	private float		playerX;
	private float		finishX;
	private bool		playerInstantinated;
	private bool		playerIsFinished;
	private bool		callOnce;

	void Start() 
	{
		StartLoad ();
	}



	private void StartLoad ()
	{
		currentLevel = PlayerPrefs.GetInt("Level");

		textLabelProgress = (UILabel)textProgress.GetComponent(typeof(UILabel));
		textLabelBest = (UILabel)textBest.GetComponent(typeof(UILabel));

		progressPanel = GameObject.Find("ProgressPanel");
		moveProgressController = (MoveProgress)progressPanel.GetComponent(typeof(MoveProgress));

		// Nothing is tracked until PlayerInstantinated is called.
		playerInstantinated = false;
		playerIsFinished = false;
		callOnce = false;

		LoadProgress();
	}
	

	/// <summary>
	/// Each level 1..6 maps to its own pair of keys; any other Level value leaves both fields
	/// unchanged.
	/// </summary>
	private void LoadProgress()
	{
		currentLevel = PlayerPrefs.GetInt("Level");

		if (currentLevel == 1)
		{
			progressBest = PlayerPrefs.GetInt("Progress");
			bestAttempt = PlayerPrefs.GetInt("bestAttempt");
		}

		if (currentLevel == 2)
		{
			progressBest = PlayerPrefs.GetInt("progressBestFirstTry");
			bestAttempt = PlayerPrefs.GetInt("bestAttemptFirstTry");
		}

		if (currentLevel == 3)
		{
			progressBest = PlayerPrefs.GetInt("progressBestGoingUp");
			bestAttempt = PlayerPrefs.GetInt("bestAttemptGoingUp");
		}

		if (currentLevel == 4)
		{
			progressBest = PlayerPrefs.GetInt("progressBestTikiTak");
			bestAttempt = PlayerPrefs.GetInt("bestAttemptTikiTak");
		}

		if (currentLevel == 5)
		{
			progressBest = PlayerPrefs.GetInt("progressBestUnderground");
			bestAttempt = PlayerPrefs.GetInt("bestAttemptUnderground");
		}

		if (currentLevel == 6)
		{
			progressBest = PlayerPrefs.GetInt("progressBestLastJump");
			bestAttempt = PlayerPrefs.GetInt("bestAttemptLastJump");
		}
	}

	void Update()
	{
		textLabelProgress.text = progressBest + " %";
		textLabelBest.text = bestAttempt.ToString();

		FindPlayer();
		CalculateProgress();
    }

	private void FindPlayer()
	{
		// Each PlayerInstantinated call allows one player search, and the flag clears whether or
		// not a player is found. The finish point is looked up in that same frame.
		if (playerInstantinated)
		{
			if (player == null)
			{
				player = GameObject.FindGameObjectWithTag("Player");
				playerInstantinated = false;
			}
			
			if (finishPoint == null)
			{
				finishPoint = GameObject.Find("FinishPoint");
			}
		}
	}

	private void CalculateProgress()
	{
		if (player != null && finishPoint != null)
		{
			callOnce = true;

			// Both x values are offset by 75 before dividing. A player at 25 and a finish at 125
			// give 100/200, so progress is 50.
			playerX = player.transform.position.x + 75;
			finishX = finishPoint.transform.position.x + 75;

			progress = Mathf.Round(playerX / finishX * 100);

			// A finished run always records at least 100.
			if (playerIsFinished && progress < 100)
			{
				progress = 100;
			}

			if (progressBest < progress)
			{
				progressBest = Mathf.FloorToInt(progress);
				
				// Caps saved progress at 100, so a player past the finish at 110 saves 100.
				if (progressBest >= 100)
				{
					progressBest = 100;
				}

				if (currentLevel == 1)
				{
					PlayerPrefs.SetInt("Progress", progressBest);
				}
				
				if (currentLevel == 2)
				{
					PlayerPrefs.SetInt("progressBestFirstTry", progressBest);
				}
				
				if (currentLevel == 3)
				{
					PlayerPrefs.SetInt("progressBestGoingUp", progressBest);
				}

				if (currentLevel == 4)
				{
					PlayerPrefs.SetInt("progressBestTikiTak", progressBest);
				}
				
				if (currentLevel == 5)
				{
					PlayerPrefs.SetInt("progressBestUnderground", progressBest);
				}
				
				if (currentLevel == 6)
				{
					PlayerPrefs.SetInt("progressBestLastJump", progressBest);
				}
			}
		}
		else if (callOnce)
		{
			moveProgressController.Move(progress);

			callOnce = false;
		}
	}

	public void PlayerInstantinated()
	{
		playerInstantinated = true;
		playerIsFinished = false;
	}

	public void PlayerIsFinished()
	{
		playerIsFinished = true;
		// Reloads best progress and attempt from PlayerPrefs, picking up the value just saved.
		LoadProgress();
	}
}
