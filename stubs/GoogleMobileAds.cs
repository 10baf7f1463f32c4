// Stand-in for the Google Mobile Ads SDK (GoogleMobileAds.Api); it reaches no network. An interstitial
// is loaded by LoadAd, and Show spends it and closes it as the viewer would.
using System;

namespace GoogleMobileAds.Api
{
	public enum AdSize { SmartBanner }
	public enum AdPosition { Top }

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() => new AdRequest();
		}
	}

	public class BannerView
	{
		public BannerView(string adUnitId, AdSize adSize, AdPosition position) { }
		public void LoadAd(AdRequest request) => Console.WriteLine("ad: admob banner loaded");
		public void Show() => Console.WriteLine("ad: admob banner shown");
		public void Hide() => Console.WriteLine("ad: admob banner hidden");
		public void Destroy() => Console.WriteLine("ad: admob banner destroyed");
	}

	public class InterstitialAd
	{
		bool loaded;
		public event EventHandler<EventArgs> OnAdClosed;

		public InterstitialAd(string adUnitId) { }
		public void LoadAd(AdRequest request) => loaded = true;
		public bool IsLoaded() => loaded;

		public void Show()
		{
			if (!loaded)
				return;
			loaded = false;
			Console.WriteLine("ad: admob interstitial");
			OnAdClosed?.Invoke(this, EventArgs.Empty);
		}
	}
}
