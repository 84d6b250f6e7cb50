/*
 * On click, loads scene index 2 and stores 1 under LoadScene.
 */
using UnityEngine;

public class MenuButtonGo : MonoBehaviour
{

	void Start()
	{
	}
	
	void Update()
	{
	}
	
	void OnClick()
	{
		Application.LoadLevel(2);
		PlayerPrefs.SetInt ("LoadScene", 1);

	}
}
