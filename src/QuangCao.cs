/*
 * Initializes the ad manager one run in five, then shows a single interstitial once a
 * MainNut-tagged object exists.
 */
using UnityEngine;

public class QuangCao : MonoBehaviour {
/// <summary>
/// 10 means ads are off for this run, 0 waiting to show, and 1 already shown.
/// </summary>
private int check=10;

	void Start () {
	// The integer range excludes 6, so rand is 1 to 5 and rand==2 happens one time in five.
	int rand=Random.Range(1,6);
	if(rand==2)
	{
	SA_Singleton<UM_AdManager>.instance.Init();
	check=0;
	}
	}
	
	void Update () {
	if(check==0)
	{

	var mainNut=GameObject.FindWithTag("MainNut");
	if(mainNut)
	{
	SA_Singleton<UM_AdManager>.instance.StartInterstitialAd();
	check=1;
	}
	}
	}
}
