/*
 * While no Help-tagged object exists, a left click near this object opens a store page: type 0
 * opens a search and type 1 opens an app page.
 */
using UnityEngine;

public class rate : MonoBehaviour {
public int loai;
public float khoangClick=0.6f;

	void Start () {
	
	}
	

	void Update () {
	

	var help=GameObject.FindWithTag("Help");
	if(!help)
	{
	// Converts the mouse position from screen to world space so it can be compared with this
	// transform.
	Vector3 posClick = Camera.main.ScreenToWorldPoint(Input.mousePosition);
	if(Input.GetMouseButtonDown(0))
	{
	// The four checks form a square of side 2 times khoangClick, 1.2 units by default, centered on
	// the object.
	if(posClick.x<gameObject.transform.position.x+khoangClick)
	{
	 if(posClick.x>gameObject.transform.position.x-khoangClick)
	 {
	  if(posClick.y <gameObject.transform.position.y+khoangClick)
	 {
	if(posClick.y >gameObject.transform.position.y-khoangClick)
	{
	if(loai==0)
	{
	     Application.OpenURL("market://search?q=DrabeVia");	
	}
	else if(loai==1)
	{
	     Application.OpenURL("market://details?id=com.Drabevia.StickGuns");
	}	
      Debug.Log(154644656);
	}
	}
	}
	}
	}
	}
	

	}


}
