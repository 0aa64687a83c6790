// Plain stand-in for the ad service: no network; it keeps that Init ran and how many interstitials were asked for.
public class UM_AdManager : SA_Singleton<UM_AdManager> {
	public bool initialized;
	public int interstitialsAsked;

	public void Init() => initialized = true;

	public void StartInterstitialAd() => interstitialsAsked++;
}
