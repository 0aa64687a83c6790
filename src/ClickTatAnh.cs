/*
 * Destroys this object when a click lands within 0.6 world units of vtTatNen on both axes, a
 * square hit box 1.2 units wide.
 */
using UnityEngine;

public class ClickTatAnh : MonoBehaviour {

	public Transform vtTatNen;
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0)){
			Vector3 pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			if(Mathf.Abs(pos.x-vtTatNen.position.x)<0.6f){
				if(Mathf.Abs(pos.y-vtTatNen.position.y)<0.6f){
                    Destroy(this.gameObject);
				}
			}
		}
	}
}
