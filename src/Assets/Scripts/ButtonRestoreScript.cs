/*
 * While the player hasn't finished, a click only unpauses. After PlayerFinished, a click loads
 * LoadScreenAd and sets Level and LoadScene for what follows, until PlayerRestart clears the flag.
 */
using UnityEngine;

public class ButtonRestoreScript : MonoBehaviour
{

	private GameObject levelController;
	private PauseController pauseController;
	private bool playerFinished;
	private int currentLevel;

	void Start()
	{
		ChangeOptions();
	}

	private void ChangeOptions()
	{
		// Read once at start, so the level advance below is based on this value.
		currentLevel = PlayerPrefs.GetInt("Level");
		playerFinished = false;
		levelController = GameObject.Find("LevelController");
		pauseController = (PauseController)levelController.GetComponent(typeof(PauseController));
	}
	
	void Update()
	{
	}
	
	void OnClick()
	{
		if (playerFinished)
		{
			Application.LoadLevel("LoadScreenAd");
			
			// At level 6 it sets LoadScene to 2 and leaves Level unchanged. Otherwise Level 3,
			// say, becomes 4, with LoadScene 1.
			if (currentLevel == 6)
			{
				PlayerPrefs.SetInt("LoadScene", 2);
			}
			
			else
			{
				PlayerPrefs.SetInt("Level", currentLevel + 1);
				PlayerPrefs.SetInt("LoadScene", 1);
			}
		}

		else 
		{
			pauseController.Unpause();
		}

    }

	public void PlayerFinished()
	{
		playerFinished = true;
	}

	public void PlayerRestart()
	{
		playerFinished = false;
	}
}
