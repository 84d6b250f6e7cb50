/*
 * Fades a GUITexture to black at alpha 0.4 and back to its starting colour. MakeDark and MakeLight
 * only set flags, and Update steps the alpha by 0.05 per frame until each target is met.
 */
using UnityEngine;

public class DarknesController : MonoBehaviour {
    bool  makeItDark, makeItLight;
    Color changeAlfa, oldColor;

    // Use this for initialization
	void Start () {
        makeItDark = false;
        makeItLight = false;
        changeAlfa = new Color(0, 0, 0, 0.05f);
        oldColor = guiTexture.color;
    }
	
	// Update is called once per frame
	void Update () {
        if(makeItDark)  {
           guiTexture.color += changeAlfa;
           // From alpha 0 this takes about 8 frames. Setting the exact colour removes float drift
           // and turns the tint black.
           if(guiTexture.color.a >= 0.4f){
               makeItDark = false;
               guiTexture.color = new Color(0, 0, 0, 0.4f);
           }
        }
        if(makeItLight)  {
           guiTexture.color -= changeAlfa;
           if(guiTexture.color.a <= oldColor.a){
               makeItLight = false;
               guiTexture.color = oldColor;
           }
        }
	}

    // Делает темным
    public void MakeDark() {
        makeItDark = true;
    }

    // Делает светлым
    public void MakeLight() {
        makeItLight = true;
    }
}
