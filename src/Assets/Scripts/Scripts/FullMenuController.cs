/*
 * Gathers the main-menu buttons by scene name at start and switches all of them between pushable
 * and not in one call.
 */
using UnityEngine;

    public class FullMenuController : MonoBehaviour
    {
    
      bool canPushButton;
      GameObject buttonCreatedBy, buttonStart, buttonExit;
      ButtonsMovement butStart;
      ButtonsCreatedBy butCreatedBy;
      ButtonsExit butExit;

        // Use this for initialization
        void Start()
        {
            // The objects ButtonStart, ButtonCreatedBy and ButtonExit must exist with their
            // components; otherwise GetComponent runs on a null object and Start fails.
            buttonStart = GameObject.Find("ButtonStart");
            butStart = (ButtonsMovement)buttonStart.GetComponent(typeof(ButtonsMovement));

            buttonCreatedBy = GameObject.Find("ButtonCreatedBy");
            butCreatedBy = (ButtonsCreatedBy)buttonCreatedBy.GetComponent(typeof(ButtonsCreatedBy));

            buttonExit = GameObject.Find("ButtonExit");
            butExit = (ButtonsExit)buttonExit.GetComponent(typeof(ButtonsExit));
        }

        // Update is called once per frame
        void Update()
        {
        }

        // Включает кнопки
        public void ButtonsOn() {
           // Calling this or ButtonsOf before Start has run hits unset fields.
           butStart.CanPush();
           butCreatedBy.CanPush();
           butExit.CanPush();
        }

        // Выключает кнопки
        public void ButtonsOf() {
           butStart.CantPush();
           butCreatedBy.CantPush();
           butExit.CantPush();
        }

    }
