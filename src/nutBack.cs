/*
 * A component with empty Start and Update, so it has no behavior.
 */
using UnityEngine;

public class nutBack : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
	
	}
	

}
