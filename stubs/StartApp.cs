// Stand-in for the StartApp SDK (StartApp); it reaches no network. loadAd answers its listener, with an
// ad once init has run; the splash shows once a run.
using System;

namespace StartApp
{
	public static class StartAppWrapper
	{
		public interface AdEventListener
		{
			void onReceiveAd();
			void onFailedToReceiveAd();
		}

		public enum BannerType { AUTOMATIC }
		public enum BannerPosition { TOP }

		static bool initialized, splashShown;

		public static void init() => initialized = true;

		public static void loadAd(AdEventListener listener)
		{
			if (initialized)
				listener.onReceiveAd();
			else
				listener.onFailedToReceiveAd();
		}

		public static void showAd() => Console.WriteLine("ad: startapp interstitial");

		public static void showSplash()
		{
			if (splashShown)
				return;
			splashShown = true;
			Console.WriteLine("ad: startapp splash");
		}

		public static void addBanner(BannerType type, BannerPosition position) => Console.WriteLine("ad: startapp banner shown");
		public static void removeBanner() => Console.WriteLine("ad: startapp banner removed");
	}
}
