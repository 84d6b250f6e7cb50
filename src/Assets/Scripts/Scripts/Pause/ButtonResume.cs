/*
 * Pause-menu button that either resumes play or, once LoadNextLevel has been called, advances the
 * stored level. It tracks PauseMenu's height each frame, swells on press, and acts only when the
 * release is over it.
 */
using UnityEngine;

    public class ButtonResume : MonoBehaviour 
    {
    
        private Vector3 oldPosition, oldScale;
        private bool loadNextLevel;
        private GameObject pauseMenu;

        //pause controller
        GameObject levelController;
        PauseController pauseController;
        int currentLevel;
      
        void Start()
        {
            pauseMenu = GameObject.Find("PauseMenu");
            oldPosition = transform.position;
            oldScale = transform.localScale;
            // width * 28 / 100 is integer maths, so 1920 gives 537 px. height * 4.5f / 100 is
            // float, giving 48.6 px at 1080.
            guiTexture.pixelInset = new Rect(Screen.currentResolution.width * 28 / 100, Screen.currentResolution.height * 4.5f / 100, Screen.currentResolution.width / 24, Screen.currentResolution.width / 24);

            levelController = GameObject.Find("LevelController");
            pauseController = (PauseController)levelController.GetComponent(typeof(PauseController));

            // Read once here, so a later change to Level in PlayerPrefs is not seen by this
            // button.
            currentLevel = PlayerPrefs.GetInt("Level");

            loadNextLevel = false;
        }

        void Update()
        {

            transform.position = new Vector3(transform.position.x, pauseMenu.transform.position.y, transform.position.z);

            if (Input.GetMouseButtonDown(0) && this.guiTexture.HitTest(Input.mousePosition)) {
                transform.position = new Vector3(oldPosition.x + 0.001f, oldPosition.y, oldPosition.z);
                transform.localScale = new Vector3(oldScale.x + 0.01f, oldScale.y + 0.02f, oldScale.z);
            }
            if (Input.GetMouseButtonUp(0)) {
                transform.localScale = new Vector3(oldScale.x, oldScale.y, oldScale.z);
                if (this.guiTexture.HitTest(Input.mousePosition)) {
                    // In next-level mode the release does nothing unless scene index 2 is loaded.
                    // When it is, a stored Level of 3 becomes 4 and that scene is loaded again.
                    if (loadNextLevel) {
                        if (Application.loadedLevel == 2) {
                            loadNextLevel = false;
                            PlayerPrefs.SetInt("Level", currentLevel + 1);
                            Application.LoadLevel(2);
                        } 
                    } else {
                       pauseController.Unpause();
                    }

                }
            }
        }

        public void LoadNextLevel() {
            loadNextLevel = true;
        }

    }
