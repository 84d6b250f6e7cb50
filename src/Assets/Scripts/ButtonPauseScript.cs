/*
 * Keeps a pause button near the top-left corner and sizes its collider and sprite from the screen
 * width. A click pauses through the PauseController on LevelController.
 */
using UnityEngine;

public class ButtonPauseScript : MonoBehaviour
{
	public GameObject uSprite;
	private BoxCollider box;
	private GameObject levelController;
	private PauseController pauseController;

	void Start()
	{
		// Must run before ChangePosition, which resizes the box collider cached here.
		ChangeOptions();
		ChangePosition();
	}

	private void ChangeOptions()
	{
		box = gameObject.collider as BoxCollider;
		levelController = GameObject.Find("LevelController");
		pauseController = (PauseController)levelController.GetComponent(typeof(PauseController));
	}
	
	void Update()
	{
	}
	
	void OnClick()
	{
		pauseController.Pause();
    }

	public void ChangePosition()
	{
		// This uses integer math. At 800x600 it gives x -360 and y 270, a collider 80 square and a
		// sprite scale of 40.
		transform.localPosition = new Vector3(-Screen.width / 100 * 45, Screen.height / 100 * 45, transform.localPosition.z);
		box.size = new Vector3(Screen.width / 100 * 10, Screen.width / 100 * 10, box.size.z);
		uSprite.transform.localScale = new Vector3(Screen.width / 100 * 5, Screen.width / 100 * 5, uSprite.transform.localScale.z);
	}
}
