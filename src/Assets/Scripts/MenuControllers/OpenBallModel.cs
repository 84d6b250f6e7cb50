/*
 * Spins this object and activates only the model at 1-based position enableModel, deactivating the
 * rest. A value of zero becomes 13, so Start shows the thirteenth model, and ChangeModel(1) shows
 * models[0].
 */
using UnityEngine;

public class OpenBallModel : MonoBehaviour {

	public GameObject[] models;
	int enableModel;
	int i;

	void Start () {
		enableModel = 0;
		LockModel ();
	}

	void Update () {
		transform.Rotate (0, 0, -3);
	}

	void LockModel (){
		i = 0;
		foreach (GameObject m in models){
			i++;
			if (enableModel == 0){
				enableModel = 13;
			}
			if (i == enableModel){
				m.SetActive (true);
			} else {
				m.SetActive (false);
			}
		}
	}

	public void ChangeModel (int i){
		enableModel = i;
		LockModel ();
	}
}
