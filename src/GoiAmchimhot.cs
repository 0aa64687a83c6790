using UnityEngine;

public class GoiAmchimhot : MonoBehaviour {
    
	public GameObject amChimHot;

	private float t;

	// Use this for initialization
	void Start () {
		// First spawn comes 1 to 10 seconds after start.
		float delay = Random.Range(1f, 10f);
		t = Time.time + delay;
	}
	
	// Update is called once per frame
	void Update () {
		GameObject amChimHot1 = GameObject.FindWithTag("AmChimHot");
		// Only one bonus object at a time. If the timer runs out while one exists, the next spawns
		// on the first frame after it is gone.
		if(!amChimHot1 &&Time.time > t){
			float delay = Random.Range(1f, 10f);
			t = Time.time + delay;
			Instantiate(amChimHot, new Vector3(0f, 0f, 0f), Quaternion.identity);
		}
	}
}
