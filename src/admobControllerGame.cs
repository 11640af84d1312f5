/*
 * Requests an interstitial on every third scene start, using a static counter that survives scene
 * loads. At game over it shows the ad if loaded, or else loads MainMenu.
 */
using UnityEngine;
using GoogleMobileAds.Api;
public class admobControllerGame: MonoBehaviour {
	/// <summary>
	/// Cycles through 0, 1 and 2. Starts at 0 and 1 request nothing, while the start at 2 requests
	/// an ad, and the increment to 3 wraps back to 0.
	/// </summary>
	public static int loadCount=0;
	InterstitialAd interstitial;
	void Start(){
		if (loadCount != 0 && loadCount%2==0) {
			RequestInterstitial ();
		}
		print (loadCount);
		loadCount++;
		if (loadCount==3) {
			loadCount = 0;
		}
	}
	void RequestInterstitial(){
		const string interstitialAd = "YOUR_INTERSTITIAL_AD_UNIT_ID";
		print ("Geçiş reklamı istendi");
		interstitial = new InterstitialAd (interstitialAd);
		AdRequest request = new AdRequest.Builder ().Build ();
		interstitial.LoadAd (request);
	}
	// The ad object outlives this scene unless it is released with it.
	void OnDestroy(){
		if (interstitial != null) {
			interstitial.Destroy ();
		}
	}
	public void GameOverShowAd(){
		if (interstitial != null && interstitial.IsLoaded()) {
			interstitial.Show ();
		} else {
			Application.LoadLevel ("MainMenu");
		}
	}
}
