using UnityEngine;

    public class MenuCameraController : MonoBehaviour {

        int sound;
      
    // Use this for initialization
	void Start () {
        sound = PlayerPrefs.GetInt("Sound");
        // 2 means muted; an unset value (0) or any other value plays audio.
        if (sound == 2) {
            AudioListener.pause = true;
        } else {
            AudioListener.pause = false;
        }
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
