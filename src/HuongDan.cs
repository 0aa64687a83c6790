/*
 * Drives a tutorial as a state machine on chuyencanh. In state 2 it waits for a rightward drag in
 * the strip below y -3.45 and plays t2. After that, help3 enables state 3, where a leftward drag
 * plays t5. Then help8 enables state 4, which spawns the player and target prefabs once. 400 is
 * the idle state between steps, and kt records progress so each help call only advances at its own
 * step.
 */
using UnityEngine;

public class HuongDan : MonoBehaviour {
	public Transform vtDich;
	public Transform vtPlay;
	public GameObject Player111;
	public GameObject Dich111;
	float ms;
	float deltaX;
	int chuyencanh=2;
	bool check=true;
	float msdau;
	Animator animator;
	int kt;
	void Start () {
		int kq =PlayerPrefs.GetInt("SoLanHuongDan");
		PlayerPrefs.SetInt("SoLanHuongDan",kq+1);
		// The launch counter is pulled back from 201 to 100, so it stays between 100 and 200 once
		// it passes 200.
		if(PlayerPrefs.GetInt("SoLanHuongDan")>200){
			PlayerPrefs.SetInt("SoLanHuongDan",100);
		}
		animator=GetComponent<Animator>();
	}
	void Update () {
		if(chuyencanh==2){
			Vector3 pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			if(Input.GetMouseButtonDown(0) && pos.y <-3.45f){
				ms=pos.x;
				if(check){
					msdau=pos.x;
					check=false;
				}
			}
			if(Input.GetMouseButton(0) ){
				deltaX=pos.x-ms;
				if(deltaX>0 && pos.y<-3.45f){
					ms=pos.x;
					// msdau is set only on the first press ever, so the drag distance counts from
					// that first touch.
					if(pos.x-msdau>0.02f){
						animator.SetTrigger("t2");
						chuyencanh=400;
					}
				}
			}
		}else if(chuyencanh==3){
			Vector3 pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			if(Input.GetMouseButtonDown(0)&& pos.y <-3.45f){
				ms=pos.x;
				if(check){
					msdau=pos.x;
					check=false;
				}
			}
			if(Input.GetMouseButton(0) ){
				deltaX=pos.x-ms;
				if(deltaX<0 && pos.y<-3.45f){
					animator.SetTrigger("t5");
					chuyencanh=400;
					kt=1;

				}
			}
		}else if(chuyencanh==4){
			Instantiate(Player111,vtPlay.position,Quaternion.identity);
			Instantiate(Dich111,vtDich.position,Quaternion.identity);
			chuyencanh=400;
			kt=2;
		}
	}
	public void help3(){
		if(kt==0){
			chuyencanh=3;
		}
	}
	public void help8(){
		if(kt==1){
			chuyencanh=4;
		}
	}
}
