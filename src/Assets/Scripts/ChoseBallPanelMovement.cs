/*
 * Slides the ball panel between a parked spot above the screen and a lowered spot. MoveBar picks
 * the direction, and Update moves the panel 10 units per frame until it reaches the limit.
 */
using UnityEngine;

public class ChoseBallPanelMovement : MonoBehaviour
{	
	private bool MoveBarDown;
	private bool MoveBarUp;
	private Vector3 startPosition;

	void Start()
	{
		RecalculatePosition();
	}

	public void RecalculatePosition()
	{	
		// Parked at 1.5 screen heights using integer halving, so a height of 600 gives 900.
		transform.localPosition = new Vector3(transform.localPosition.x, Screen.height + Screen.height / 2, transform.localPosition.z);
		startPosition = transform.localPosition;
	}
	
	void Update()
	{
		CalculateMovement ();
	}

	private void CalculateMovement ()
	{
		if (MoveBarDown)
		{
			// Stops at the first step at or below 10% of the height. From 900 at height 600, it
			// halts at 60.
			if (transform.localPosition.y > Screen.height / 100 * 10) 
			{
				transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y - 10, transform.localPosition.z);
			}
		}

		if (MoveBarUp) 
		{
			if (transform.localPosition.y < startPosition.y)
			{
				transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y + 10, transform.localPosition.z);
			}
		}
	}

	public void MoveBar (bool move)
	{
		if (move)
		{
			MoveBarDown = true;
			MoveBarUp = false;
		}		

		if (!move)
		{
			MoveBarDown = false;
			MoveBarUp = true;
		}
	
	}
}
