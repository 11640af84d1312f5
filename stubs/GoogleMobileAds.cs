// Stand-in for the Google Mobile Ads plug-in (an ad service that can't be had here): an ad loads
// at once when asked for, and a shown rewarded video plays to its end and pays its reward.
using System;

namespace GoogleMobileAds.Api
{
	public class Reward : EventArgs { }

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() => new AdRequest();
		}
	}

	public class RewardBasedVideoAd
	{
		static RewardBasedVideoAd instance;
		bool loaded;
		public static RewardBasedVideoAd Instance => instance ??= new RewardBasedVideoAd();
		public event EventHandler<Reward> OnAdRewarded;

		public void LoadAd(AdRequest request, string adUnitId) { loaded = true; }
		public bool IsLoaded() => loaded;

		public void Show()
		{
			if (!loaded) return;
			loaded = false;
			OnAdRewarded?.Invoke(this, new Reward());
		}

		internal static void ResetForHost() { instance = null; }
	}

	public class InterstitialAd
	{
		bool loaded;
		public InterstitialAd(string adUnitId) { }
		public void LoadAd(AdRequest request) { loaded = true; }
		public bool IsLoaded() => loaded;
		public void Show() { loaded = false; }
		public void Destroy() { loaded = false; }
	}
}
