/*
 * Quits the application on a click or when Escape is released.
 */
using UnityEngine;

public class MenuButtonExit : MonoBehaviour
{

	void Start()
	{
	}
	
	void Update()
	{
		if (Input.GetKeyUp(KeyCode.Escape))
		{
			Application.Quit();
		}
    }
	
	void OnClick()
	{
		Application.Quit();
	}
}
