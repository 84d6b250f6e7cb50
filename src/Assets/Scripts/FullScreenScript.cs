/*
 * Scales the object to the screen's pixel width and height, keeping its z scale.
 */
using UnityEngine;

public class FullScreenScript : MonoBehaviour 
{

	void Start ()
	{
		RecalculatePosition();
	}
	
	public void RecalculatePosition ()
	{
		transform.localScale = new Vector3(Screen.width, Screen.height, transform.localScale.z);
	}
	
	void Update ()
	{
	
	}
}
