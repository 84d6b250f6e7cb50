/*
 * Clickable logo with two spots. It rests at half the screen width plus 30% of its collider width.
 * The first click slides it left 6 units per frame toward half the screen width minus half the
 * referenced button's width. The next click slides it back and runs a JavaScript snippet in the
 * hosting page that opens a window.
 */
using UnityEngine;

public class LogoMevement : MonoBehaviour
{
	private BoxCollider box;
	private int trigger;
	private Vector3 startPosition;
	public GameObject buttonSize;

	void Start()
	{
		RecalculatePosition();
		trigger = 2;
	}

	public void RecalculatePosition()
	{
		box = GetComponent<BoxCollider>();
		transform.localPosition = new Vector3 (Screen.width / 2  + box.size.x / 100 * 30, transform.localPosition.y, transform.localPosition.z);
		startPosition = transform.localPosition;
	}
	
	void Update()
	{
		if (trigger == 1)
		{

			if (transform.localPosition.x > Screen.width / 2 - buttonSize.transform.localScale.x / 2)
			{
				transform.localPosition = new Vector3(transform.localPosition.x - 6, transform.localPosition.y, transform.localPosition.z);
			}
		}

		if (trigger == 2)
		{

			if (transform.localPosition.x < startPosition.x)
			{
				transform.localPosition = new Vector3(transform.localPosition.x + 6, transform.localPosition.y, transform.localPosition.z);
			}
		}
	}

	void OnClick()
	{
		switch (trigger)
		{
		// A trigger of 2 means resting or returning and 1 means slid out; other values only log.
		case 2:

			trigger = 1;

			break;

		case 1:
			
			trigger = 2;

			Application.ExternalEval("window.open('http://developer-blog.example/2015/02/hello-and-welcome.html','Window title')");

			break;

		default:
			Debug.Log ("Default trigger");
			break;
		}
    }
}
