/*
 * Reacts to the Escape key being released, by mode: loai 0 loads Man1, loai 1 loads Man1 only
 * while no MainNut-tagged object exists, and loai 2 quits the application.
 */
using UnityEngine;

public class Back_Mainut : MonoBehaviour {
	public int loai;
	void Start () {
	}
	void Update () {
		if(loai==0){
			if(Input.GetKeyUp(KeyCode.Escape)){
				Application.LoadLevel("Man1");
			}
		}else if(loai==1){
			// The tag search runs every frame, so Escape is ignored for as long as a MainNut
			// object is present.
			GameObject mainNut=GameObject.FindWithTag("MainNut");
			if(!mainNut){
				if(Input.GetKeyUp(KeyCode.Escape)){
					Application.LoadLevel("Man1");
				}
			}
		}
		if(loai==2){
			if(Input.GetKeyUp(KeyCode.Escape)){
				Application.Quit();
			}
		}
	}
}
