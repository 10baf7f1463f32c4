using UnityEngine;
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;
using ChartboostSDK;
using StartApp;
using System;

/// <summary>
/// Starts every ad network once in Start and picks an interstitial or rewarded network at call time
/// by a priority string. Most state is static, so the show methods work from any scene, but only
/// after this component's Start has run.
/// </summary>
public class AdsNetwork : MonoBehaviour
{
	// Must use `delegate` for IncentiveAdReward
	public delegate void AdReward();
	/// <summary>
	/// Raised only when a Unity rewarded video finishes or Chartboost reports a completed rewarded
	/// video; subscribers grant the reward and should unsubscribe when they are destroyed.
	/// </summary>
	public static event AdReward IncentiveAdReward;

	private static BannerView bannerView;
	private static InterstitialAd admobInterstitial;
	private static StartappAdEventListener startappAdEventListener = new StartappAdEventListener();

	/// <summary>
	/// Set by the StartApp listener and cleared on each show, because the StartApp calls used here
	/// expose no readiness check.
	/// </summary>
	private static bool isStartappInterstitialLoaded = false;

	// This function is for all the add Initialized
	private void Start()
	{
		// The order matters: the StartApp loader and the Chartboost caching calls need their SDKs
		// started first, and the reward delegate is attached before any video can finish.
		InitializeUnityAdvertisement();
		LoadAdmobBanner();
		LoadAdmobInterstitial();
		InitializeStartappSDK();
		LoadStartappInterstitial();
		CreateChartboostAppId();
		SetupChartboostDelegate();
		CacheChartboostInterstitial();
		CacheChartboostRewardedVideo();
		ConfigureAdcolony();
		InitializeAppLovin();
	}

	// This function is for startappSplash ad intialization
	private void OnGUI()
	{
		// OnGUI can run several times per frame, so the splash call is repeated for as long as
		// this component is alive.
		ShowStartappSplash();
	}

	// This function is for Unity Ad
	private void InitializeUnityAdvertisement()
	{
		if (Advertisement.isSupported)
		{
			Advertisement.Initialize(UserPreferences.unityGameId, false);
		}
	}

	// This function is for Banner
	private void LoadAdmobBanner()
	{
		// The null check keeps a second AdsNetwork from creating a second banner, since bannerView
		// is static and shared.
		if(PlayerPrefs.GetInt("RemoveAds",0)==0 && bannerView==null)
		{
			bannerView = new BannerView (UserPreferences.admobBannerId, AdSize.SmartBanner, AdPosition.Top);
			AdRequest request = new AdRequest.Builder().Build(); 
			bannerView.LoadAd (request);
		}
	}

	// This function is for banner to show
	public static void ShowAdmobBanner()
	{
		// These banner calls assume LoadAdmobBanner created a banner; with RemoveAds set,
		// bannerView stays null and these calls throw.
		bannerView.Show ();
	}

	// This function is for banner to Hide
	public static void HideAdmobBanner()
	{
		bannerView.Hide ();
	}

	// This function is for banner to destroy
	public static void DestroyAdmobBanner()
	{
		bannerView.Destroy ();
	}

	// This function is for mediation surface  Interstitial
	private void LoadAdmobInterstitial()
	{
		// Each call makes a new interstitial and subscribes the close handler to that new object,
		// so exactly one reload follows each close.
		admobInterstitial = new InterstitialAd (UserPreferences.admobInterstitialId);
		AdRequest request = new AdRequest.Builder().Build();
		admobInterstitial.LoadAd(request);

		admobInterstitial.OnAdClosed += HandleAdmobInterstitialOnAdClosed;
	}

	private void HandleAdmobInterstitialOnAdClosed(object sender, System.EventArgs args)
	{
		// Loads the next interstitial as soon as the current one closes, so one is usually ready
		// for the next ShowNonIncentiveAd.
		LoadAdmobInterstitial ();
	}

	// This function is for StatApp
	private void InitializeStartappSDK()
	{
		StartAppWrapper.init();
	}

	// This function is for AppLovin
	private void InitializeAppLovin()
	{
		AppLovin.InitializeSdk();
		AppLovin.PreloadInterstitial();
	}

	// This function is for StartApp Banner
	private void LoadStartappBanner()
	{
		if(PlayerPrefs.GetInt("RemoveAds",0)==0)
		{
			StartAppWrapper.addBanner(StartAppWrapper.BannerType.AUTOMATIC, StartAppWrapper.BannerPosition.TOP);
		}
	}

	// This function is for remove Banner
	public static void RemoveStartappBanner()
	{
		StartAppWrapper.removeBanner();
	}

	// This function is for Start App SplashAD
	private void ShowStartappSplash()
	{
		if(PlayerPrefs.GetInt("RemoveAds",0)==0)
		{
			StartAppWrapper.showSplash();
		}
	}

	//ADS TYPE  : StartApp Interstitial
	// This function is load Interstitial
	private static void LoadStartappInterstitial() 
	{
		StartAppWrapper.loadAd(startappAdEventListener);
	}

	// Event Listener for Start App Interstitial
	public class StartappAdEventListener : StartAppWrapper.AdEventListener
	{
		public void onReceiveAd()
		{
			// Only success sets the flag; after a failure it stays false and StartApp is skipped
			// until another load succeeds.
			isStartappInterstitialLoaded = true;
		}

		public void onFailedToReceiveAd()
		{

		}
	}

	//ADS TYPE  : Chartboost
	// This function is for Create Chartboost AppId
	private void CreateChartboostAppId()
	{
		Chartboost.CreateWithAppId(UserPreferences.chartboostAppId, UserPreferences.chartboostAppSignature);
	}

	// This function is for Chartboost Delegate
	private void SetupChartboostDelegate()
	{
		Chartboost.didCompleteRewardedVideo += HandleChartboostVideoReward;
	}

	// This function is cache Chartboost interstitial
	private void CacheChartboostInterstitial()
	{
		Chartboost.cacheInterstitial(CBLocation.HomeScreen);
	}

	// This function is for Chartboost rewarded video 
	private void CacheChartboostRewardedVideo()
	{
		Chartboost.cacheRewardedVideo(CBLocation.HomeScreen);
	}

	//ADS TYPE  : Adcolony
	// This function is use for configure AdsColony
	private void ConfigureAdcolony()
	{
		AdColony.Configure ("version:1.0,store:google", UserPreferences.adcolonyAppId, UserPreferences.adcolonyZoneId);

		// Assigns rather than adds the callback, so the latest AdsNetwork instance replaces any
		// earlier handler.
		AdColony.OnVideoFinished = HandleAdcolonyVideoReward;
	}

	// This function is non Reward AD call. 
	public static void ShowNonIncentiveAd(string priority)
	{
		// this will not work when you turn REMOVE ADS on
		if (PlayerPrefs.GetInt("RemoveAds", 0) == 0) {
			if (priority.Equals ("unity")) {
				if (Advertisement.IsReady ()) {
					Advertisement.Show ();
				} else if (AppLovin.HasPreloadedInterstitial ()) {
					AppLovin.ShowInterstitial ();
				} else if (Chartboost.hasInterstitial (CBLocation.HomeScreen)) {
					Chartboost.showInterstitial (CBLocation.HomeScreen);
				} else if (isStartappInterstitialLoaded) {
					// After showing StartApp, the flag is cleared and the next ad is requested, so
					// the same loaded ad is not shown twice.
					StartAppWrapper.showAd ();
					isStartappInterstitialLoaded = false;
					LoadStartappInterstitial ();
				} else if (admobInterstitial.IsLoaded ()) {
					admobInterstitial.Show ();
				}
			} else if (priority.Equals ("admob")) {
				if (admobInterstitial.IsLoaded ()) {
					admobInterstitial.Show ();
				} else if (Advertisement.IsReady ()) {
					Advertisement.Show ();
				} else if (isStartappInterstitialLoaded) {
					StartAppWrapper.showAd ();
					isStartappInterstitialLoaded = false;
					LoadStartappInterstitial ();
				} else if (Chartboost.hasInterstitial (CBLocation.HomeScreen)) {
					Chartboost.showInterstitial (CBLocation.HomeScreen);
				} else if (AppLovin.HasPreloadedInterstitial ()) {
					AppLovin.ShowInterstitial ();
				}
			} else if (priority.Equals ("startapp")) {
				if (isStartappInterstitialLoaded) {
					StartAppWrapper.showAd ();
					isStartappInterstitialLoaded = false;
					LoadStartappInterstitial ();
				} else if (Advertisement.IsReady ()) {
					Advertisement.Show ();
				} else if (Chartboost.hasInterstitial (CBLocation.HomeScreen)) {
					Chartboost.showInterstitial (CBLocation.HomeScreen);
				} else if (AdColony.IsVideoAvailable (UserPreferences.adcolonyZoneId)) {
					AdColony.ShowVideoAd (UserPreferences.adcolonyZoneId);
				} else if (admobInterstitial.IsLoaded ()) {
					admobInterstitial.Show ();
				} else if (AppLovin.HasPreloadedInterstitial ()) {
					AppLovin.ShowInterstitial ();
				}
			} else if (priority.Equals ("chartboost")) {
				if (Chartboost.hasInterstitial (CBLocation.HomeScreen)) {
					Chartboost.showInterstitial (CBLocation.HomeScreen);
				} else if (Advertisement.IsReady ()) {
					Advertisement.Show ();
				} else if (isStartappInterstitialLoaded) {
					StartAppWrapper.showAd ();
					isStartappInterstitialLoaded = false;
					LoadStartappInterstitial ();
				} else if (AdColony.IsVideoAvailable (UserPreferences.adcolonyZoneId)) {
					AdColony.ShowVideoAd (UserPreferences.adcolonyZoneId);
				} else if (admobInterstitial.IsLoaded ()) {
					admobInterstitial.Show ();
				} else if (AppLovin.HasPreloadedInterstitial ()) {
					AppLovin.ShowInterstitial ();
				}
			} else if (priority.Equals ("applovin")) {
				if (AppLovin.HasPreloadedInterstitial ()) {
					AppLovin.ShowInterstitial ();
				} else if (Advertisement.IsReady ()) {
					Advertisement.Show ();
				} else if (admobInterstitial.IsLoaded ()) {
					admobInterstitial.Show ();
				} else if (isStartappInterstitialLoaded) {
					StartAppWrapper.showAd ();
					isStartappInterstitialLoaded = false;
					LoadStartappInterstitial ();
				} else if (Chartboost.hasInterstitial (CBLocation.HomeScreen)) {
					Chartboost.showInterstitial (CBLocation.HomeScreen);
				}
			}
		}
	}

	// This method will show the rewarded video
	// This function is for Reward AD Call
	public static void ShowIncentiveAd(string priority)
	{
		if (priority.Equals ("unity")){
			if (Advertisement.IsReady ("rewardedVideo")) {
				//INSTANCIATE THE INSTANCE
				ShowOptions options = new ShowOptions();
				options.resultCallback = HandleUnityAdvertisementReward;
				Advertisement.Show ("rewardedVideo", options);
			} else if (Chartboost.hasRewardedVideo (CBLocation.HomeScreen)) {
				Chartboost.showRewardedVideo (CBLocation.HomeScreen);
			}
		} else if (priority.Equals ("chartboost")) {
			if (Chartboost.hasRewardedVideo (CBLocation.HomeScreen)) {
				Chartboost.showRewardedVideo (CBLocation.HomeScreen);
			} else if (Advertisement.IsReady ("rewardedVideo")) {
				//INSTANCIATE THE INSTANCE
				ShowOptions options = new ShowOptions();
				options.resultCallback = HandleUnityAdvertisementReward;
				Advertisement.Show ("rewardedVideo", options);
			} 
		}
	}

	// These methods will fire the rewards through the delegate method called IncentiveAdReward
	//ADS TYPE  : Unity ADS Rewared ADS
	private static void HandleUnityAdvertisementReward(ShowResult showResult)
	{
		// Skipped or failed views give no reward.
		if (showResult != ShowResult.Finished) {
			return;
		}
		//THE USER FINISHED WATCH THE AD. CALL THE REWARD
		if (IncentiveAdReward != null)
		{
			IncentiveAdReward();
		}
	}

	//ADS TYPE  : Chartboost
	private static void HandleChartboostVideoReward(CBLocation location, int reward)
	{
		if (IncentiveAdReward != null) {
			IncentiveAdReward();
		}
	}

	//ADS TYPE  : Adcolony
	private void HandleAdcolonyVideoReward(bool ad_was_shown) {
	}
}
