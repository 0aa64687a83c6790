/*
 * Makes a ball hop: touching an object tagged dat queues a random kick for the next Update, and
 * touching Khu_Dich destroys the ball.
 */
using UnityEngine;

public class BongTron : MonoBehaviour {
	public int kt=0;
	float speed;	
	void Start () {
	}
	void Update () {
		if(kt==1){
			// Moving kt to 2 means each ground contact applies the force only once.
			kt=2;
			float luc=Random.Range(100f,400f);
			float bay=Random.Range(-150f,150f);

			GetComponent<Rigidbody2D>().AddForce(new Vector2(bay,luc));
		}
	}
	void OnCollisionEnter2D(Collision2D coll){
		if(coll.gameObject.tag=="dat"){
			kt=1;
		}
		if(coll.gameObject.tag=="Khu_Dich"){
			Destroy(this.gameObject );
		}
	}
	void OnTriggerEnter2D(Collider2D coll){
		if(coll.gameObject.tag=="dat"){
			kt=1;
		}
	}
}
