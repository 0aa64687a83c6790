/*
 * Spawns one random prefab every 0.2 seconds at a random x and height 8.5 while a Play-tagged
 * object exists, and spaces d6 spawns at least two seconds apart.
 */
using UnityEngine;

public class GoiDich : MonoBehaviour {

    private int check;

    public GameObject d1;
    public GameObject d2;
    public GameObject d3;
    public GameObject d4;
    public GameObject d5;
    public GameObject d6;

    private float rdViTrix;

	private float t;
    private float tdo;

    private int checkDo;
    private int checkDo1 = 1;

    // Use this for initialization
    void Start () {
		t = Time.time;
        tdo = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
		if(check == 0){
			GameObject play = GameObject.FindWithTag("Play");
			if(play){
				check = 1;
			}
		}
		// The tick that finds Play gone still spawns once more, and then check becomes 2 and
		// spawning stops.
		if(check == 1 && Time.time > t){
			GameObject play = GameObject.FindWithTag("Play");
			if(!play){
				check = 2;
			}
			t = Time.time + 0.2f;

			// The integer overload excludes the upper bound, so rd is 1 to 5.
			int rd = Random.Range(1,6);

            // checkDo counts d6 spawns and checkDo1 is how many are allowed. Example: the first d6
            // sets checkDo to 1 and tdo to two seconds ahead, so any 2 rolled before then becomes
            // d4; after that, checkDo1 rises to 2.
            if (checkDo == checkDo1)
            {
                if (rd == 2)
                {
                    rd = 4;
                }
                if (Time.time > tdo)
                {
                    checkDo1 = checkDo1 + 1;
                    // Parks tdo far ahead, and the next d6 spawn sets it back to two seconds.
                    tdo = Time.time + 2000f;
                }
            }

            rdViTrix = Random.Range(-3.6f, 9.74f);

            switch (rd)
            {
                case 1:
                    Instantiate(d2, new Vector3(rdViTrix, 8.5f, 0), Quaternion.identity);
                    break;
                case 2:
                    Instantiate(d6, new Vector3(rdViTrix, 8.5f, 0), Quaternion.identity);
                    checkDo = checkDo + 1;
                    tdo = Time.time + 2f;
                    break;
                case 3:
                    Instantiate(d3, new Vector3(rdViTrix, 8.5f, 0), Quaternion.identity);
                    break;
                case 4:
                    Instantiate(d4, new Vector3(rdViTrix, 8.5f, 0), Quaternion.identity);
                    break;
                case 5:
                    Instantiate(d5, new Vector3(rdViTrix, 8.5f, 0), Quaternion.identity);
                    break;
                case 6:
                    Instantiate(d1, new Vector3(rdViTrix, 8.5f, 0), Quaternion.identity);
                    break;
            }
		}
	}
}
