/*
 * Scrolls this object left at speed units per second while a Play-tagged object exists, and shifts
 * it right by soCot collider widths whenever it touches a bbb-tagged collider.
 */
using UnityEngine;

public class DuongChay : MonoBehaviour {

    private int check;

    public float speed;
    public int soCot;

    // Use this for initialization
    void Start () {
	
	}
	
    // Update is called once per frame
    void Update () {
		// check goes from 0 (waiting) to 1 (scrolling) to 2 (stopped for good).
		if(check == 0){
			GameObject play = GameObject.FindWithTag("Play");
			if(play){
				check = 1;
			}
		}
		if(check == 1){
			transform.Translate(-Vector2.right * speed * Time.deltaTime);
			GameObject play = GameObject.FindWithTag("Play");
			if(!play){
				check = 2;
			}
		}
	}

    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.tag == "bbb")
        {
            // Example: a collider width of 2.09 with soCot 3 moves the object 6 units right.
            float width = GetComponent<BoxCollider2D>().size.x - 0.09f;
            Vector3 s = transform.position;
            s.x += width * soCot;
            transform.position = s;
        }
    }
}
