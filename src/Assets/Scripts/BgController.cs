/*
 * Sizes its GUI texture to the screen resolution, offset by half so it is centred on the object,
 * and slightly oversized.
 */
using UnityEngine;

public class BgController : MonoBehaviour {

	Rect bgRect;

	void Start () {
	
		
		
		transform.guiTexture.pixelInset = new Rect(-Screen.currentResolution.width /2 ,-Screen.currentResolution.height /2, 
		Screen.currentResolution.width*1.001f  ,
		Screen.currentResolution.height*1.01f
		);
		
	}
	
	
	void Update () {
		
	}
}
