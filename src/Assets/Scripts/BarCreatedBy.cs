/*
 * Slides this panel down 0.03 per frame after MoveBar until y reaches 0.6, then disables the menu
 * buttons via FullMenuController and darkens the screen via DarknesController. While it is down, a
 * mouse release over its GUI texture sends it back up to the position saved in Start, which undoes
 * both.
 */
using UnityEngine;

public class BarCreatedBy : MonoBehaviour {
	
	private Vector3 moveBar;
	private Vector3 oldPosition;
	
	private bool barIsDown;
	
	private bool moveDawn;
	private bool moveUp;
	
	private DarknesController darkController;
	private GameObject darkNess;
	
	private GameObject menuController;
	private FullMenuController fullMenuController;

	void Start () {
	
	darkNess = GameObject.Find("DarkNess");
	darkController = (DarknesController)darkNess.GetComponent(typeof(DarknesController));
		
	menuController = GameObject.Find("MenuController");
	fullMenuController = (FullMenuController)menuController.GetComponent(typeof(FullMenuController));
	
	moveBar = new Vector3(0,0.03f,0f);
	
	moveDawn = false;
	moveUp = false;
	
	barIsDown = false;
	
	oldPosition = transform.position;
	
	}
	
	void Update () {
	
		if(!barIsDown){
		
		
		if(moveDawn){
		
			transform.position = transform.position - moveBar;
			
			if(transform.position.y <= 0.6f){
			
			moveDawn = false;
			
			barIsDown = true;
			
			fullMenuController.ButtonsOf();
			
			darkController.MakeDark();
				
			}
		
		}
		
		}else{
		
		if(moveUp){
		
			transform.position = transform.position + moveBar;
			
			if(transform.position.y >= oldPosition.y){
			
			moveUp = false;
			
			barIsDown = false;
			
			// Snaps to the start because the last 0.03 step can overshoot it.
			transform.position = oldPosition;
			
			darkController.MakeLight();
			
			fullMenuController.ButtonsOn();
				
			}
		
		}
		
		// Checked only while the panel is down, so clicks during the descent are ignored.
		if(Input.GetMouseButtonUp(0) && guiTexture.HitTest(Input.mousePosition)) {
		
			moveUp = true;
		
		}
		
		}
	
	}
	
	public void MoveBar (){
	
		moveDawn = true;
	
	}
}
