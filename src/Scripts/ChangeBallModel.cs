/*
 * At start, shows only the element of models whose index equals the "BallNumber" preference and
 * hides all others; an index outside the array hides every model.
 */
using UnityEngine;

public class ChangeBallModel : MonoBehaviour
{
	public GameObject[] models;
		
	private int ballNumber;
	private int i;

	void Start ()
	{
		ChangeModel();
	}

	void ChangeModel ()
	{
		ballNumber = PlayerPrefs.GetInt("BallNumber");
		i = 0;
		
		foreach (GameObject m in models)
		{
			if (i == ballNumber) {
				m.SetActive(true);
			}
			else {
				m.SetActive(false);
			}
			i++;
		}
	}

	void Update () 
	{

	}
}
