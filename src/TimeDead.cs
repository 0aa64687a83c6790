/*
 * After timeDead seconds, type 0 destroys its object and type 1 loads the scene Man1.
 */
using UnityEngine;

public class TimeDead : MonoBehaviour {
public float timeDead;
public int loai;
private float t;
	void Start ()
	{
		if(loai==0)
		{
			Destroy(gameObject,timeDead);
		}
	t=Time.time+timeDead;
	}
	

	void Update ()
	{
		if(loai==1 && Time.time>t)
		{
			Application.LoadLevel("Man1");
		}
	}
}
