/*
 * Sizes the button to 20% by 12% of the screen, so 1024x768 gives 200 by 84, and gives the
 * referenced BoxCollider that same size.
 */
using UnityEngine;

public class MainButtonScale : MonoBehaviour
{
	public GameObject box;

	void Start()
	{
		RecalculateScale();
	}

	public void RecalculateScale()
	{
		transform.localScale = new Vector3 (Screen.width / 100 * 20, Screen.height / 100 * 12, transform.localScale.z);
		box.GetComponent<BoxCollider>().size = transform.localScale;
	}
	
	void Update()
	{
	}
}
