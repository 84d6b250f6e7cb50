/*
 * Pause-menu button that follows the menu's height every frame and swells while pressed. On a
 * release over it, it stores 2 under LoadScene and loads scene index 2.
 */
using UnityEngine;

    public class ButtonMenu : MonoBehaviour
    {
    
        private Vector3 oldPosition, oldScale;
        private GameObject pauseMenu; 

        void Start()
        {
            pauseMenu = GameObject.Find("PauseMenu");
            oldPosition = transform.position;
            oldScale = transform.localScale;
            // At 1920x1080 the inset starts 284.16 px across and 48.6 px up. It is an 80 px square
            // because both sides use width / 24.
            guiTexture.pixelInset = new Rect(Screen.currentResolution.width * 14.8f / 100, Screen.currentResolution.height * 4.5f / 100, Screen.currentResolution.width / 24, Screen.currentResolution.width / 24);
        }

        void Update()
        {

            // Only y is taken from PauseMenu, so whatever moves that object vertically carries
            // this button with it.
            transform.position = new Vector3(transform.position.x, pauseMenu.transform.position.y, transform.position.z);

            if (Input.GetMouseButtonDown(0) && this.guiTexture.HitTest(Input.mousePosition)) {
                transform.position = new Vector3(oldPosition.x + 0.001f, oldPosition.y, oldPosition.z);
                transform.localScale = new Vector3(oldScale.x + 0.01f, oldScale.y + 0.02f, oldScale.z);
            }
            if (Input.GetMouseButtonUp(0)) {
                transform.localScale = oldScale;
                if (this.guiTexture.HitTest(Input.mousePosition)) {
                    PlayerPrefs.SetInt("LoadScene", 2);
                    Application.LoadLevel(2);
                }
            }
        }

    }
