using UnityEngine;

public class AmthanhChinhALl : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// An odd AmThanh value means sound off. A missing key reads 0, so music plays.
		if(PlayerPrefs.GetInt("AmThanh")%2==1){
			GetComponent<AudioSource>().Stop();
		}else{
			GetComponent<AudioSource>().Play();
		}
	}
	
	// Update is called once per frame
	void Update () {
	}
}
