/*
 * Removes this object once the shared score has gained 1 point (loai 0) or 100 points (loai 1)
 * since Start.
 */
using UnityEngine;

public class DiemSo : MonoBehaviour {

    private int targetScore;
    public int loai;

    // Use this for initialization
    void Start () {

	    if(loai == 0){
        
		targetScore = HienThiDiem.score + 1;
	    }
	    if(loai == 1){
		targetScore = HienThiDiem.score+100;
	    }
	}

	 void Update () {

		if(HienThiDiem.score >= targetScore){
		Destroy(gameObject);
		} 
	    // Type 0 objects also disappear whenever the shared destroy flag is false, whatever the
	    // score.
	    if(loai == 0 && !HienThiDiem.destroy){
		Destroy(gameObject);
	    }
	}
}
