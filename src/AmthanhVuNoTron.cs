/*
 * On start, spawns one of the two prefabs at the world origin.
 */
using UnityEngine;

public class AmthanhVuNoTron : MonoBehaviour {
	public GameObject bum;
	public GameObject bum1;
	void Start () {
		// Integer Random.Range excludes the upper bound, so kq is 1 or 2, each equally likely.
		int kq=Random.Range(1,3);
		if(kq==1){
			Instantiate(bum,new Vector3(0f,0f,0f),Quaternion.identity);
		}
		if(kq==2){
			Instantiate(bum1,new Vector3(0f,0f,0f),Quaternion.identity);
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}

}
