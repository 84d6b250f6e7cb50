/*
 * Loads scene 3 for a LoadScene value of 1, or scene 1 for 2, asynchronously and only once; any
 * other value loads nothing. Start also resets tutorialPoint.
 */
using UnityEngine;

public class LoadScreenAdController : MonoBehaviour {

	private int loadGame;
	private bool loadOnce;
	
	// Use this for initialization
	void Start () {
	
		loadGame = 0;
		
		loadGame = PlayerPrefs.GetInt("LoadScene");
		
		loadOnce = true;
		
		PlayerPrefs.SetInt("tutorialPoint", 0);
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if(loadGame == 1 && loadOnce){	
			Application.LoadLevelAsync(3);
			loadOnce = false;
		}
		
		if(loadGame == 2 && loadOnce){
			Application.LoadLevelAsync(1);
			loadOnce = false;
		}
		
	}
}
