/*
 * Runs the game's advertising from one persistent object. Awake sets up the Removeads flag and
 * claims the singleton. Start initializes AdMob and Unity Ads and preloads two standard banners,
 * two medium rectangles, an interstitial and a rewarded video, each kept hidden or loaded until a
 * show method is called. ShowInterstitial, ShowUnityAd and the banner show methods check the
 * PlayerPrefs key Removeads first; the rewarded paths do not. The interstitial and rewarded video
 * reload from their failure and close handlers, and a finished or failed rewarded Unity ad calls
 * into the UserInterface object.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;

public class AdsManager : MonoBehaviour {

	/// <summary>
	/// App id passed to MobileAds.Initialize in Start; when Test_Ads is on it is overwritten with a
	/// hard-coded id.
	/// </summary>
	public string Admob_app_Id = "";

	/// <summary>
	/// Two standard banners at top left and top right and two medium rectangles at top right and
	/// bottom right; each is loaded hidden and appears only through its show method.
	/// </summary>
	private BannerView bannerView;
	private BannerView bannerView1;
	private BannerView bannerViewMedium;
	private BannerView bannerViewMedium1;
	private InterstitialAd interstitial;
	private RewardBasedVideoAd rewardBasedVideo;

	/// <summary>
	/// Ad unit ids set in the Inspector; the AdMob ones are overwritten with hard-coded ids at load
	/// time whenever Test_Ads is true, so the assigned values apply only with it off.
	/// </summary>
	[SerializeField]
	private string AdmobBanner ="";
	[SerializeField]
	private string MediumBanner = "";
	[SerializeField]
	private string AdmobInterital="";
	[SerializeField]
	private string AdmobRewardedVideo="";

	[SerializeField]
	private string UnityID="";
	[SerializeField]
	private string HeyzapID="";

	/// <summary>
	/// Switches every AdMob load to hard-coded ids and is also passed to Unity Ads as its test-mode
	/// flag.
	/// </summary>
	public bool Test_Ads = true;

	private static AdsManager _instance;
	/// <summary>
	/// Lazy lookup: if no instance has registered through Awake yet, the first AdsManager found in
	/// the scene is taken and kept across scene loads.
	/// </summary>
	public static AdsManager Instance
	{
		get
		{
			if(_instance == null)
			{
				_instance = GameObject.FindObjectOfType<AdsManager>();
				DontDestroyOnLoad(_instance.gameObject);
			}

			return _instance;
		}

	}

	void Awake () {
		// Any stored value other than 1, including a missing key (read as 0), is written back as
		// 0, so the later == 0 checks show ads unless ads were removed.
		if (PlayerPrefs.GetInt ("Removeads") != 1) {
			PlayerPrefs.SetInt ("Removeads", 0);
			PlayerPrefs.Save ();
		}
		PlayerPrefs.SetInt ("admobclosed", 0);
		PlayerPrefs.Save ();

		// Singleton rule: the first AdsManager keeps itself across scene loads, and any later
		// duplicate destroys its own GameObject.
		if (_instance == null) {
			_instance = this;
			DontDestroyOnLoad (this);
		} else {
			if (this != _instance) {
				Destroy (this.gameObject);
			}
		}
	}



	// Use this for initialization
	public void Start () {

		// One try block covers the whole setup, so an exception in any step skips the initializers
		// after it and is only logged.
		try
		{
			if (Test_Ads)
			{
				Admob_app_Id = "ca-app-pub-3940256099942544~3347511713";
			}

			// The SDK is initialized before any of the AdMob ad objects below is built.
			MobileAds.Initialize(Admob_app_Id);
			InitializeBanner();
			InitializeBanner2();
			InitializeBannerMedium();
			InitializeBannerMedium2();
			InitializeAdmobInterstitial();
			RequestRewardBasedVideo();
			InitializeUnityadd();
			}
		catch(Exception evt)
		{
			Debug.LogException(evt, this);
		}


	}//Start


	//Advertisment_Rewarded
	public void RequestRewardBasedVideo()
	{
		try
		{
			// Handlers are attached only the first time, while rewardBasedVideo is still null;
			// later calls reuse the shared RewardBasedVideoAd.Instance and only request a new ad,
			// so no handler is added twice.
			if (rewardBasedVideo == null)
			{
				rewardBasedVideo = RewardBasedVideoAd.Instance;
				
				// Called when an ad request has successfully loaded.
				rewardBasedVideo.OnAdLoaded += HandleRewardBasedVideoLoaded;
				// Called when an ad request failed to load.
				rewardBasedVideo.OnAdFailedToLoad += HandleRewardBasedVideoFailedToLoad;
				// Called when an ad is shown.
				rewardBasedVideo.OnAdOpening += HandleRewardBasedVideoOpened;
				// Called when the ad starts to play.
				rewardBasedVideo.OnAdStarted += HandleRewardBasedVideoStarted;
				// Called when the user should be rewarded for watching a video.
				rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
				// Called when the ad is closed.
				rewardBasedVideo.OnAdClosed += HandleRewardBasedVideoClosed;
				// Called when the ad click caused the user to leave the application.
				rewardBasedVideo.OnAdLeavingApplication += HandleRewardBasedVideoLeftApplication;
			}


			if (Test_Ads)
			{
				AdmobRewardedVideo = "ca-app-pub-3940256099942544/5224354917";
			}

			// The failure and close handlers both call this method, so a new rewarded video is
			// requested after each failure or close.
			AdRequest request = new AdRequest.Builder().Build();
			rewardBasedVideo.LoadAd(request,AdmobRewardedVideo);
		}
		catch(Exception evt)
		{
			Debug.LogException(evt, this);
		}
	}
	public void UserOptToWatchAd()
	{
		try
		{
			print("Sam ShowRewardedVideo");

			// If no video is ready, the call only starts a new load and nothing is shown; the user
			// has to ask again.
			if(rewardBasedVideo.IsLoaded())
			{
				rewardBasedVideo.Show();
			}
			else
			{
				RequestRewardBasedVideo();
			}
		}
		catch(Exception evt)
		{
			Debug.LogException(evt, this);
		}
	}
	public void HandleRewardBasedVideoLoaded(object sender, EventArgs args)
	{
		print("HandleRewardBasedVideoLoaded event received");
	}
	public void  HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		print("HandleRewardBasedVideoFailedToLoad event received with message: "
		                                 + args.Message);
		
		// Requests again straight away, with no delay and no attempt limit.
		RequestRewardBasedVideo();


	}
	public void  HandleRewardBasedVideoOpened(object sender, EventArgs args)
	{
		print("HandleRewardBasedVideoOpened event received");
	}
	
	public void  HandleRewardBasedVideoStarted(object sender, EventArgs args)
	{
		print("HandleRewardBasedVideoStarted event received");
	}
	
	public void  HandleRewardBasedVideoClosed(object sender, EventArgs args)
	{
		print("HandleRewardBasedVideoClosed event received");
		// Reloads after the video closes so the next UserOptToWatchAd can find one loaded.
		RequestRewardBasedVideo();
	}
	
	public void  HandleRewardBasedVideoRewarded(object sender, Reward args)
	{
		// Only the reward type and amount are logged; no game state changes here.
		string type = args.Type;
		double amount = args.Amount;
		print("HandleRewardBasedVideoRewarded event received for "
		                        + amount.ToString() + " " + type);
	}
	
	public void  HandleRewardBasedVideoLeftApplication(object sender, EventArgs args)
	{
		print("HandleRewardBasedVideoLeftApplication event received");

	}




	#region Addmob


	//Admob banner
	public void InitializeBanner()
	{
		try
		{
			{
				// Destroying the previous view first means a repeat call replaces the banner
				// instead of adding a second one.
				if (bannerView != null) {
					bannerView.Destroy ();
				}

				if (Test_Ads)
				{
					AdmobBanner = "ca-app-pub-3940256099942544/6300978111";
				}

				// Create a 320x50 banner at the top of the screen.
				bannerView = new BannerView(AdmobBanner, AdSize.Banner, AdPosition.TopLeft);

				// Create an empty ad request.
				AdRequest request = new AdRequest.Builder().Build();

				// Load the banner with the request.
				bannerView.LoadAd(request);

				// Hidden right after loading; showBanner makes it visible.
				bannerView.Hide();
			}
		}
		catch(Exception evt)
		{
			Debug.LogException(evt, this);
		}


	}//Initialize

	public void InitializeBanner2()
	{

		try
		{
			if (bannerView1 != null)
			{
				bannerView1.Destroy();
			}

			// This writes the same AdmobBanner id that InitializeBanner uses, so both standard
			// banners share one ad unit.
			if (Test_Ads)
			{
				AdmobBanner = "ca-app-pub-3940256099942544/6300978111";
			}

			// Create a 320x50 banner at the top of the screen.
			bannerView1 = new BannerView(AdmobBanner, AdSize.Banner, AdPosition.TopRight);

			// Create an empty ad request.
			AdRequest request = new AdRequest.Builder().Build();

			// Load the banner with the request.
			bannerView1.LoadAd(request);
			
			bannerView1.Hide();
		}
		catch(Exception evt)
		{
			Debug.LogException(evt, this);
		}


	}//Initialize


	public void InitializeBannerMedium()
	{
		try
		{
			if (bannerViewMedium != null)
			{
				bannerViewMedium.Destroy();
			}

			if(Test_Ads)
			{
				MediumBanner = "ca-app-pub-3940256099942544/6300978111";
			}

			// Create a medium rectangle banner at the top right of the screen.
			bannerViewMedium = new BannerView(MediumBanner, AdSize.MediumRectangle, AdPosition.TopRight);

			// Create an empty ad request.
			AdRequest requestM = new AdRequest.Builder().Build();

			// Load the banner with the request.
			bannerViewMedium.LoadAd(requestM);

			bannerViewMedium.Hide();
		}
		catch(Exception evt)
		{
			Debug.LogException(evt, this);
		}


	}//Initialize


	public void InitializeBannerMedium2()
	{
		try
		{
			if (bannerViewMedium1 != null)
			{
				bannerViewMedium1.Destroy();
			}
			if(Test_Ads)
			{
				MediumBanner = "ca-app-pub-3940256099942544/6300978111";
			}
			// Create a medium rectangle banner at the bottom right of the screen.
			bannerViewMedium1 = new BannerView(MediumBanner, AdSize.MediumRectangle, AdPosition.BottomRight);
			
			// Create an empty ad request.
			AdRequest requestM = new AdRequest.Builder().Build();
			
			// Load the banner with the request.
			bannerViewMedium1.LoadAd(requestM);

			bannerViewMedium1.Hide();
		}
		catch(Exception evt)
		{
			Debug.LogException(evt, this);
		}


	}//Initialize



	/*****		SHOW BANNER	******/
	public void showBanner()
	{

		// Banners show only while Removeads is 0; a failure such as a null view (initialization
		// threw earlier) is caught and logged.
		if (PlayerPrefs.GetInt("Removeads") == 0)
		{
			try
			{
				bannerView.Show();
			}
			catch(Exception evt)
			{
				Debug.LogException(evt, this);
			}

		}
	}
	public void showBanner2()
	{
		
		if (PlayerPrefs.GetInt("Removeads") == 0)
		{
			try
			{
				bannerView1.Show();
			}
			catch(Exception evt)
			{
				Debug.LogException(evt, this);
			}
		}
	}
	/// <summary>
	/// Hiding is not gated on Removeads, so it runs whatever the flag says.
	/// </summary>
	public void hideBanner()
	{
		try
		{
			bannerView.Hide();
		}
		catch(Exception evt)
		{
			Debug.LogException(evt, this);
		}
	}
	public void hideBanner2()
	{
		try
		{
			bannerView1.Hide();
		}
		catch(Exception evt)
		{
			Debug.LogException(evt, this);
		}
	}


	public void showBanner_Medium()
	{
		
		if (PlayerPrefs.GetInt("Removeads") == 0)
		{

			try
			{
				bannerViewMedium.Show();
			}
			catch(Exception evt)
			{
				Debug.LogException(evt, this);
			}
		}
	}

	public void showBanner_Medium2()
	{
		
		if (PlayerPrefs.GetInt("Removeads") == 0)
		{
			
			try
			{
				bannerViewMedium1.Show();
			}
			catch(Exception evt)
			{
				Debug.LogException(evt, this);
			}
		}
	}


	public void hideBanner_Medium()
	{
		try
		{
			bannerViewMedium.Hide();
		}
		catch(Exception evt)
		{
			Debug.LogException(evt, this);
		}
	}

	public void hideBanner_Medium2()
	{
		try
		{
			bannerViewMedium1.Hide();
		}
		catch(Exception evt)
		{
			Debug.LogException(evt, this);
		}
	}

	/********	ADMOB INTERSTITIAL 	*************/

	public void InitializeAdmobInterstitial()
	{
		try
		{
			// The old interstitial is destroyed and a new one is built with fresh handlers; the
			// failure and close handlers call this method to get the next ad.
			if (interstitial != null)
			{
				interstitial.Destroy();
			}

			if (Test_Ads)
			{
				AdmobInterital = "ca-app-pub-3940256099942544/1033173712";
			}

			interstitial = new InterstitialAd(AdmobInterital);
			// Called when an ad request has successfully loaded.
			interstitial.OnAdLoaded += HandleOnAdLoaded;
			// Called when an ad request failed to load.
			interstitial.OnAdFailedToLoad += HandleOnAdFailedToLoad;
			// Called when an ad is shown.
			interstitial.OnAdOpening += HandleOnAdOpened;
			// Called when the ad is closed.
			interstitial.OnAdClosed += HandleOnAdClosed;
			
			// Create an empty ad request.
			AdRequest request = new AdRequest.Builder().Build();
			// Load the interstitial with the request.
			interstitial.LoadAd(request);
		}
		catch(Exception evt)
		{
			Debug.LogException(evt, this);
		}

	}//InitializeInterstitial

	public void HandleOnAdLoaded(object sender, EventArgs args)
	{
		print("HandleAdLoaded event received");
	}
	
	public void  HandleOnAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		print("HandleFailedToReceiveAd event received with message: "
		                                 + args.Message);
		// Rebuilding here retries the load immediately.
		InitializeAdmobInterstitial();
	}
	
	public void  HandleOnAdOpened(object sender, EventArgs args)
	{
		print("HandleAdOpened event received");
	}
	
	public void  HandleOnAdClosed(object sender, EventArgs args)
	{
		print("HandleAdClosed event received");
		// Builds a fresh interstitial after one is dismissed, so ShowInterstitial can have one
		// ready next time.
		InitializeAdmobInterstitial();

	}

	public void  HandleOnAdLeavingApplication(object sender, EventArgs args)
	{
		print("HandleAdLeavingApplication event received");
	}

	/***********ADMOB SHOW INTERSTITIAL ***********/
	public void showUnityAdmob()
	{
		// Prefers a ready Unity ad and falls back to the AdMob interstitial; the Unity path here
		// does not check Removeads.
		if (Advertisement.IsReady())
		{
			Advertisement.Show();
		}
		else
		{
			ShowInterstitial();
		}
	}

	public void ShowInterstitial()
	{
		try
		{
			if(PlayerPrefs.GetInt("Removeads") == 0)
			{
				// Nothing is shown if the interstitial has not finished loading, and no reload is
				// started here.
				if(interstitial.IsLoaded()) {
					interstitial.Show();
				}
			}
		}
		catch(Exception evt)
		{
			Debug.LogException(evt, this);
		}
	}

	//Hide Admob interstitial
	public void HideAdmobInterstitial()
	{
		try
		{
			// The interstitial is built again only when InitializeAdmobInterstitial next runs.
			interstitial.Destroy();
		}
		catch(Exception evt)
		{
			Debug.LogException(evt, this);
		}
	}
	#endregion
	
	#region Unity_Ads

	/********** UNITY ADS   *********/
	public void InitializeUnityadd()
	{
		// Test_Ads doubles as the Unity Ads test-mode flag.
		Advertisement.Initialize (UnityID,Test_Ads);
	}

	public void ShowUnityAd()
	{
		if (PlayerPrefs.GetInt ("Removeads") == 0)
		{
			try
			{
				// An empty zone id becomes null, which makes IsReady and Show use the default
				// placement.
				string zoneId = "";// default zone
				if (String.Equals (zoneId, ""))
				{
					zoneId = null;
				}
				print ("unity ads");
				if (Advertisement.IsReady (zoneId))
				{
					Advertisement.Show (zoneId);

				}
				
			}
			catch(Exception evt)
			{
				Debug.LogException(evt, this);
			}


		}
	}//ShowUnityAd


	//Advertisment_Rewarded
	public void ShowUnityAd_Rewarded()
	{
		try
		{
			string zoneId = "rewardedVideo";
			if (String.Equals (zoneId, ""))
			{
				zoneId = null;
			}
			
			// show options allows callback
			ShowOptions options = new ShowOptions();
			//callback Method Defined
			options.resultCallback = AdCallbackhandler;
			
			if (Advertisement.IsReady(zoneId))
			{
				Advertisement.Show(zoneId, options);
			}
			else
			{
				// When no rewarded ad is ready, the user gets the same error path as a failed ad.
				skipLevel_failed();
			}
		}
		catch(Exception evt)
		{
			Debug.LogException(evt, this);
		}
		
	}
	
	
	void AdCallbackhandler(ShowResult result)
	{
		// Finished advances through skipLevel_Sucessful and Failed reports through
		// skipLevel_failed; Skipped only logs, so skipping gives neither the reward nor the error
		// screen.
		switch (result)
		{
		case ShowResult.Finished:
			Debug.Log ("Ad Finished. Rewarding player...");
			skipLevel_Sucessful();
			break;
		case ShowResult.Skipped:
			Debug.Log ("Ad skipped. Son, I am dissapointed in you");
			break;
		case ShowResult.Failed:
			Debug.Log ("I swear this has never happened to me before");
			skipLevel_failed();
			break;
		}
		
	}
	
	void skipLevel_Sucessful()
	{
		// Finds the scene object named User Interface on each call; it must exist and carry a
		// UserInterface component, or this throws.
		GameObject.Find ("User Interface").GetComponent<UserInterface> ().nextbtnclick ();
	}
	
	void skipLevel_failed()
	{
		GameObject.Find ("User Interface").GetComponent<UserInterface> ().errorbtnclick ();
	}

	#endregion

}
