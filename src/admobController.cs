using UnityEngine;
using GoogleMobileAds.Api;
//Shopping Sahnesinde ödüllü reklam çıkartan her şey
public class admobController: MonoBehaviour {
	
	bool rewardBasedEventHandlersSet;
	public RewardBasedVideoAd rewardBasedVideo;
	public YourJackController YJC;
	public GameObject rewardedPanel/*ToBeClosed*/,rewardedPanel2/*ToBeClosed*/;
	public static admobController instance;
	public AudioClip buttonClip;
	public AudioClip WhooshClip;
	private bool rewarded;

	public event System.EventHandler<Reward> OnAdRewarded;

	/// <summary>
	/// The handler is subscribed before makeSingleton runs, by the first controller only, so a
	/// duplicate that is about to destroy itself attaches nothing to the shared ad instance.
	/// </summary>
	void Awake(){
		//Reklam kurulumu yapılıyor.
		rewardBasedVideo= RewardBasedVideoAd.Instance;
		if (!rewardBasedEventHandlersSet && instance == null) {
			rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
			rewardBasedEventHandlersSet=true;
		}
		makeSingleton ();
	}

	public void ShowRewardBasedVideo(){
        
		//Load edilmiş mi diye kontrol edilip video gösteriliyor. (İzlenen Video için benzer fonksiyon burada!!!)
		if (rewardBasedVideo.IsLoaded ())
		{
			print ("Reklam gösteriliyor.");
			rewardBasedVideo.Show ();
		}
    }
	//Kullanıcı Ödülü Alınca Verilenler
	public void Claim(){
		rewardedPanel.SetActive (false);
		if (GamePreferences.GetMusicState () == 1) {
			AudioSource.PlayClipAtPoint (buttonClip, Camera.main.transform.position);
		}
		SceneFader.instance.LoadLevel ("Shopping");
		RequestRewardBasedVideo();
	}
	public void RewardedOk(){
		rewardedPanel2.SetActive (false);
		if (GamePreferences.GetMusicState () == 1) {
			AudioSource.PlayClipAtPoint (buttonClip, Camera.main.transform.position);
		}
		RequestRewardBasedVideo();
	}

	void HandleRewardBasedVideoRewarded(object sender, Reward args){
        
		//Reklamı sonuna kadar izleyince çalışan bölüm
		print("Reward Aldı.");
	    
		rewarded =true;
	}

	/// <summary>
	/// The reward is paid out only when the loaded scene is Shopping or Trophy. In any other scene
	/// the flag stays set until one of them loads.
	/// </summary>
	void Update(){
		if (rewarded) {
			
			if (Application.loadedLevelName == "Shopping") {
				rewardedPanel.SetActive (true);
				if (GamePreferences.GetMusicState () == 1) {
					AudioSource.PlayClipAtPoint (WhooshClip, Camera.main.transform.position);
				}
				int shopcoin = PlayerPrefs.GetInt ("shopCoin");
				// Each finished video adds 50, so a stored 120 becomes 170.
				shopcoin += 50;
				PlayerPrefs.SetInt ("shopCoin", shopcoin);
				rewarded = false;
			}
			if(Application.loadedLevelName=="Trophy"){
				rewardedPanel2.SetActive (true);
				if (GamePreferences.GetMusicState () == 1) {
					AudioSource.PlayClipAtPoint (WhooshClip, Camera.main.transform.position);
				}
				if (PlayerPrefs.GetInt ("CuriousAchievement") == 0) {
					AchievementController.instance.CheckCuriousAchievement();
				}
				rewarded = false;
			
			}
		}
	}
    /// <summary>
    /// Reklam isteği tekrar oluşturuluyor
    /// </summary>
	public void RequestRewardBasedVideo(){
		const string rewardedProductAd = "YOUR_SHOP_REWARDED_AD_UNIT_ID";
		print ("Shop için Reklam isteği gönderildi.");
		AdRequest request = new AdRequest.Builder ().Build ();
        rewardBasedVideo.LoadAd(request, rewardedProductAd);

    }
	//Eğer tek obje yoksa objeyi kaybetmemek için
	private void makeSingleton(){
		if (instance != null) {
			Destroy (gameObject);
		} else {
			instance = this;
			DontDestroyOnLoad (gameObject);
		
		}
	}
}
