/*
 * Runs a menu character that reacts once, 0.48 s after Start. For any loai, the first click after
 * that delay spawns the Diem prefab and fires the star trigger. On that first click it also spawns
 * the start sound and the NoBatDau2 effect. With loai 1 the same Diem and trigger fire as soon as
 * the delay passes, even without a click. GoiPlay replaces this object with the Player prefab at
 * vtXuatHienPlayer.
 */
using UnityEngine;

public class Charactermenu : MonoBehaviour {
	public int loai;
	public GameObject AmVuNoStart;
	public Animator animator;
	public GameObject NoBatDau;
	public GameObject NoBatDau1;
	public GameObject NoBatDau2;
	public GameObject Diem;
	public Transform vtNoBatDau;
	public GameObject Player;
	public Transform vtXuatHienPlayer;
	float doiChien;
	int ktamthanh;
	bool canReact=true;
	void Start () {
		// Clicks in the first 0.48 s after Start are ignored.
		doiChien=Time.time+0.48f;
		animator=GetComponent<Animator>();
	}
	public void GoiPlay(){
		Instantiate(Player,vtXuatHienPlayer.position,Quaternion.identity);
		Destroy(this.gameObject);
	}
	void Update () {
		// canReact allows only one reaction per object.
		if(Time.time>doiChien && canReact && Input.GetMouseButtonDown(0)){
			canReact=false;
			int kt=Random.Range(1,3);
			if(loai==0&& ktamthanh==10){
				if(kt==1){
					Instantiate(NoBatDau,vtNoBatDau.position,Quaternion.identity);
				}else if(kt>=2){
					Instantiate(NoBatDau1,vtNoBatDau.position,Quaternion.identity);
				}
				
			}
			if(ktamthanh==0){
				Instantiate(AmVuNoStart,vtNoBatDau.position,Quaternion.identity);

				Instantiate(NoBatDau2,vtNoBatDau.position,Quaternion.identity);
				ktamthanh=10;
			}
			Instantiate(Diem,vtNoBatDau.position,Quaternion.identity);
			animator.SetTrigger("star");
		}
		// The click branch above runs first, so for loai 1 a click in the same frame already uses
		// up canReact.
		if(loai==1&& canReact){
			if(Time.time>doiChien){
				canReact=false;
				Instantiate(Diem,vtNoBatDau.position,Quaternion.identity);
				animator.SetTrigger("star");
			}

		}
	}
}
