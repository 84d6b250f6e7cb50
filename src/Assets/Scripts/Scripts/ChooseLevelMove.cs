/*
 * Slides a GUITexture button right until x passes 0.2, then lets it drift back to 0.08, or returns
 * it to its starting position. MoveButton and MoveButtonBack only set flags that Update acts on.
 * Each frame the return runs after the slide and clears startMovement, so the return wins. No
 * clicks are handled here.
 */
using UnityEngine;

    public class ChooseLevelMove : MonoBehaviour
    {
        private bool check, check2, startMovement, moveBack;
        private Vector3 startPosition;

        // Use this for initialization
        void Start()
        {
            // The inset size comes from integer division of the monitor resolution: 1920x1080
            // gives 192 by 67 px.
            guiTexture.pixelInset = new Rect(transform.position.x, transform.position.y, Screen.currentResolution.width / 10, Screen.currentResolution.height / 16);
            check = true;
            check2 = false;
            startMovement = false;
            moveBack = false;
            startPosition = transform.position;
        }

        // Update is called once per frame
        void Update()
        {
            if (startMovement) {
                if (check) {
                    transform.position += new Vector3(0.02f, 0, 0);
                    if (transform.position.x >= 0.2) {
                        check = false;
                        check2 = true;
                    }
                }
                if (check2) {
                    transform.position += new Vector3(-0.005f, 0, 0);
                    if (transform.position.x <= 0.08) {
                        check2 = false;
                    }
                }

            }
            if (moveBack) {
                transform.position -= new Vector3(0.02f, 0, 0);
                startMovement = false;
                if (transform.position.x <= startPosition.x) {
                    moveBack = false;
                    startMovement = false;
                    check = true;
                    // Snapping to startPosition removes the overshoot of the last 0.02 step.
                    transform.position = startPosition;
                }
            }
        }

        public void MoveButtonBack()
        {
            moveBack = true;
        }

        public void MoveButton()
        {
            startMovement = true;
        }

  }
