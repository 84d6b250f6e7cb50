/*
 * Fades a title texture in at 0.02 alpha per frame, holds it for about 50 frames, fades it out,
 * then stores LoadScene 2 and loads scene 2; it also targets 60 frames per second.
 */
using UnityEngine;

public class TitleMobileController : MonoBehaviour {

	private int timerOne;
	
	private bool show;
	private bool unShow;
	
	private Color increaseColor;

	// Use this for initialization
	void Start () {
	
		show = true;
		unShow = false;
		
		increaseColor = new Color(0,0,0,0.02f);
		
		timerOne = 50;
		
		Application.targetFrameRate = 60;  
		 
	}
	
	void OnGUI(){		
		guiTexture.pixelInset = new Rect(-Screen.currentResolution.width /3 ,0, 
		 Screen.currentResolution.width /1.5f  ,
		 Screen.currentResolution.height /3
		);		
	}
	
	// Update is called once per frame
	void Update () {
	
		if(show){
			guiTexture.color = guiTexture.color + increaseColor;
		}
		
		if(guiTexture.color.a >= 1){
			// Counts only while alpha is at least 1, so the hold ends once fading out begins.
			timerOne--;
			show = false;
		}
		
		if(timerOne <= 0){
		
			timerOne = 20;
			unShow = true;
		}
		
		if(unShow){
			guiTexture.color = guiTexture.color - increaseColor;
		
			if(guiTexture.color.a <= 0){
			
				PlayerPrefs.SetInt("LoadScene", 2);
				
				Application.LoadLevel(2);
				
			}
		
		}
	
	}
}
