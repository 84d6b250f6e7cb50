/*
 * Uses the same slide-in and press animation as the other menu buttons, sized to a fifth by a
 * ninth of the screen resolution; releasing the mouse over it after it has settled quits the
 * application.
 */
using UnityEngine;

public class ButtonsExit : MonoBehaviour {
	
	private bool check;
	private bool check2;
	
	private bool movementIsOver;
	private bool movementIsOverTwo;
	
	private bool anotherAction;
	
	Vector3 oldPosition;
	Vector3 oldScale;

	// Use this for initialization
	void Start () {
	
		check = true;
		check2 = false;
		
		movementIsOverTwo = false;
		movementIsOver = false;
		
		anotherAction = true;
	
		transform.guiTexture.pixelInset = new Rect(0,0, 
		Screen.currentResolution.width /5  ,
		Screen.currentResolution.height /9
		);
		
	}
	
	void Update () {
		
		if(anotherAction){
		
			if(check){
			transform.position = transform.position + new Vector3(-0.01f, 0 ,0);
			
				if(transform.position.x <= 0.6){
					
				check = false;
				check2 = true;	
					
				}
			}
		
			if(check2){
				transform.position = transform.position + new Vector3(0.005f, 0 ,0);
			
				if(transform.position.x >= 0.7){
					
					check2 = false;
										
					oldPosition = transform.position;
					oldScale = transform.localScale;
					
					movementIsOverTwo = true;
				}
			}
			
			if(Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition) && movementIsOverTwo){
					
					// Offsets come from the saved pose, not the current one, so repeated presses
					// do not accumulate.
					transform.position = new Vector3(oldPosition.x - 0.025f, oldPosition.y, oldPosition.z);
					transform.localScale = new Vector3(oldScale.x + 0.05f, oldScale.y + 0.02f, oldScale.z );
					
					movementIsOver = true;
					}
				
				if(movementIsOver && Input.GetMouseButtonUp(0)){
					
					transform.position = new Vector3(oldPosition.x, oldPosition.y, oldPosition.z);
			
					transform.localScale = new Vector3(oldScale.x, oldScale.y, oldScale.z);
					
				if(guiTexture.HitTest(Input.mousePosition) && movementIsOverTwo){
					// Only a release over the button quits; dragging off before release just
					// restores the pose.
					Application.Quit();
					}
				}
		}
				
	}
	
	/// <summary>
	/// While blocked, Update does nothing, so even an unfinished slide-in freezes in place.
	/// </summary>
	public void CantPush(){
		
		anotherAction = false;
		
	}
	
	public void CanPush(){
		
		anotherAction = true;
		
	}
	
}
