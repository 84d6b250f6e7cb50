/*
 * Wobbles a GUITexture title sideways when clicked. It moves right 0.015 per frame until 0.05 past
 * its start, then left 0.01 per frame until 0.05 before it. It then moves right 0.005 per frame
 * until it is back, where it snaps to the exact start.
 */
using UnityEngine;

public class TitleScript : MonoBehaviour
{
    private Vector3 movementSpeedOne;
    private Vector3 movementSpeedTwo;
    private Vector3 movementSpeedThree;
    private Vector3 oldPosition;
    private bool changePosOne;
    private bool changePosTwo;
    private bool changePosThree;

    void Start()
    {
        oldPosition = transform.position;

        changePosOne = false;
        changePosTwo = false;
        changePosThree = false;

        movementSpeedOne = new Vector3(0.015f, 0, 0);
        movementSpeedTwo = new Vector3(0.01f, 0, 0);
        movementSpeedThree = new Vector3(0.005f, 0, 0);
    }

    void Update()
    {
        // Starts the sequence only when the left button is released over the texture's screen
        // area.
        if (Input.GetMouseButtonUp(0) && guiTexture.HitTest(Input.mousePosition))
        {
            changePosOne = true;
        }

        // The phases are checked in order within one Update, so an ending phase hands over in the
        // same frame. From rest, phase one reaches about 0.06 on its fourth frame, and phase two
        // then brings it to about 0.05 at once.
        if (changePosOne)
        {
            transform.position += movementSpeedOne;

            if (transform.position.x >= oldPosition.x + 0.05f)
            {
                changePosOne = false;
                changePosTwo = true;
            }
        }

        if (changePosTwo)
        {
            transform.position -= movementSpeedTwo;

            if (transform.position.x <= oldPosition.x - 0.05f)
            {
                changePosTwo = false;
                changePosThree = true;
            }
        }

        if (changePosThree)
        {
            transform.position += movementSpeedThree;

            if (transform.position.x >= oldPosition.x)
            {
                transform.position = oldPosition;
                changePosThree = false;
            }
        }
    }
}
