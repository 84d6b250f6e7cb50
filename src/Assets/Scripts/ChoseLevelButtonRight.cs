/*
 * Clicking moves the level chooser on ChoseLevelTitle to the next level, stopping at level 6.
 */
using UnityEngine;

public class ChoseLevelButtonRight : MonoBehaviour 
{
	private GameObject		label;
	private ChoseLevelTextController text;
	

	void Start() 
	{
		label = GameObject.Find("ChoseLevelTitle");
		text = (ChoseLevelTextController)label.GetComponent(typeof(ChoseLevelTextController));
	}
	
	void Update() 
	{
	}
	
	void OnClick() 
	{
		text.ChangeLevel(1);
    }
}
