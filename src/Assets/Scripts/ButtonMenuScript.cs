/*
 * On click, stores 2 under LoadScene and loads the LoadScreenAd scene.
 */
using UnityEngine;

public class ButtonMenuScript : MonoBehaviour
{

	void Start()
	{
	}
	
	void Update()
	{
	}

	void OnClick()
	{
		PlayerPrefs.SetInt("LoadScene", 2);
		Application.LoadLevel("LoadScreenAd");
    }
}
