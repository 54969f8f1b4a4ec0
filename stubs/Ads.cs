// Stand-in for the Google Mobile Ads and Unity Ads SDKs: no ad network is reached. Ads load at
// once, and each thing that would be shown to a person is printed as a line.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public static class MobileAds
	{
		public static void Initialize(string appId) { }
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize("banner");
		public static readonly AdSize MediumRectangle = new AdSize("medium rectangle");
		readonly string label;

		AdSize(string label) { this.label = label; }
		public override string ToString() { return label; }
	}

	public enum AdPosition { TopLeft, TopRight, BottomRight }

	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message { get; set; }
	}

	public class Reward : EventArgs
	{
		public string Type { get; set; }
		public double Amount { get; set; }
	}

	public class BannerView
	{
		readonly string label;
		bool loaded, shown;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position) { label = adSize + " " + position; }

		public void LoadAd(AdRequest request) { loaded = true; }

		public void Show()
		{
			if (!loaded || shown) return;
			shown = true;
			Host.Print("AdMob", label + " shown");
		}

		public void Hide()
		{
			if (!shown) return;
			shown = false;
			Host.Print("AdMob", label + " hidden");
		}

		public void Destroy()
		{
			Hide();
			loaded = false;
		}
	}

	public class InterstitialAd
	{
		bool loaded;

		public event EventHandler<EventArgs> OnAdLoaded, OnAdOpening, OnAdClosed;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

		public InterstitialAd(string adUnitId) { }

		public void LoadAd(AdRequest request)
		{
			loaded = true;
			OnAdLoaded?.Invoke(this, EventArgs.Empty);
		}

		public bool IsLoaded() { return loaded; }

		// Shown once; the person closes it.
		public void Show()
		{
			if (!loaded) return;
			loaded = false;
			Host.Print("AdMob", "interstitial shown");
			OnAdOpening?.Invoke(this, EventArgs.Empty);
			Host.Print("AdMob", "interstitial closed");
			OnAdClosed?.Invoke(this, EventArgs.Empty);
		}

		public void Destroy() { loaded = false; }
	}

	public class RewardBasedVideoAd
	{
		static RewardBasedVideoAd instance;
		bool loaded;

		public static RewardBasedVideoAd Instance { get { return instance ?? (instance = new RewardBasedVideoAd()); } }

		public event EventHandler<EventArgs> OnAdLoaded, OnAdOpening, OnAdStarted, OnAdClosed, OnAdLeavingApplication;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		public event EventHandler<Reward> OnAdRewarded;

		public void LoadAd(AdRequest request, string adUnitId)
		{
			loaded = true;
			OnAdLoaded?.Invoke(this, EventArgs.Empty);
		}

		public bool IsLoaded() { return loaded; }

		// The person watches it to the end and is rewarded, then closes it.
		public void Show()
		{
			if (!loaded) return;
			loaded = false;
			Host.Print("AdMob", "rewarded video shown");
			OnAdOpening?.Invoke(this, EventArgs.Empty);
			OnAdStarted?.Invoke(this, EventArgs.Empty);
			OnAdRewarded?.Invoke(this, new Reward { Type = "reward", Amount = 1 });
			OnAdClosed?.Invoke(this, EventArgs.Empty);
		}

		internal static void Reset() { instance = null; }
	}
}

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback { get; set; }
	}

	public static class Advertisement
	{
		static bool initialized;

		public static void Initialize(string gameId, bool testMode) { initialized = true; }

		public static bool IsReady() { return initialized; }
		public static bool IsReady(string placementId) { return initialized; }

		public static void Show() { Show(null, null); }
		public static void Show(string placementId) { Show(placementId, null); }

		// Host.VideoResult says how the person ends the video.
		public static void Show(string placementId, ShowOptions showOptions)
		{
			ShowResult result = initialized ? Host.VideoResult : ShowResult.Failed;
			string outcome = result == ShowResult.Finished ? "watched to the end" : result == ShowResult.Skipped ? "skipped" : "failed";
			Host.Print("Unity Ads", (placementId ?? "video") + " " + outcome);
			showOptions?.resultCallback?.Invoke(result);
		}

		internal static void Reset() { initialized = false; }
	}
}
