/*
 * Each frame tests a circle of radius 0.345 at vt1 against the dich layers; on any overlap it
 * spawns playDead 0.425 above this object and destroys itself.
 */
using UnityEngine;

public class VaChamPlayer : MonoBehaviour {
public GameObject playDead;
public LayerMask dich;
public Transform vt1;
private bool hit;

	void Start () {
	
	}

	void Update () {
	
	hit=Physics2D.OverlapCircle(vt1.position,0.345f,dich);
	if(hit)
	{
	Instantiate(playDead,new Vector3(gameObject.transform.position.x,transform.position.y+0.425f,0),Quaternion.identity);
	Destroy(gameObject);
	}
	}
}
