/*
 * Pause button: pressing it swells it slightly, and releasing over it calls Pause on the
 * PauseController found on the LevelController object.
 */
using UnityEngine;

    public class ButtonPause : MonoBehaviour
    {
       private Vector3 oldPosition, oldScale;
  
       //pause controller
       GameObject levelController;
       PauseController pauseController;
   
        void Start()
        {
            // For 1920x1080 the inset sits at x -914.3 px and y 360 px. It is a 128 px square,
            // since both sides use width / 15.
            guiTexture.pixelInset = new Rect(-Screen.currentResolution.width / 2.1f, (Screen.currentResolution.height / 3), Screen.currentResolution.width / 15, Screen.currentResolution.width / 15);
            oldPosition = transform.position;
            oldScale = transform.localScale;
           
           // Start fails if no LevelController object exists in the scene.
           levelController = GameObject.Find("LevelController");
           pauseController = (PauseController)levelController.GetComponent(typeof(PauseController));
        }

        void Update()
        {
            if (Input.GetMouseButtonDown(0) && this.guiTexture.HitTest(Input.mousePosition)) {
                transform.position = new Vector3(oldPosition.x + 0.001f, oldPosition.y, oldPosition.z);
                transform.localScale = new Vector3(oldScale.x + 0.02f, oldScale.y + 0.02f, oldScale.z);
            }
            // Any release restores the saved position and scale, so dragging off the button undoes
            // the swell without pausing.
            if (Input.GetMouseButtonUp(0)) {
                transform.position = new Vector3(oldPosition.x, oldPosition.y, oldPosition.z);
                transform.localScale = new Vector3(oldScale.x, oldScale.y, oldScale.z);
                if (this.guiTexture.HitTest(Input.mousePosition)) {
                   pauseController.Pause();
                }
            }
        }

    }
