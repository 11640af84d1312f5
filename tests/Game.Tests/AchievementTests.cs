using System.Linq;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Scenes;

public class AchievementTests : GameTest
{
	[Fact]
	public void Job15_TrophyBook_ShowsEarnedRevealsOneHintForAVideoAndResets()
	{
		Launch();
		PlayerPrefs.SetInt("knightAchievement", 1);
		PlayerPrefs.SetInt("gotErased5", 1);
		PlayerPrefs.SetInt("Cat", 1);
		PlayerPrefs.SetInt("achievementNum", 7);
		Load("Trophy");
		Assert.True(On("achinew1") && On("achi7") && !On("achi8") && !On("achinew3") && On("achi3") && !On("achinew4"));
		Assert.Equal("7/48", TextOf("AchievementNum"));
		var trophy = Get<TrophyController>("Trophy");
		trophy.OpenPanel();
		Assert.True(On("infopanel") && On("RevealButton"));

		trophy.ShowRewardBasedVideo();
		Host.Frame();
		Assert.Single(Enumerable.Range(0, 43), i => On("Info" + i));
		Assert.False(On("infopanel"));
		Assert.True(On("achinew3"));
		Assert.Equal("Curious as a cat", Banner);
		Assert.Equal("8/48", TextOf("AchievementNum"));
		Assert.True(Host.Get<GameObject>(admobController.instance, "rewardedPanel2").activeSelf);
		foreach (int i in Enumerable.Range(0, 43)) Made["Info" + i].SetActive(true);
		trophy.ShowRewardBasedVideo();
		Assert.True(Task.Run(Host.Frame).Wait(5000), "a reward with every hint shown froze the frame");

		trophy.resetAchievementProgress();
		Assert.Equal("1/48", TextOf("AchievementNum"));
		Assert.True(On("achi27") && !On("achi7"));
	}

	[Fact]
	public void Job16_Achievements_UpsideDownAwardsOnceAndTheBannerLastsTheClipInRealTime()
	{
		Launch();
		var anim = Host.Get<Animator>(AchievementController.instance, "anim");
		Time.timeScale = 0;
		Input.deviceOrientation = DeviceOrientation.PortraitUpsideDown;
		Host.Frame();
		Assert.Equal("THINK OUTSIDE THE BOX ", Banner);
		Assert.True(anim.GetBool("achievement"));
		Host.Run(0.9f);
		Assert.True(anim.GetBool("achievement"));
		Host.Run(0.2f);
		Assert.False(anim.GetBool("achievement"));
		Assert.Equal("", Banner);
		Assert.Equal((1, 1), (Pref("achievementNum"), Pref("thinkDifferent")));
	}

	[Fact]
	public void Achievements_ThresholdsMatchExactlyAndAwardOnce()
	{
		Launch();
		var ac = AchievementController.instance;
		PlayerPrefs.SetInt("gotErased", 5);
		ac.CheckAchievement();
		ac.CheckAchievement();
		Assert.Equal(1, Pref("achievementNum"));
		PlayerPrefs.SetInt("gotErased", 6);
		ac.CheckAchievement();
		Assert.Equal(1, Pref("achievementNum"));
		// The three counters are separate chains: one call can award a step of each.
		PlayerPrefs.SetInt("gotErased", 10);
		PlayerPrefs.SetInt("dived", 5);
		PlayerPrefs.SetInt("rised", 5);
		ac.CheckAchievement();
		Assert.Equal(4, Pref("achievementNum"));
		Assert.Equal(3, Pref("gotErased10") + Pref("dived5") + Pref("rised5"));

		PlayerPrefs.SetInt("finishedGame", 26);
		ac.CheckFinishedGame();
		PlayerPrefs.SetInt("reincarnation", 51);
		ac.CheckReincarnation();
		PlayerPrefs.SetInt("landed", 499);
		ac.CheckLanded();
		Assert.Equal(4, Pref("achievementNum"));
		PlayerPrefs.SetInt("finishedGame", 25);
		ac.CheckFinishedGame();
		Assert.Equal("ACQUAINTANCE ", Banner);

		ac.CheckPopalloon();
		ac.CheckPopalloon();
		PlayerPrefs.SetInt("GoldenJackOwned", 1);
		ac.CheckGoldenJack();
		ac.CheckGoldenJack();
		Assert.Equal(7, Pref("achievementNum"));
		Assert.Equal(7, AchievementController.achievementNum);
	}

	[Fact]
	public void Job17_MusicAndThemes_TheEquippedSetPicksTrackAndThemeInOrder()
	{
		Launch();
		var music = Host.Get<AudioSource>(MusicController.instance, "audioSource");
		GameObject Theme(string name) => Host.Get<GameObject>(ThemeController.instance, name);
		Assert.Equal("normal", music.clip.name);

		foreach (string key in new[] { "Horn", "Tail", "Trident", "ThugGear", "Necklace", "Radio" }) PlayerPrefs.SetInt(key, 1);
		MusicController.instance.Start();
		Assert.Equal("devil", music.clip.name);
		Assert.True(Theme("DevilTheme").activeSelf && !Theme("ThugTheme").activeSelf);

		PlayerPrefs.SetInt("Horn", 0);
		MusicController.instance.Start();
		Assert.Equal("thug", music.clip.name);
		Assert.True(Theme("ThugTheme").activeSelf && !Theme("DevilTheme").activeSelf);

		foreach (string key in new[] { "ThugGear", "sakal", "Armor", "Sword" }) PlayerPrefs.SetInt(key, key == "ThugGear" ? 0 : 1);
		MusicController.instance.Start();
		Assert.True(MusicController.instance.caved && Theme("CaveManTheme").activeSelf);
		Assert.True(ThemeController.instance.GetComponent<AudioSource>().isPlaying);

		MusicController.instance.PlayMusic(false);
		Assert.False(music.isPlaying);
		PlayerPrefs.SetInt("sakal", 0);
		MusicController.instance.Start();
		Assert.False(Theme("CaveManTheme").activeSelf || ThemeController.instance.GetComponent<AudioSource>().isPlaying);
		Assert.Equal("normal", music.clip.name);
		Assert.True(music.isPlaying);
	}

	[Fact]
	public void Job19_SmallPieces()
	{
		Host.Register("Pieces", () =>
		{
			CameraObject();
			Add<WaitAndClose>(Obj("Toast"));
			Add<carkRotate>(Obj("Wheel"));
			var balloon = Obj("Balloon");
			Add<Rigidbody>(balloon);
			Add<baloonforcer>(balloon);
			Add<slowMotionPanelActivator>(Obj("SlowPanel"));
			Add<slowMotionScript>(Obj("SlowIcon"), "slowMotionImage", Image("Gauge"), "button", Button("SlowButton"), "LockedSlow", Obj("LockedSlow"));
		});
		PlayerPrefs.SetInt("slowMotion", 2);
		Load("Pieces");
		Host.Run(0.4f);
		Assert.True(On("Toast"));
		Host.Run(0.12f);
		Assert.False(On("Toast"));
		Assert.Equal(-0.5f * 27, Made["Wheel"].transform.eulerAngles.z, 3);
		Assert.True(Get<Rigidbody>("Balloon").velocity.y > 0 && Made["Balloon"].transform.position.y > 0);
		Assert.True(On("SlowPanel") && !On("LockedSlow"));
		Assert.Equal(0.002f * 27, Get<Image>("Gauge").fillAmount, 3);
		var slow = Get<slowMotionScript>("SlowIcon");
		slow.startMyCoroutine();
		Host.Run(9.9f);
		Assert.False(Get<Button>("SlowButton").interactable);
		Host.Run(0.2f);
		Assert.True(Get<Button>("SlowButton").interactable);

		PlayerPrefs.SetInt("slowMotion", 0);
		Load("Pieces");
		Host.Frame();
		Assert.False(On("SlowPanel") || On("SlowIcon"));
		Assert.True(On("LockedSlow"));
	}
}
