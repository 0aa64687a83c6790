using UnityEngine;

/// <summary>
/// Score display: holds the score that the scripts share and writes it to the TextMesh on its object.
/// </summary>
public class HienThiDiem : MonoBehaviour {
	public static int score;
	// While true, score pop-ups (DiemSo type 0) may stay.
	public static bool destroy = true;

	// A new display begins a game at score 0.
	void Start () {
		score = 0;
	}

	void Update () {
		GetComponent<TextMesh>().text = score.ToString();
	}
}
