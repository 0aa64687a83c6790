using UnityEngine;

public class swipe : MonoBehaviour {
private float startSpeed;
public GameObject demo;
	private float startTime;
	private float speed_nhay=0.05f;
	private Vector2 startPos;			
	private float maxSwipeTime =9;
	public bool couldBeSwipe;
	public bool checkNhay;
	public bool nhayMax=true;
	public Animator animatorNhay;
	private float timeClick;

	void Start () {
		animatorNhay = GetComponent<Animator>();
		// 0.05 plus 1% gives 0.0505, kept in startSpeed so each jump restarts from the same speed.
		speed_nhay+=speed_nhay*0.01f;
		startSpeed=speed_nhay;
	}

	void Update() {
		
		if(Input.touchCount > 0)
		{
			var touch = Input.touches[0];
			switch(touch.phase)
			{
				case TouchPhase.Began: 
					couldBeSwipe = true;
					startPos = touch.position;
					startTime = Time.time;

					break;
				
				case TouchPhase.Ended:
					
				   // maxSwipeTime is 9 seconds, so almost any touch counts as a swipe.
				   float swipeTime = Time.time - startTime;

					if(couldBeSwipe && (swipeTime < maxSwipeTime ))
					{
						float swipeDist = (touch.position.y - startPos.y);
						float swipeDist1=(Mathf.Abs(touch.position.x - startPos.x));
						// Needs an upward move over 4 pixels, sideways drift under 100 pixels, and
						// a 1.9 second gap since the last jump.
						if (swipeDist>4f &&swipeDist1<100f&&Time.time>timeClick)
						{
						timeClick=Time.time+1.9f; 						
						checkNhay=true;
						Instantiate(demo,new Vector3(0,0,0),Quaternion.identity);
						}
					}
					break;
			}
		}
		
		
		if(checkNhay==true)
		{
		speed_nhay-=0.04f*Time.deltaTime;
		transform.position=new Vector3(transform.position.x,transform.position.y+speed_nhay,0);
		// Starting at 0.0505, the jump rises until the speed turns negative, then falls until
		// the speed is below -startSpeed, back about where it started.
		if(speed_nhay<-startSpeed)
		{
		nhayMax=false;
		checkNhay=false;
		speed_nhay=startSpeed;     
		}
		}
		
	}



}
