/*
 * Runs the achievement screen. Awake takes the shared rewarded-video instance, draws every badge
 * from PlayerPrefs flags, subscribes the reward handler and requests a video. The ad callback only
 * raises a flag. Update then reveals one random hidden hint, closes the info panel, requests the
 * next video, may fire the curious achievement and redraws the badges. Update also shows the
 * reveal button only while a video is loaded, and resetAchievementProgress zeroes the stored
 * progress keys and redraws.
 */
using UnityEngine;
using UnityEngine.SceneManagement; 
using UnityEngine.UI;
using System;
using GoogleMobileAds.Api;
public class TrophyController : MonoBehaviour{//Book Of Achievement
	/// <summary>
	/// Hint objects that a watched video reveals one at a time. The array serialized in the
	/// Inspector replaces the 43 set here. Every slot must hold an object, because Update reads
	/// activeInHierarchy on whichever index it draws and, in Array.Exists, on all of them.
	/// </summary>
	public GameObject[] infos = new GameObject[43];
	[SerializeField]
	GameObject achi1,achi2,achi3,achi4,achi5,achi6,achi7,achi8,achi9,achi10,achi11,
	achi12,achi13,achi14,achi15,achi16,achi17,achi18,achi19,achi20,
	achi21,achi22,achi23,achi24,achi25,achi26,achi27,achi28,achi29,achi30,
	achi31,achi32,achi33,achi34,achi35,achi36,achi37,achi38,achi39,achi40;
	public GameObject achinew1,achinew2,achinew3,achinew4,beardedBatman;
	public GameObject PowerUpAchi1,PowerUpAchi2,PowerUpAchi3,PowerUpAchi4;
	public GameObject RevealButton;
	[SerializeField]
	Text achievementNum;
	[SerializeField]
	AudioClip buttonClip;
	[SerializeField]
	AudioClip whooshClip;
	/// <summary>
	/// Raised by the ad callback and cleared by Update after one hint is revealed, so each
	/// completed video yields one reveal.
	/// </summary>
	bool rewarded;
	[SerializeField]
	GameObject infopanel;

	/// <summary>
	/// Per-component flag that is false in every newly loaded controller, so each scene load
	/// subscribes once and OnDestroy removes that subscription.
	/// </summary>
	bool rewardBasedEventHandlersSet;
	/// <summary>
	/// Shared object from RewardBasedVideoAd.Instance, used here for loading, showing and the
	/// reward event.
	/// </summary>
	RewardBasedVideoAd rewardBasedVideo;

	public event EventHandler<Reward> OnAdRewarded;

	void Awake(){
		
		//Reklam kurulumu yapılıyor.
		rewardBasedVideo= RewardBasedVideoAd.Instance;
		// Badges are drawn from stored flags before any ad work, so they appear whether or not a
		// video ever loads.
		WriteAchievements ();
		if (!rewardBasedEventHandlersSet) {
			rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
			// Uygulama başlar başlamaz otomatik olarak reklam istiyor.
			rewardBasedEventHandlersSet=true;
		}
		// The request goes out at once so RevealButton can appear as soon as Update sees the video
		// loaded.
		RequestRewardBasedVideo ();
	}

	/// <summary>
	/// Does nothing when no video is loaded. A shown video reports completion later through
	/// HandleRewardBasedVideoRewarded, not through a return value.
	/// </summary>
	public void ShowRewardBasedVideo(){
        
		//Load edilmiş mi diye kontrol edilip video gösteriliyor. (İzlenen Video için benzer fonksiyon burada!!!)
		if (rewardBasedVideo.IsLoaded ())
		{print ("Reklam gösteriliyor.");
			rewardBasedVideo.Show ();
		}
    }
	/// <summary>
	/// Only records the reward; the hint reveal and UI changes happen in the next Update.
	/// </summary>
	void HandleRewardBasedVideoRewarded(object sender, Reward args){
        
		//Reklamı sonuna kadar izleyince çalışan bölüm
		print("Reward Aldı.");
	    
		rewarded =true;
	}

	void Update(){
		// Android Escape goes to backButton, and the return skips the reward handling and button
		// refresh for this frame.
		if (Application.platform == RuntimePlatform.Android&&Input.GetKeyDown(KeyCode.Escape)) {
			backButton();
			return;
		}
		// The int overload of RandomRange excludes the upper bound, so with 43 hints the index
		// runs from 0 to 42. For example, with hints 0 to 41 active and 42 inactive, the loop
		// redraws until it lands on 42; with all 43 active, it accepts the first draw.
		if (rewarded) {
			// Keeps drawing until it hits an inactive hint, or stops at once when every hint is
			// already active.
			int random = UnityEngine.Random.RandomRange (0, infos.Length);
			while (infos[random].activeInHierarchy && Array.Exists (infos, info => !info.activeInHierarchy)) {
				random = UnityEngine.Random.RandomRange (0, infos.Length);
			}
			// When every hint was already active, this re-activates the drawn one, so the reward
			// shows nothing new.
			infos [random].SetActive (true);
			rewarded=false;
			infopanel.SetActive (false);
			// A new video is requested for the next reveal; until it loads, the check below keeps
			// RevealButton hidden.
			RequestRewardBasedVideo ();
			// CheckCuriousAchievement is called only while the stored flag is 0; once it reads 1,
			// later rewards skip the call.
			if(PlayerPrefs.GetInt ("CuriousAchievement")==0){
				AchievementController.instance.CheckCuriousAchievement ();
			}
			// The redraw comes after that call, so if it stored CuriousAchievement as 1, achinew3
			// appears in this same frame.
			WriteAchievements ();
		}
		// The reveal button is shown only while a video is loaded.
		if (rewardBasedVideo.IsLoaded ()) {
			RevealButton.SetActive (true);
		} else {
			RevealButton.SetActive (false);
		}
	}

	// The shared ad instance outlives this scene, so the handler is taken off with it.
	void OnDestroy(){
		rewardBasedVideo.OnAdRewarded -= HandleRewardBasedVideoRewarded;
	}

	/// <summary>
	/// Opens the info panel, with the whoosh sound only when the music state reads 1. The panel is
	/// closed again by AreUSureBack or by a reward in Update.
	/// </summary>
	public void OpenPanel(){
		infopanel.SetActive (true);
		if (GamePreferences.GetMusicState () == 1) {
			AudioSource.PlayClipAtPoint (whooshClip, Camera.main.transform.position);
		}
	}
    /// <summary>
    /// Reklam isteği tekrar oluşturuluyor
    /// </summary>
	public void RequestRewardBasedVideo(){
		const string rewardedTrophyAdTest = "YOUR_TROPHY_REWARDED_AD_UNIT_ID";
        
		print ("Achievement için Reklam isteği gönderildi.");
		AdRequest request = new AdRequest.Builder ().Build ();
        rewardBasedVideo.LoadAd(request, rewardedTrophyAdTest);

    }

	/// <summary>
	/// Writes the counter as the stored achievementNum over a fixed 48, which reads "0/48" when the
	/// key is missing. Each badge is then shown when its key equals exactly 1 and hidden for any
	/// other value, including a missing key. Hiding explicitly lets a redraw after
	/// resetAchievementProgress remove badges already on screen.
	/// </summary>
	void WriteAchievements(){
		achievementNum.text = PlayerPrefs.GetInt("achievementNum")+"/48";
		//Yeni elde edilen başarımları ? işareti ile gösterme
		if (PlayerPrefs.GetInt ("knightAchievement") == 1) {
			achinew1.SetActive (true);
		} else {
			achinew1.SetActive (false);}
		if(PlayerPrefs.GetInt ("AngelAchievement") == 1){
			achinew2.SetActive (true);
		}else{
			achinew2.SetActive (false);}

		#region gotErasedAchievements
		//1 jackin upuzeride giden eraserlara dokunulmasıyla kazanılan başarımların oyun içinde gösterilmesi
		if (PlayerPrefs.GetInt ("gotErased5") == 1) {
			achi7.SetActive (true);
		} else {
			achi7.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("gotErased10") == 1) {
			achi8.SetActive (true);
		} else {
			achi8.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("gotErased25") == 1) {
			achi9.SetActive (true);
		} else {
			achi9.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("gotErased50") == 1) {
			achi10.SetActive (true);
		} else {
			achi10.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("gotErased100") == 1) {
			achi11.SetActive (true);
		} else {
			achi11.SetActive (false);
		}
		#endregion

		#region diveAchievements
		//2 Oyun boyunca aşagı dalınarak(sadece java ile) kazanılan achievementların oyun içinde gösterilmesi
		if (PlayerPrefs.GetInt ("dived5") == 1) {
			achi12.SetActive (true);
		} else {
			achi12.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("dived10") == 1) {
			achi13.SetActive (true);
		} else {
			achi13.SetActive ( false);
		}
		if (PlayerPrefs.GetInt ("dived25") == 1) {
			achi14.SetActive (true);
		} else {
			achi14.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("dived50") == 1) {
			achi15.SetActive (true);
		} else {
			achi15.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("dived100") == 1) {
			achi16.SetActive (true);
		} else {
			achi16.SetActive (false);
		}
		#endregion

		#region riseAchievements
		//3 Oyun boyunca yukarı çıkılarak(sadece oyun içinde) kazanılan achievementların oyun içinde gösterilmesi
		if (PlayerPrefs.GetInt ("rised5") == 1) {
			achi17.SetActive (true);
		} else {
			achi17.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("rised10") == 1) {
			achi18.SetActive (true);
		} else {
			achi18.SetActive ( false);
		}
		if (PlayerPrefs.GetInt ("rised25") == 1) {
			achi19.SetActive (true);
		} else {
			achi19.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("rised50") == 1) {
			achi20.SetActive (true);
		} else {
			achi20.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("rised100") == 1) {
			achi21.SetActive (true);
		} else {
			achi21.SetActive (false);
		}
		#endregion

		//4 Jackin Kazanıldıktan sonra tekrar açılan battiya tekrar binilmesi 
		if (PlayerPrefs.GetInt ("landedAchievement") == 1) {
			achi4.SetActive (true);
		} else {
			achi4.SetActive (false);
		}
		
		//5 Arkasında orta parmak tutan JACK
		if (PlayerPrefs.GetInt ("ton") == 1) {
			// This badge reads the key ton, not tonAchievement; the reset clears both.
			achi2.SetActive (true);
		} else {
			achi2.SetActive (false);
		}

		//6 RTFM açılan stickyı bulan Jack
		if(PlayerPrefs.GetInt ("RTFMAchievement") == 1){
			achi1.SetActive(true);
		}else{
			achi1.SetActive(false);
		}
		//7 Pause-resume oluşturulan Jack
		if ( PlayerPrefs.GetInt ("pauseresumeAchievement") == 1) {
			achi6.SetActive (true);
		} else {
			achi6.SetActive (false);
		}
		//8 Concentrated Jack
		if (PlayerPrefs.GetInt ("Cat") == 1) {
			achi3.SetActive (true);
		} else {
			achi3.SetActive (false);
		}
		
		//9 ThinkDifferent başarımının açılması
		if (PlayerPrefs.GetInt ("thinkDifferent") == 1) {
			achi5.SetActive (true);
		} else {
			achi5.SetActive (false);
		}
		
		//10 Enkarne Jack
		if (PlayerPrefs.GetInt ("reincarnitionAchievement") == 1) {
			achi22.SetActive (true);
		} else {
			achi22.SetActive (false);
		}
		//11 PencilLess Jack
		if (PlayerPrefs.GetInt ("nopencilAchievement") == 1) {
			achi23.SetActive (true);
		} else {
			achi23.SetActive (false);
		}
		//12 Dokunmatik Parlaklık
		if (PlayerPrefs.GetInt ("highScoreTouchAchievement") == 1) {
			achi25.SetActive (true);
		} else {
			achi25.SetActive (false);
		}
		//13 Alıcık Bacun Jack
		if (PlayerPrefs.GetInt ("PlayedEverything") == 1) {
			achi26.SetActive (true);
		} else {
			achi26.SetActive (false);
		}
		//14 Resetted Jack
		if (PlayerPrefs.GetInt ("resetted") == 1) {
			// resetAchievementProgress stores resetted as 1, so this badge is visible right after
			// any reset.
			achi27.SetActive (true);
		} else {
			achi27.SetActive (false);
		}
		//15 Acı Çubuklu Jack
		if (PlayerPrefs.GetInt ("quitAchievement") == 1) {
			achi28.SetActive (true);
		} else {
			achi28.SetActive (false);
		}
		//16 Jetonculuk
		if (PlayerPrefs.GetInt ("newHighScoreAchievement") == 1) {
			achi29.SetActive (true);
		} else {
			achi29.SetActive (false);
		}
		//17 Uyanık Jack
		if (PlayerPrefs.GetInt ("finishedGame25") == 1) {
			achi30.SetActive (true);
		} else {
			achi30.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("finishedGame50") == 1) {
			achi31.SetActive (true);
		} else {
			achi31.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("finishedGame100") == 1) {
			achi32.SetActive (true);
		} else {
			achi32.SetActive (false);
		}
		//18 Stupid Jack
		if (PlayerPrefs.GetInt ("Dumb") == 1) {
			achi33.SetActive (true);
		} else {
			achi33.SetActive (false);
		}
		//19 Pencilatürk
		if (PlayerPrefs.GetInt ("100pencilAchievement") == 1) {
			achi34.SetActive (true);
		} else {
			achi34.SetActive (false);
		}
		//20 Jack Of Fortune
		if (PlayerPrefs.GetInt ("100000Achievement") == 1) {
			achi35.SetActive (true);
		} else {
			achi35.SetActive (false);
		}
		//21 Pisagor
		if(PlayerPrefs.GetInt ("21pencilAchievement") == 1){
			achi36.SetActive (true);
		}else {
			achi36.SetActive (false);
		}
		//22 İleri Jack
		if(PlayerPrefs.GetInt ("LumberJack") == 1){
			achi39.SetActive (true);
		}else {
			achi39.SetActive (false);
		}
		//23 poplalloon
		if(PlayerPrefs.GetInt("Popalloon") == 1){
			achi40.SetActive (true);
		}else{
			achi40.SetActive (false);
		}
		if(PlayerPrefs.GetInt("NiguAchievement")==1){
			achi24.SetActive (true);
		}else{
			achi24.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("DevilAchievement") == 1) {
			achi37.SetActive (true);
		} else {
			achi37.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("GoldenJackAchievement") == 1) {
			achi38.SetActive (true);
		} else {
			achi38.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("WizardAchievement") == 1) {
			achinew4.SetActive (true);
		} else {
			achinew4.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("CuriousAchievement") == 1) {
			achinew3.SetActive (true);
		} else {
			achinew3.SetActive (false);
		}
		if (PlayerPrefs.GetInt("PencilcaseAchievement") == 1) {
			PowerUpAchi1.SetActive (true);
		} else {
			PowerUpAchi1.SetActive (false);
		}
		if (PlayerPrefs.GetInt("ParatrooperAchievement") == 1) {
			PowerUpAchi2.SetActive (true);
		} else {
			PowerUpAchi2.SetActive (false);
		}
		if (PlayerPrefs.GetInt("LadderJackAchievement") == 1) {
			PowerUpAchi3.SetActive (true);
		} else {
			PowerUpAchi3.SetActive (false);
		}
		if (PlayerPrefs.GetInt("SlowMotionAchievement") == 1) {
			PowerUpAchi4.SetActive (true);
		} else {
			PowerUpAchi4.SetActive (false);
		}
		if(PlayerPrefs.GetInt("BeardedBatmanAchievement")==1){
			beardedBatman.SetActive (true);
		}else{
			beardedBatman.SetActive (false);
		}


	}
	//Ana menüye dönme
	public void backButton(){
		if (GamePreferences.GetMusicState () == 1) {
			AudioSource.PlayClipAtPoint (buttonClip, Camera.main.transform.position);
		}
		SceneFader.instance.LoadLevel ("MainMenu");
	}
	//Emin misiniz sorusu
	public void areUSure(){
		if (GamePreferences.GetMusicState () == 1) {
			AudioSource.PlayClipAtPoint (buttonClip, Camera.main.transform.position);
		}

	}
	/// <summary>
	/// Plays the click and closes the info panel opened by OpenPanel.
	/// </summary>
	public void AreUSureBack(){
		if (GamePreferences.GetMusicState () == 1) {
			AudioSource.PlayClipAtPoint (buttonClip, Camera.main.transform.position);
		}
		infopanel.SetActive (false);
	}

	/// <summary>
	/// Clears stored achievement progress and redraws this screen. The count ends at 1, not 0,
	/// because the reset badge stays earned. On the first reset, resettedAchievement is 0, so
	/// CheckResetted runs and the flag becomes 1; on later resets the flag is already 1. For
	/// example, at 20/48 a reset leaves 1/48. If the flag holds another value, such as 2, neither
	/// branch runs and the count stays 0.
	/// </summary>
	public void resetAchievementProgress(){
		//Ana Menüde herşeyi sıfırlama
		PlayerPrefs.SetInt ("achievementNum", 0);
		PlayerPrefs.SetInt ("resetted", 1);
		if (PlayerPrefs.GetInt ("resettedAchievement") == 0) {
			AchievementController.instance.CheckResetted ();
			PlayerPrefs.SetInt ("resettedAchievement", 1);
			// Written after CheckResetted, so this 1 replaces any count that call stores.
			PlayerPrefs.SetInt ("achievementNum", 1);
		} else if (PlayerPrefs.GetInt ("resettedAchievement") == 1) {
			PlayerPrefs.SetInt ("achievementNum", 1);
		}
		if (GamePreferences.GetMusicState () == 1) {
			AudioSource.PlayClipAtPoint (buttonClip, Camera.main.transform.position);
		}
		//Bütün eraserlara dokunma
		PlayerPrefs.SetInt ("gotErased", 0);
		//çoklu bakış
		PlayerPrefs.SetInt ("dived", 0);
		PlayerPrefs.SetInt ("rised", 0);
		// Both the running counters above and the threshold flags below are zeroed, so each
		// threshold is earned again from a count of zero.
		PlayerPrefs.SetInt ("gotErased5", 0);
		PlayerPrefs.SetInt ("gotErased10", 0);
		PlayerPrefs.SetInt ("gotErased25", 0);
		PlayerPrefs.SetInt ("gotErased50", 0);
		PlayerPrefs.SetInt ("gotErased100", 0);
		PlayerPrefs.SetInt ("dived5", 0);
		PlayerPrefs.SetInt ("dived10", 0);
		PlayerPrefs.SetInt ("dived25", 0);
		PlayerPrefs.SetInt ("dived50", 0);
		PlayerPrefs.SetInt ("dived100", 0);
		PlayerPrefs.SetInt ("rised5", 0);
		PlayerPrefs.SetInt ("rised10", 0);
		PlayerPrefs.SetInt ("rised25", 0);
		PlayerPrefs.SetInt ("rised50", 0);
		PlayerPrefs.SetInt ("rised100", 0);
		//battiya binme
		PlayerPrefs.SetInt ("landed", 0);
		PlayerPrefs.SetInt ("landedAchievement", 0);
		//orta parmak
		PlayerPrefs.SetInt ("ton", 0);
		PlayerPrefs.SetInt ("tonAchievement", 0);
		//sinir dokunması
		PlayerPrefs.SetInt ("RTFM", 0);
		PlayerPrefs.SetInt ("RTFMAchievement", 0);
		PlayerPrefs.SetInt ("Dumb", 0);
		//pause basma
		PlayerPrefs.SetInt ("pauseresume", 0);
		PlayerPrefs.SetInt ("pauseresumeAchievement", 0);
		//concentrated
		PlayerPrefs.SetInt ("Cat", 0);
		//imitation is the highest compliment
		PlayerPrefs.SetInt("thinkDifferent",0);
		//reincarnation
		PlayerPrefs.SetInt("reincarnation",0);
		PlayerPrefs.SetInt("reincarnitionAchievement",0);
		//girip shopa çıkma
		PlayerPrefs.SetInt("enteredShop",0);
		PlayerPrefs.SetInt("enteredShopAchievement",0);
		//noPencil
		PlayerPrefs.SetInt("nopencil",0);
		PlayerPrefs.SetInt("nopencilAchievement",0);
		//dokunmatik parlaklık
		PlayerPrefs.SetInt("highScoreTouch",0);
		PlayerPrefs.SetInt("highScoreTouchAchievement",0);
		//PlayedEverything
		PlayerPrefs.SetInt("playedEasy",0);
		PlayerPrefs.SetInt("playedMedium",0);
		PlayerPrefs.SetInt("playedHard",0);
		PlayerPrefs.SetInt("PlayedEverything",0);
		//başarısız çubuklu
		PlayerPrefs.SetInt("quitAchievement",0);
		//jetonculuk
		PlayerPrefs.SetInt("newHighScore",0);
		PlayerPrefs.SetInt("newHighScoreAchievement",0);
		//uyanıklar
		PlayerPrefs.SetInt("finishedGame",0);
		PlayerPrefs.SetInt("finishedGame25",0);
		PlayerPrefs.SetInt("finishedGame50",0);
		PlayerPrefs.SetInt("finishedGame100",0);
		//pencil
		PlayerPrefs.SetInt("100pencil",0);
		PlayerPrefs.SetInt("100pencilAchievement",0);
		//jack of fortune
		PlayerPrefs.SetInt("100000",0);
		PlayerPrefs.SetInt("100000Achievement",0);
		//pisagor
		PlayerPrefs.SetInt("21pencil",0);
		PlayerPrefs.SetInt("21pencilAchievement",0);
		PlayerPrefs.SetInt ("RedJackAchievement", 0);
		PlayerPrefs.SetInt ("CompleteBlueAchievement", 0);
		// With CuriousAchievement back at 0, the next rewarded reveal calls
		// CheckCuriousAchievement again.
		PlayerPrefs.SetInt ("CuriousAchievement", 0);
		PlayerPrefs.SetInt ("WizardAchievement", 0);
		PlayerPrefs.SetInt ("NiguAchievement", 0);
		PlayerPrefs.SetInt ("DevilAchievement", 0);
		PlayerPrefs.SetInt ("knightAchievement", 0);
		PlayerPrefs.SetInt ("AngelAchievement", 0);
		PlayerPrefs.SetInt ("GoldenJackAchievement", 0);
		PlayerPrefs.SetInt ("LumberJack", 0);
		PlayerPrefs.SetInt ("Popalloon", 0);
		PlayerPrefs.SetInt ("PencilcaseAchievement", 0);
		PlayerPrefs.SetInt ("ParatrooperAchievement", 0);
		PlayerPrefs.SetInt ("LadderJackAchievement", 0);
		PlayerPrefs.SetInt ("SlowMotionAchievement", 0);
		PlayerPrefs.SetInt ("BeardedBatmanAchievement", 0);
		Debug.Log("PROGRESS RESETTED");
		// Redraws at once: the counter shows 1/48 (or 0/48), cleared badges hide and the resetted
		// badge shows.
		WriteAchievements ();

	}
}
