/*
 * Runs the player ball through a CharacterController. After a start countdown it moves right by a
 * fixed amount each frame, spins the model, jumps on mouse press while grounded, and applies
 * gravity down to a falling limit. Touching an Enemy-tagged object destroys the player and spawns
 * a tinted particle. Repeated contact with the Finish object moves the platform and then ends the
 * level, telling the camera, pause, level, label and restore controllers. Start depends on
 * FindObjects having located these named scene objects first.
 */
using UnityEngine;

public class CharacterControll : MonoBehaviour
{
	private Transform myTransform;
	private float jumpPower;
	private float gravity;
	private float speed;
	private bool stopTheGame;
	private bool isFalling;
	private bool canJump;
	private bool isJump;
	private Vector3 moveDirection;
	private GameObject[] enemy;
	private CharacterController charControll;
	private GameObject stopPoint;
	public GameObject particleRed;
	private GameObject checkPoint;
	private int randomParticle;
	private int currentLevel;
	private int timerToStart;
	private int tutorialPoint;
	private int timerForFinish;

	private GameObject lControllerObj;
	private LevelController lController;
	private PauseController pauseController;
	private GameObject finish;
	private GameObject backGround;
	private BackgroundController bgController;
	private GameObject platform;
	private PlatformMovement platformController;
	private GameObject mainCam;
	private CamControll cameraControll;
	private GameObject pauseBar;
	private LabelTextController textController;
	private GameObject buttonRestore;
	private ButtonRestoreScript buttonRestoreController;

	void Start ()
	{		
		// Must run before the calls below use cameraControll, platformController, pauseController
		// and textController. If a named object is absent, GetComponent is called on null and
		// throws.
		FindObjects();
		
		gravity = 0.025f;
		jumpPower = 0.305f;
		speed = 0.26f;	
		stopTheGame = false;	
		
		timerForFinish = 15;
		// Frame counts: 80 for the start countdown, 15 Finish contacts before the level ends.
		timerToStart = 80;
		cameraControll.PlayerStarted();
		platformController.PlatformAtStartPosition();
		
		currentLevel = PlayerPrefs.GetInt("Level");
		// tutorialPoint is read only on level 1; on other levels it stays 0, so the countdown
		// always runs there.
		if (currentLevel == 1) {
			tutorialPoint = PlayerPrefs.GetInt("tutorialPoint");
		}
		
		if (currentLevel == 5) {	
			// Level 5 runs mirrored, matching the camera's flipped view in CamControll.
			transform.rotation = new Quaternion(transform.rotation.x,180f,transform.rotation.z,0f);
		
		}
		else {
			transform.rotation = new Quaternion(0f,0f,0f,1f);		
		}	
		pauseController.PlayerInstantinated();
		textController.PlayerInstantinated();		
	}

	void FindObjects ()
	{
		pauseBar = GameObject.Find("PauseBarPanel");
		textController = pauseBar.GetComponent<LabelTextController>();
		
		mainCam = GameObject.FindGameObjectWithTag("MainCamera");
		cameraControll = mainCam.GetComponent<CamControll>();
			
		platform = GameObject.Find("Platform");
		platformController = platform.GetComponent<PlatformMovement>();
			
		backGround = GameObject.Find("Background");
		bgController = backGround.GetComponent<BackgroundController>();
			
		buttonRestore = GameObject.Find("_ButtonRestore");
		buttonRestoreController = buttonRestore.GetComponent<ButtonRestoreScript>();
		
		finish = GameObject.FindGameObjectWithTag("Finish");
			
		lControllerObj = GameObject.Find("LevelController");
		lController = lControllerObj.GetComponent<LevelController>();
		pauseController = lControllerObj.GetComponent<PauseController>();
		
		enemy = GameObject.FindGameObjectsWithTag("Enemy");	
		charControll = GetComponent<CharacterController>();	
	}

	public void Pause()
	{
		stopTheGame = true;
	}

	public void UnPause()
	{
		stopTheGame = false;
	}

	void Update () 
	{	
		// Only level 1 has a checkpoint; it is searched for each frame until it is found.
		if (currentLevel == 1 && checkPoint == null) {
			checkPoint = GameObject.Find("CheckPoint");
		}
		
		if (!stopTheGame) {	
			Move();
		}	
	}

	void Move ()
	{	
		
		// tutorialPoint 1 means the level 1 checkpoint was already reached, so the countdown is
		// skipped. Otherwise the timer counts 80 down to -1, which is 81 frames of weak gravity
		// (0.004) with no forward motion.
		if (tutorialPoint != 1) {
			if (timerToStart >= 0) {
				timerToStart--;
				gravity = 0.004f;
			}
			else {
				moveDirection.x = speed;
				gravity = 0.025f;
				// Visual roll of 10 degrees per frame, in the sign that matches the running
				// direction.
				if (currentLevel == 5) {
					charControll.transform.Rotate(new Vector3(0f,0f,10f));
				}
				else {
					charControll.transform.Rotate(new Vector3(0f,0f,-10f));
				}
			}
		}
		else {
			moveDirection.x = speed;
			gravity = 0.025f;	
			if (currentLevel == 5) {
				charControll.transform.Rotate(new Vector3(0f,0f,10f));
			}
			else {
				charControll.transform.Rotate(new Vector3(0f,0f,-10f));
			}
		}
		
		// Uses canJump from the previous frame, since grounding is checked only after this.
		if (canJump && Input.GetMouseButton(0)) {		
			isJump = true;
		}
		
		if (charControll != null) {		
			if (charControll.isGrounded) {
				canJump = true;        
			}
		
			// isFalling is never cleared, so once the ball has left the ground, gravity is applied
			// on every later frame.
			if (!charControll.isGrounded) {
				canJump = false;
			    isFalling = true;
			}
		}
		else {
			charControll = GetComponent<CharacterController>();
		}
		
		
		if (isJump) {
			moveDirection.y = jumpPower;
			isJump = false;
		}
		
		// A jump starts at 0.305 and loses 0.025 per frame, so it reaches its top after about 12
		// frames; falling speed stops at -0.33.
		if (isFalling) {
			moveDirection.y -= gravity;
			if (moveDirection.y <= -0.33f) {
				moveDirection.y = -0.33f;
			}
		}
		// moveDirection is a displacement per frame; Time.deltaTime is not applied.
		charControll.Move(moveDirection);
		
	}

	void OnControllerColliderHit (ControllerColliderHit hit)
	{	
		// The enemy list was captured in FindObjects, so only enemies present at start are
		// checked. Destroy takes effect at the end of the frame, so the lines after it still run.
		foreach (GameObject e in enemy) {
			if (hit.collider == e.collider) {
				Destroy(gameObject);
				pauseController.PlayerDied();
				particleRed.transform.position = hit.transform.position;			
				particleRed.particleSystem.startColor = new Color(renderer.material.color.r,renderer.material.color.g,renderer.material.color.b,1f);			
				Instantiate(particleRed);
			}
		}
		
		// This callback fires on each Move while touching, so the platform advances on every
		// contact. After 15 contacts, the player is parented to the platform to ride it and the
		// game is stopped.
		if (hit.collider == finish.collider) {
			timerForFinish--;
			platformController.MovePlatform();
			if (timerForFinish <= 0) {
				gameObject.transform.parent = platform.transform;
				timerForFinish = 0;	
				stopTheGame = true;
				pauseController.Pause();			
				buttonRestoreController.PlayerFinished();
				lController.PlayerFinished();
				textController.PlayerIsFinished();
				cameraControll.PlayerFinished();
			}		
		}
			
		// Stores the checkpoint in preferences so a later Start on level 1 skips the countdown.
		if (currentLevel == 1 && checkPoint != null && hit.collider == checkPoint.collider) {
			lController.PlayerCheckPoint();
			bgController.PlayTutorialMusic();	
			PlayerPrefs.SetInt("tutorialPoint",1);
		}
		
		
	}
}
