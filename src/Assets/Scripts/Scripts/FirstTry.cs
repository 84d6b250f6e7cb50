/*
 * Level-select button: MoveButton slides it out, Update animates it and then handles clicks, and
 * MoveButtonBack sends it home and disarms it. Clicks count only after the slide has settled, when
 * the resting position and scale are saved. A release over the button stores 2 under Level and 1
 * under LoadScene in PlayerPrefs and loads scene index 2.
 */
using UnityEngine;

    public class FirstTry : MonoBehaviour
    {
        private bool check, check2, startMovement, movementIsOver, movementIsOverTwo, moveBack;
        private Vector3 startPosition, oldScale, oldPosition;

        void Start()
        {
            check = true;
            check2 = false;
            startMovement = false;
            movementIsOverTwo = false;
            movementIsOver = false;
            moveBack = false;
            // Integer division of the monitor resolution: 1920x1080 gives a 320 by 90 px button.
            guiTexture.pixelInset = new Rect(0, 0, Screen.currentResolution.width / 6, Screen.currentResolution.height / 12);
            startPosition = transform.position;
        }

        // Update is called once per frame
        void Update()
        {
            // The return runs first and clears startMovement each frame, so a MoveButton call made
            // while the button returns is dropped.
            if (moveBack) {
                startMovement = false;
                transform.position -= new Vector3(0.02f, 0, 0);
                if (transform.position.x <= startPosition.x) {
                    moveBack = false;
                    transform.position = startPosition;
                }
            }
            if (startMovement) {
                // The button is pushed right 0.02 per frame until x reaches 0.2, then drifts left
                // 0.005 per frame; from 0.2 to 0.05 that is about 30 frames.
                if (check) {
                    transform.position += new Vector3(0.02f, 0, 0);
                    if (transform.position.x >= 0.2) {
                        check = false;
                        check2 = true;
                    }
                }
                if (check2) {
                    transform.position += new Vector3(-0.005f, 0, 0);
                    if (transform.position.x <= 0.05) {
                        check2 = false;
                        oldPosition = transform.position;
                        oldScale = transform.localScale;
                        movementIsOverTwo = true;
                    }
                }

                if (Input.GetMouseButtonDown(0) && this.guiTexture.HitTest(Input.mousePosition) && movementIsOverTwo) {
                    transform.position = new Vector3(oldPosition.x, oldPosition.y, oldPosition.z);
                    transform.localScale = new Vector3(oldScale.x + 0.03f, oldScale.y, oldScale.z);
                    movementIsOver = true;
                }

                // movementIsOver stays set until MoveButtonBack, so every later release also
                // restores the saved transform. Loading needs the release itself to be over the
                // button.
                if (movementIsOver && Input.GetMouseButtonUp(0)) {
                    transform.position = new Vector3(oldPosition.x, oldPosition.y, oldPosition.z);
                    transform.localScale = new Vector3(oldScale.x, oldScale.y, oldScale.z);
                    if (this.guiTexture.HitTest(Input.mousePosition) && movementIsOverTwo) {
                         PlayerPrefs.SetInt("Level", 2);
                         PlayerPrefs.SetInt("LoadScene", 1);
                         Application.LoadLevel(2);
                    }
                }
            }
       }

        public void MoveButtonBack()
        {
            moveBack = true;
            check = true;
            movementIsOverTwo = false;
            movementIsOver = false;
        }

        public void MoveButton()
        {
            startMovement = true;
        }

    }
