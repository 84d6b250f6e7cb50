/*
 * Seeds every level's best-attempt key with 1000 while the stored loadOnce flag is 0 or absent,
 * then sets it to 1 so later launches keep earned bests.
 */
using UnityEngine;

public class LoadOnce : MonoBehaviour {
	
	private int loadOnce;
	

	void Start () {
	
	loadOnce = 0;
	
	loadOnce = PlayerPrefs.GetInt("loadOnce");
	
	LoadBest();
	
	}
	
	void LoadBest (){
	
		if(loadOnce == 0) {
			
			PlayerPrefs.SetInt("bestAttempt", 1000);
			
			PlayerPrefs.SetInt("bestAttemptFirstTry", 1000);
			
			PlayerPrefs.SetInt("bestAttemptGoingUp", 1000);
			
			PlayerPrefs.SetInt("bestAttemptTikiTak", 1000);
			
			PlayerPrefs.SetInt("bestAttemptUnderground", 1000);
			
			PlayerPrefs.SetInt("bestAttemptLastJump", 1000);
		
			PlayerPrefs.SetInt("loadOnce", 1);
		
		}
		
	}
	
	void Update () {
		
	}
}
