using UnityEngine;

/// <summary>
/// Runs a level scene. Start reads the chosen level (1 to 6) and that level's stored attempt count
/// from PlayerPrefs, places and clones the camera, and instantiates the matching prefab. Each frame
/// it looks for the Player-tagged object. When none exists and the scene is not paused, it waits
/// 100 frames, clears a leftover Particle object, recolours the player template and spawns a clone,
/// then increments and saves the attempt count. PlayerFinished records a new best (lower is better)
/// and resets the count, and OnGUI draws that count in scene index 3.
/// </summary>
public class LevelController : MonoBehaviour {

	public GUIStyle textStyle;
	
	public GameObject audioDeath;
	
	private GameObject startPointLastLevel;
	
	public GameObject player;
	public GameObject camera;
	
	/// <summary>
	/// Level prefabs in order: element 0 is level 1, because the Start loop increments ilevel
	/// before comparing.
	/// </summary>
	public GameObject [] levels;
	
	private GameObject currentPlayer; 
	
	private GameObject removeParticle;
	
	private GameObject googleAds;
	private GoogleMobileAdsDemoScript googleAdsScript;
	
	public Material textureRed;
	public Material textureBlue;
	public Material textureOrange;
	public Material textureGreen;
	
	private int timerToInstantinatePlayer;
	private Vector3 boomPosition;
	
	private int random;
	private int randomCheck;
	
	private int i;
	private int ilevel;

	private GameObject curCamera;

	private bool increaseOnce;
	private bool hideAttempt;
	private bool playAudioOnce;
	private bool firstStart;
	
	private bool tutorialCheckPoint;
	private bool pause;
	
	private int currentLevel;
	
	private int currentAttemptTutorial;
	private int currentAttemptFirstTry;
	private int currentAttemptGoingUp;
	private int currentAttemptTikiTak;
	private int currentAttemptUnderGround;
	private int currentAttemptLastJump;
	
	private int bestAttempt;
	private int currentAttempt;
	
	private int deathCalculate;
	
	private Rect rectAttempt;
	
	// Use this for initialization
	void Start () {
	
		tutorialCheckPoint = false;
		
		//get attempt from memory
		
		currentAttemptTutorial = PlayerPrefs.GetInt("currentAttemptTutorial");
		currentAttemptFirstTry = PlayerPrefs.GetInt("currentAttemptFirstTry");
		currentAttemptGoingUp = PlayerPrefs.GetInt("currentAttemptGoingUp");
		currentAttemptTikiTak = PlayerPrefs.GetInt("currentAttemptTikiTak");
		currentAttemptUnderGround = PlayerPrefs.GetInt("currentAttemptUnderGround");
		currentAttemptLastJump = PlayerPrefs.GetInt("currentAttemptLastJump");
		
		ilevel=0;		

	// A missing Level key reads as 0, which matches no branch, leaves currentAttempt at 0 and
	// instantiates no level.
	currentLevel = PlayerPrefs.GetInt("Level");
		
		if(currentLevel == 1){
			currentAttempt = currentAttemptTutorial;
		}
		
		if(currentLevel == 2){
			currentAttempt = currentAttemptFirstTry;
		}
		
		if(currentLevel == 3){
			currentAttempt = currentAttemptGoingUp;
		}
		
		if(currentLevel == 4){
			currentAttempt = currentAttemptTikiTak;
		}
		
		if(currentLevel == 5){
			currentAttempt = currentAttemptUnderGround;
		}
		
		if(currentLevel == 6){
			currentAttempt = currentAttemptLastJump;
		}
		
		pause = false;
		

	camera.transform.position = new Vector3(player.transform.position.x, player.transform.position.y, camera.transform.position.z);

		// Only the player's y survives: x is then fixed at -75 before the camera is cloned.
		camera.transform.position = new Vector3(-75, camera.transform.position.y, camera.transform.position.z);
		
		
			Instantiate(camera);
		
		
		
		timerToInstantinatePlayer = 100;
		playAudioOnce = true;
		
		// The label starts 40% across and an eighth down; at 1920x1080 that is x 768, y 135.
		rectAttempt = new Rect(Screen.currentResolution.width /2.5f, Screen.currentResolution.height /8, 100, 20);
		
		//instantinate current level
		
		foreach(GameObject level in levels)
		{
			ilevel++;
			if(ilevel==currentLevel)
			{
			Instantiate(level);
			}
		}
	}

	void OnGUI(){
	
		if(Application.loadedLevel == 3){
			// The label drifts left 2.3 pixels per OnGUI call, and OnGUI can run several times a
			// frame; the rect is reset on each respawn.
			rectAttempt = new Rect(rectAttempt.x-2.3f, rectAttempt.y, rectAttempt.width, rectAttempt.height);
			GUI.Label(rectAttempt, "Attempt : " + currentAttempt, textStyle);
		}
		
	}

	// Update is called once per frame
	void Update () {
		
		if(currentLevel == 1 && tutorialCheckPoint){
			// Moves the player field's object, which is the template Instantiate copies, to one
			// unit above CheckPoint each frame, so later spawns start there; nothing here clears
			// the flag.
			player.transform.position = GameObject.Find("CheckPoint").transform.position + new Vector3(0,1,0);
		}
	
		currentPlayer = GameObject.FindGameObjectWithTag("Player");
		
		if(!pause){
			PlayerCalculates();
		}
		
	}
	
	void DeathCalculate (int death){
		
		// Looked up lazily at the first death; an object named GoogleAds must exist then, or
		// GetComponent on the null result throws.
		if(googleAdsScript == null){
			googleAds = GameObject.Find("GoogleAds");
			googleAdsScript = (GoogleMobileAdsDemoScript)googleAds.GetComponent(typeof(GoogleMobileAdsDemoScript));
		}
		
		deathCalculate = deathCalculate + death;
		
		// Counts deaths in a cycle of six: after five, the sixth brings it back to 0.
		if(deathCalculate >= 6){
			deathCalculate = 0;
		}
	
	}
	
	void PlayerCalculates(){
	
		if(currentPlayer == null){
		
			// In scene index 3 this block runs once per death, since increaseOnce is cleared there
			// and re-armed only while a player exists.
			if(increaseOnce){
				DeathCalculate(1);
				
				if(Application.loadedLevel == 3){
					PlayerPrefs.SetInt("currentAttemptLastJump", currentAttemptLastJump);
				
					if(playAudioOnce){
						audioDeath.audio.Play(); 
						playAudioOnce = false;
					}
					
					increaseOnce = false;
				}
				
			}
			
			// Counts down every frame with no player: 100 frames, about 1.7 seconds at 60 fps,
			// before a respawn.
			timerToInstantinatePlayer--;
		
			if(timerToInstantinatePlayer <= 0){
			
			removeParticle = GameObject.FindGameObjectWithTag("Particle");
			
			if(removeParticle != null){
			Destroy (removeParticle);
			}
			
				// Recolours the template before cloning so the new player gets the new material.
				ChangePlayerColor();
		
			Instantiate(player);
			IncreaseAttemprt();
			
			rectAttempt = new Rect(Screen.currentResolution.width /2.5f, Screen.currentResolution.height /8, 100, 20);
			
			timerToInstantinatePlayer = 100;
			}
		}else{
			increaseOnce = true;
			playAudioOnce = true;
		}
	
	}
	
	/// <summary>
	/// Writes the new count under the current level's key; for level 6 it also refreshes the cached
	/// field that the death handler saves.
	/// </summary>
	void IncreaseAttemprt (){
		
		currentAttempt++;
	
		if(currentLevel == 1){
			PlayerPrefs.SetInt("currentAttemptTutorial", currentAttempt);
		}
		
		if(currentLevel == 2){
			PlayerPrefs.SetInt("currentAttemptFirstTry", currentAttempt);
		}
		
		if(currentLevel == 3){
			PlayerPrefs.SetInt("currentAttemptGoingUp", currentAttempt);
		}
		
		if(currentLevel == 4){
			PlayerPrefs.SetInt("currentAttemptTikiTak", currentAttempt);
		}
		
		if(currentLevel == 5){
			PlayerPrefs.SetInt("currentAttemptUnderGround", currentAttempt);
		}
		
		if(currentLevel == 6){
			PlayerPrefs.SetInt("currentAttemptLastJump", currentAttempt);
			currentAttemptLastJump = currentAttempt;
		}
	
	}
	
	/// <summary>
	/// Fewer attempts is better. With the 1000 seeded by LoadOnce, finishing on attempt 12 stores
	/// 12; level 1 uses the key bestAttempt.
	/// </summary>
	void NewBest (){
	
		if(currentLevel == 1){
			bestAttempt = PlayerPrefs.GetInt("bestAttempt");
			}
			
			if(currentLevel == 2){
			bestAttempt = PlayerPrefs.GetInt("bestAttemptFirstTry");
			}
			
			if(currentLevel == 3){
			bestAttempt = PlayerPrefs.GetInt("bestAttemptGoingUp");
			}
			
			if(currentLevel == 4){
			bestAttempt = PlayerPrefs.GetInt("bestAttemptTikiTak");
			}
			
			if(currentLevel == 5){
			bestAttempt = PlayerPrefs.GetInt("bestAttemptUnderground");
			}
			
			if(currentLevel == 6){
			bestAttempt = PlayerPrefs.GetInt("bestAttemptLastJump");
			}
		
	
			// Strictly less, so a tie writes nothing.
			if(currentAttempt < bestAttempt){
			
			bestAttempt = currentAttempt;
			
			if(currentLevel == 1){
			PlayerPrefs.SetInt("bestAttempt", currentAttempt);
			}
			
			if(currentLevel == 2){
			PlayerPrefs.SetInt("bestAttemptFirstTry", currentAttempt);
			}
			
			if(currentLevel == 3){
			PlayerPrefs.SetInt("bestAttemptGoingUp", currentAttempt);
			}
			
			if(currentLevel == 4){
			PlayerPrefs.SetInt("bestAttemptTikiTak", currentAttempt);
			}
			
			if(currentLevel == 5){
			PlayerPrefs.SetInt("bestAttemptUnderground", currentAttempt);
			}
			
			if(currentLevel == 6){
			PlayerPrefs.SetInt("bestAttemptLastJump", currentAttempt);
			}
		}
	
	}
	
	void CurrentAttemptClear (){
		
		currentAttempt = 0;
		
		if(currentLevel == 1){
			PlayerPrefs.SetInt("currentAttemptTutorial", currentAttempt);
		}
		
		if(currentLevel == 2){
			PlayerPrefs.SetInt("currentAttemptFirstTry", currentAttempt);
		}
		
		if(currentLevel == 3){
			PlayerPrefs.SetInt("currentAttemptGoingUp", currentAttempt);
		}
		
		if(currentLevel == 4){
			PlayerPrefs.SetInt("currentAttemptTikiTak", currentAttempt);
		}

		if(currentLevel == 5){
			PlayerPrefs.SetInt("currentAttemptUnderGround", currentAttempt);
		}
		
		if(currentLevel == 6){
			PlayerPrefs.SetInt("currentAttemptLastJump", currentAttempt);
			currentAttemptLastJump = currentAttempt;
		}
	
	}
	
	public void Pause (){
	
		
		pause = true;
	
	}
	
	public void Unpause (){
		
		pause = false;
	
	}
	
	public void PlayerCheckPoint (){
		
		tutorialCheckPoint = true;
	
	}
	
	public void PlayerFinished() {
		
		//store best attempt
		NewBest();
		
		//clear current attempt
		CurrentAttemptClear ();
		
	}
	
	/// <summary>
	/// Returns the last colour index, 1 to 4, or 0 before the first respawn.
	/// </summary>
	public int CurentRandom (){
	
		return random;
			
	}
	
	void ChangePlayerColor(){
			
			// Integer Range excludes the upper bound, giving 1 to 4. A repeat is redrawn only
			// once, so the same colour can still come twice in a row.
			random = Random.Range(1, 5);
			
			if(randomCheck == random){
				random = Random.Range(1, 5);
			}
			
			randomCheck = random;
			
			
			if(random == 1){
				player.renderer.material = textureRed;
			}
			
			if(random == 2){
				player.renderer.material = textureGreen;
			}
			
			if(random == 3){
				player.renderer.material = textureOrange;
			}
			
			if(random == 4){
				player.renderer.material = textureBlue;
			}
	}
}
