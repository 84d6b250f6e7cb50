/*
 * Sound toggle button: it shows one of two textures based on the stored Sound preference. A
 * release over it flips both the texture and the preference.
 */
using UnityEngine;

    public class SoundController : MonoBehaviour
    {
    
        private Vector3 oldPosition, oldScale;
        private bool soundIsOn;
        private int sound;

        public Texture2D soundOff;
        public Texture2D soundOn;
   
        void Start()
        {
            RecalculatePosition();
            sound = PlayerPrefs.GetInt("Sound");
            // 2 means off. Any other value, including the 0 that GetInt returns when the key was
            // never saved, shows the on texture.
            if (sound == 2) {
                guiTexture.texture = soundOff;
                soundIsOn = false;
            } else {
                guiTexture.texture = soundOn;
                soundIsOn = true;
            }
        }
    
      public void RecalculatePosition()
      {
          // Unlike the other buttons, this uses Screen.width and Screen.height. At 1920x1080 the
          // inset sits at -914.3, 180 px and is a 112 px square (1920 / 17 truncated).
          guiTexture.pixelInset = new Rect(-Screen.width / 2.1f, (Screen.height / 6), Screen.width / 17, Screen.width / 17);
          oldPosition = transform.position;
          oldScale = transform.localScale;
      }
    
        void Update()
        {

            if (Input.GetMouseButtonDown(0) && this.guiTexture.HitTest(Input.mousePosition)) {
                transform.position = new Vector3(oldPosition.x, oldPosition.y, oldPosition.z);
                transform.localScale = new Vector3(oldScale.x + 0.02f, oldScale.y + 0.02f, oldScale.z);
            }
            if (Input.GetMouseButtonUp(0)) {
                transform.position = new Vector3(oldPosition.x, oldPosition.y, oldPosition.z);
                transform.localScale = new Vector3(oldScale.x, oldScale.y, oldScale.z);
                if (this.guiTexture.HitTest(Input.mousePosition)) {
                    if(soundIsOn) {
                        guiTexture.texture = soundOff;
                        soundIsOn = false;
                        // MenuCameraController reads this value in its Start and pauses
                        // AudioListener when it is 2.
                        PlayerPrefs.SetInt("Sound", 2);
                    } else {
                        guiTexture.texture = soundOn;
                        soundIsOn = true;
                        PlayerPrefs.SetInt("Sound", 1);
                    }
                }

            }

        }
    }
