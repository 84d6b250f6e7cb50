/*
 * Clicking opens a Google Play store page URL.
 */
using UnityEngine;

public class AvailableOnAndroid : MonoBehaviour {

	void Start () 
	{
	}
	
	void Update () 
	{
	}

	void OnClick()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.BralaVo.SpaceBallRush");
	}
}
