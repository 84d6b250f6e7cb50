/*
 * Drives the menu button that opens level selection. After the shared slide-in (left to x 0.6,
 * back to 0.7) and press feedback, a release over it darkens the screen, calls MoveButton on every
 * level button and on the Cancel button, and turns the menu buttons off through
 * FullMenuController. CancelScript performs the reverse. All collaborators are looked up by object
 * name in Start, and CantPush/CanPush can suspend Update entirely.
 */
using UnityEngine;

public class ButtonsMovement : MonoBehaviour {

	private bool check;
	private bool check2;
	private bool movementIsOver;
	private bool movementIsOverTwo;
	
	private bool anotherAction;
	
	Vector3 oldPosition;
	Vector3 oldScale;
	
	private GameObject chooseLevel;
	private ChooseLevelMove chooseLevelController;
	
	private GameObject firstTry;
	private FirstTry firstTryController;
	
	private GameObject tutorial;
	private Tutorial tutorialController;
	
	private GameObject darkNess;
	private DarknesController darkController;
	
	private GameObject menuController;
	private FullMenuController fullMenuController;
	
	private GameObject cancel;
	private CancelScript cancelController;
	
	private GameObject tikiTak;
	private TikiTak tikiTakController;
	
	private GameObject goingUp;
	private GoingUp goingUpController;
	
	private GameObject underGround;
	private Underground undergroundController;
	
	
	private GameObject lastJump;
	private LastJump lastJumpController;
	
	// Use this for initialization
	void Start () {
	
		// Each of these names must match an object present when Start runs; if Find returns null,
		// the GetComponent call on it throws.
		darkNess = GameObject.Find("DarkNess");
		darkController = (DarknesController)darkNess.GetComponent(typeof(DarknesController));
	
		chooseLevel = GameObject.Find("ChooseLevel");
		chooseLevelController = (ChooseLevelMove)chooseLevel.GetComponent(typeof(ChooseLevelMove));
		
		firstTry = GameObject.Find("FirstTry");
		firstTryController = (FirstTry)firstTry.GetComponent(typeof(FirstTry));
		
		tutorial = GameObject.Find("Tutorial");
		tutorialController = (Tutorial)tutorial.GetComponent(typeof(Tutorial));
		
		menuController = GameObject.Find("MenuController");
		fullMenuController = (FullMenuController)menuController.GetComponent(typeof(FullMenuController));
		
		cancel = GameObject.Find("Cancel");
		cancelController = (CancelScript)cancel.GetComponent(typeof(CancelScript));
		
		tikiTak = GameObject.Find("TikiTak");
		tikiTakController = (TikiTak)tikiTak.GetComponent(typeof(TikiTak));
		
		goingUp = GameObject.Find("GoingUp");
		goingUpController = (GoingUp)goingUp.GetComponent(typeof(GoingUp));
		
		underGround = GameObject.Find("UnderGround");
		undergroundController = (Underground)underGround.GetComponent(typeof(Underground));
		
		lastJump = GameObject.Find("LastJump");
		lastJumpController = (LastJump)lastJump.GetComponent(typeof(LastJump));
		
		// A fifth of the screen width by a ninth of its height, using integer division: at
		// 1920x1080 that is 384 by 120 pixels.
		transform.guiTexture.pixelInset = new Rect(0,0, 
		Screen.currentResolution.width /5  ,
		Screen.currentResolution.height /9
		);
		
		check = true;
		check2 = false;
		
		anotherAction = true;
		
		movementIsOverTwo = false;
		
		movementIsOver = false;
		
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
				// This is half the leftward speed, so the 0.1 bounce back takes about 20 frames.
				transform.position = transform.position + new Vector3(0.005f, 0 ,0);
			
				if(transform.position.x >= 0.7){
					
					check2 = false;
										
					oldPosition = transform.position;
					oldScale = transform.localScale;
					
					movementIsOverTwo = true;
				}
			}
			
			if(Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition) && movementIsOverTwo){
					
					// Pressed look: shifted 0.025 left, scale widened by 0.05 and heightened by
					// 0.02, always relative to the saved pose.
					transform.position = new Vector3(oldPosition.x - 0.025f, oldPosition.y, oldPosition.z);
					transform.localScale = new Vector3(oldScale.x + 0.05f, oldScale.y + 0.02f, oldScale.z );
					
					movementIsOver = true;
					}
				
				if(movementIsOver && Input.GetMouseButtonUp(0)){
					
					// Restored on any release once pressed, wherever the pointer is.
					transform.position = new Vector3(oldPosition.x, oldPosition.y, oldPosition.z);
			
					transform.localScale = new Vector3(oldScale.x, oldScale.y, oldScale.z);
					
				if(guiTexture.HitTest(Input.mousePosition) && movementIsOverTwo){
					// These calls switch the scene into level selection; CancelScript's release
					// handler undoes them, ending with ButtonsOn once it has slid home.
					darkController.MakeDark();
					chooseLevelController.MoveButton();
					
					tutorialController.MoveButton();
					firstTryController.MoveButton();
					cancelController.MoveButton();
					
					tikiTakController.MoveButton();
					undergroundController.MoveButton();
					
					goingUpController.MoveButton();
					lastJumpController.MoveButton();
					
					fullMenuController.ButtonsOf();
					}
				}
		}
				
	}
	
	/// <summary>
	/// Stops this button from animating or reacting to clicks until CanPush is called.
	/// </summary>
	public void CantPush(){
		
		anotherAction = false;
		
	}
	
	public void CanPush(){
		
		anotherAction = true;
		
	}
		
}
