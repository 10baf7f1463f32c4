// Stand-in for the AppLovin SDK; it reaches no network. An interstitial is preloaded once the SDK is
// initialized and PreloadInterstitial has run.
using System;

public static class AppLovin
{
	static bool initialized, preloaded;

	public static void InitializeSdk() => initialized = true;
	public static void PreloadInterstitial() => preloaded = initialized;
	public static bool HasPreloadedInterstitial() => preloaded;

	public static void ShowInterstitial()
	{
		if (preloaded)
			Console.WriteLine("ad: applovin interstitial");
	}
}
