/*
 * Scales the object to 30% of screen width and 60% of height using integer division, so 1024x768
 * gives 300 by 420.
 */
using UnityEngine;

public class ChosePanelScale : MonoBehaviour {

	void Start ()
	{
		RecalculatePosition();
	}
	
	public void RecalculatePosition ()
	{
		transform.localScale = new Vector3 (Screen.width / 100 * 30, Screen.height / 100 * 60, transform.localScale.z);
	}
	
	void Update ()
	{
	
	}
}
