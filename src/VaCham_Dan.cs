/*
 * Removes this object for one point and one of two explosion effects chosen at random, either when
 * it is type 0 and a KillAll-tagged object exists, or when it touches a Dan-tagged trigger, which
 * is removed too.
 */
using UnityEngine;

public class VaCham_Dan : MonoBehaviour {
public int loai;
public GameObject HieuUngNo;
public GameObject HieuUngNo1;
	void Start () {
	
	}
	
	void Update () {
	if(loai==0)
	{
	var killAll=GameObject.FindWithTag("KillAll");
	if(killAll)
	{
	// Only counts inside x from -6.08 to 5.08 and y below 7.78; outside those bounds nothing
	// happens.
	if(transform.position.x<5.08f)
		{
	    if(transform.position.x>-6.08f)
		{
		if(transform.position.y<7.78f)
	    {
	    HienThiDiem.score+=1;

        // Range(1,3) yields only 1 or 2, so each effect has even odds.
        int b=Random.Range(1,3);
		if(b==1)
		{
		Instantiate(HieuUngNo,gameObject.transform.position,Quaternion.identity);
		}
		else
		{
		Instantiate(HieuUngNo1,gameObject.transform.position,Quaternion.identity);
		}		
	    Destroy(gameObject);
	    }
		}
		}
	}
	}

	}

      	void OnTriggerEnter2D(Collider2D coll)
    {
	if(coll.gameObject.tag=="Dan")
	{
	if(transform.position.x<5.08f)
		{
	    if(transform.position.x>-6.08f)
		{
		if(transform.position.y<7.78f)
	    {
		HienThiDiem.score+=1;
		int b=Random.Range(1,3);
		if(b==1)
		{
		// Here the effect spawns at the other collider's position, not at this object.
		Instantiate(HieuUngNo,coll.gameObject.transform.position,Quaternion.identity);
		}
		else
		{
		Instantiate(HieuUngNo1,coll.gameObject.transform.position,Quaternion.identity);
		}
		Destroy(coll.gameObject);
		Destroy(gameObject);
		}
		}
		}
  	}
	}
}
