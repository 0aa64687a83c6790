using UnityEngine;

public class CodeSoundoff : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0)){
			Vector3 pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			// Same square hit test, centred on this object itself.
			if(Mathf.Abs(pos.x-transform.position.x)<0.6f){
				if(Mathf.Abs(pos.y-transform.position.y)<0.6f){
                    Destroy(this.gameObject);
				}
			}
		}
	}
}
