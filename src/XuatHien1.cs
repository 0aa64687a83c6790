/*
 * Calling StartChien destroys the object this component is attached to.
 */
using UnityEngine;

public class XuatHien1 : MonoBehaviour {

public GameObject p;
public Transform vtp;

	void Start () {
	}
	
	void Update () {
	
	}
	
	public void StartChien()
	{
	Destroy(gameObject);
	}
}
