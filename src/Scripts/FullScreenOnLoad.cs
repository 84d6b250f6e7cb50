/*
 * Lets Space toggle the window: in windowed mode it goes fullscreen at the display's current
 * resolution, and in fullscreen it returns to windowed.
 */
using UnityEngine;

public class FullScreenOnLoad : MonoBehaviour
{
	private Vector2 currentResolution;

	void Start () {
		currentResolution = new Vector2(Screen.width,Screen.height);
	}

	void Update ()
	{
		if (Input.GetKeyUp(KeyCode.Space))
		{		
			if (!Screen.fullScreen) {			
	        	Screen.SetResolution(Screen.currentResolution.width,Screen.currentResolution.height, true);
			}
			else {
				Screen.fullScreen =! Screen.fullScreen;
			}
		}
	}
}
