using UnityEngine;

/// <summary>
/// Controls the Cancel button of the level selection. MoveButton starts its entry: rightward 0.02
/// per frame until x reaches 0.2, then back 0.005 per frame to 0.03, where the pose is saved and
/// clicks are accepted. A release over it lightens the screen, sends every level button back with
/// MoveButtonBack, and starts its own return to the position saved in Start. Only after arriving
/// does it re-enable the menu buttons through FullMenuController.
/// </summary>
public class CancelScript : MonoBehaviour {
	
	private bool check;
	private bool check2;
	
	private bool startMovement;
	
	private bool movementIsOver;
	private bool movementIsOverTwo;
	
	private bool moveBack;
	
	private Vector3 oldScale;
	private Vector3 oldPosition;
	
	private Vector3 startPosition;
	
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
		
		tikiTak = GameObject.Find("TikiTak");
		tikiTakController = (TikiTak)tikiTak.GetComponent(typeof(TikiTak));
		
		goingUp = GameObject.Find("GoingUp");
		goingUpController = (GoingUp)goingUp.GetComponent(typeof(GoingUp));
		
		underGround = GameObject.Find("UnderGround");
		undergroundController = (Underground)underGround.GetComponent(typeof(Underground));
		
		lastJump = GameObject.Find("LastJump");
		lastJumpController = (LastJump)lastJump.GetComponent(typeof(LastJump));
		
		check = true;
		check2 = false;
		
		moveBack = false;
		
		startMovement = false;
		
		movementIsOverTwo = false;
		
		movementIsOver = false;
	
		
		// A tenth of the screen height, slightly shorter than the ninth used by the other menu
		// buttons.
		transform.guiTexture.pixelInset = new Rect(0,0, 
		Screen.currentResolution.width /5  ,
		Screen.currentResolution.height /10
		);
		
		// Home position for the return trip; the entry thresholds, by contrast, are absolute x
		// values.
		startPosition = transform.position;
		
	}
	
	void Update () {

		if(startMovement){
		
			if(check){
			transform.position = transform.position + new Vector3(0.02f, 0 ,0);
			
				if(transform.position.x >= 0.2f){
					
				check = false;
				check2 = true;	
					
				}
			}
		
			if(check2){
				transform.position = transform.position + new Vector3(-0.005f, 0 ,0);
			
				// The 0.17 bounce from 0.2 to 0.03 takes about 34 frames at 0.005.
				if(transform.position.x <= 0.03f){
					
					check2 = false;
										
					oldPosition = transform.position;
					oldScale = transform.localScale;
					
					movementIsOverTwo = true;
				}
			}
			
			if(Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition) && movementIsOverTwo){
					
					transform.position = new Vector3(oldPosition.x, oldPosition.y, oldPosition.z);
					// Unlike the other buttons, the pressed look only widens by 0.03 and does not
					// shift.
					transform.localScale = new Vector3(oldScale.x + 0.03f, oldScale.y, oldScale.z );
					
					movementIsOver = true;
					}
				
				if(movementIsOver && Input.GetMouseButtonUp(0)){
					
					transform.position = new Vector3(oldPosition.x, oldPosition.y, oldPosition.z);
			
					transform.localScale = new Vector3(oldScale.x, oldScale.y, oldScale.z);
					
				if(guiTexture.HitTest(Input.mousePosition) && movementIsOverTwo){
					
					//make back
					
					startMovement = false;
					// Lighting happens immediately, but ButtonsOn waits until the button has slid
					// home in the block below.
					darkController.MakeLight();
					chooseLevelController.MoveButtonBack();
					
					tutorialController.MoveButtonBack();
					firstTryController.MoveButtonBack();
					tikiTakController.MoveButtonBack();
					
					undergroundController.MoveButtonBack();
					
					goingUpController.MoveButtonBack();
					lastJumpController.MoveButtonBack();
					
					moveBack = true;
					}
				}
		}
		
		// This sits outside the startMovement block because startMovement was just cleared. It
		// moves left 0.02 per frame and snaps to startPosition, since the last step can pass it.
		if(moveBack){
		
			transform.position = transform.position - new Vector3(0.02f, 0, 0);
			
			if(transform.position.x <= startPosition.x){
				
				moveBack = false;
				
				transform.position = startPosition;
				
				// Clearing these and re-arming check makes the next MoveButton replay the full
				// entry and ignore clicks until it settles again.
				movementIsOverTwo = false;
				movementIsOver = false;
				
				check = true;
				
				fullMenuController.ButtonsOn();
				
			}
		}
				
	}
	
	public void MoveButton(){
		
		startMovement = true;
		
	}
	
}
