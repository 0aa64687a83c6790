/*
 * A component with empty Start and Update, so it has no behavior.
 */
using UnityEngine;

public class layer : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
	
	}
}
