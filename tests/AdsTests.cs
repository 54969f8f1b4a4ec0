/*
 * Drives the AdsManager through its show and hide methods and button clicks, and judges each ad
 * only by the lines it prints to Output. Banners, interstitials, Unity Ads videos and rewarded
 * videos are covered, along with the Removeads player pref that gates them.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class AdsTests : GameTest
{
	[Fact]
	public void TheFourBannersLoadHiddenAndShowAndHideOnCall()
	{
		Load("Menu");
		AdsManager ads = AdsManager.Instance;
		Assert.DoesNotContain("banner TopRight", Output);
		Assert.DoesNotContain("BottomRight", Output);
		ads.showBanner2();
		ads.showBanner_Medium2();
		Assert.Contains("[AdMob] banner TopRight shown", Output);
		Assert.Contains("[AdMob] medium rectangle BottomRight shown", Output);
		ads.hideBanner();
		ads.hideBanner2();
		ads.hideBanner_Medium();
		ads.hideBanner_Medium2();
		foreach (string banner in new[] { "banner TopLeft", "banner TopRight", "medium rectangle TopRight", "medium rectangle BottomRight" })
			Assert.Contains("[AdMob] " + banner + " hidden", Output);
	}

	[Theory]
	[InlineData("showBanner", "[AdMob] banner TopLeft shown")]
	[InlineData("showBanner2", "[AdMob] banner TopRight shown")]
	[InlineData("showBanner_Medium", "[AdMob] medium rectangle TopRight shown")]
	[InlineData("showBanner_Medium2", "[AdMob] medium rectangle BottomRight shown")]
	[InlineData("ShowInterstitial", "[AdMob] interstitial shown")]
	[InlineData("ShowUnityAd", "[Unity Ads] video watched to the end")]
	public void EachAdShowsOnlyWhileRemoveadsIs0(string show, string line)
	{
		// With Removeads at 1 the call must print nothing. Setting it to 0 on the same instance,
		// without a reload, must let the next call print, so the key has to be read at each call
		// rather than once at load.
		PlayerPrefs.SetInt("Removeads", 1);
		Load("Menu");
		typeof(AdsManager).GetMethod(show).Invoke(AdsManager.Instance, null);
		Assert.DoesNotContain(line, Output);
		PlayerPrefs.SetInt("Removeads", 0);
		typeof(AdsManager).GetMethod(show).Invoke(AdsManager.Instance, null);
		Assert.Contains(line, Output);
	}

	[Fact]
	public void AnInterstitialShowsOnceLoadedAndANewOneLoadsAfterItCloses()
	{
		Load("Menu");
		AdsManager.Instance.ShowInterstitial();
		AdsManager.Instance.ShowInterstitial();
		// Two calls back to back must give two shown lines, so a fresh interstitial has to be
		// ready right after the first one closes.
		Assert.Equal(2, Regex.Matches(Output, "interstitial shown").Count);
	}

	[Fact]
	public void showUnityAdmobPrefersUnityAdsAndFallsBackToTheInterstitial()
	{
		AdsManager ads = new GameObject("AdsManager").AddComponent<AdsManager>();
		ads.InitializeAdmobInterstitial();
		ads.showUnityAdmob();
		Assert.Contains("[AdMob] interstitial shown", Output);
		Assert.DoesNotContain("Unity Ads", Output);
		// After one frame the Unity Ads video is expected to be ready: the second call plays it,
		// and the interstitial count stays at one.
		Host.Frame(Step);
		ads.showUnityAdmob();
		Assert.Contains("[Unity Ads] video watched to the end", Output);
		Assert.Single(Regex.Matches(Output, "interstitial shown"));
	}

	[Theory]
	[InlineData(ShowResult.Finished, "Level2", false)]
	[InlineData(ShowResult.Failed, "Level1", true)]
	[InlineData(ShowResult.Skipped, "Level1", false)]
	public void ARewardedVideoWatchedToTheEndGoesToTheNextLevel_AFailedOnePlaysTheErrorSound(ShowResult result, string scene, bool error)
	{
		Play(1);
		// Finished moves on to Level2. Failed and Skipped both stay on Level1, and only Failed
		// plays the error sound.
		Host.VideoResult = result;
		Click("ShowUnityAd_Rewarded");
		Assert.Equal(scene, Application.loadedLevelName);
		Assert.Equal(error, Output.Contains("[sound] errorsound"));
	}

	[Fact]
	public void UserOptToWatchAdShowsTheLoadedVideoLogsItsRewardAndLoadsTheNext()
	{
		Load("Menu");
		Click("UserOptToWatchAd");
		Click("UserOptToWatchAd");
		Assert.Equal(2, Regex.Matches(Output, @"\[AdMob\] rewarded video shown").Count);
		Assert.Contains("HandleRewardBasedVideoRewarded event received for 1 reward", Output);
	}
}
