// Stand-in for the Chartboost SDK (ChartboostSDK); it reaches no network. Caching works only once the
// SDK is created, a cached location stays cached, and a rewarded video is always completed.
using System;
using System.Collections.Generic;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation HomeScreen = new CBLocation();
	}

	public static class Chartboost
	{
		static bool created;
		static readonly HashSet<CBLocation> interstitials = new HashSet<CBLocation>(), rewardedVideos = new HashSet<CBLocation>();
		public static event Action<CBLocation, int> didCompleteRewardedVideo;

		public static void CreateWithAppId(string appId, string appSignature) => created = true;

		public static void cacheInterstitial(CBLocation location)
		{
			if (created)
				interstitials.Add(location);
		}

		public static void cacheRewardedVideo(CBLocation location)
		{
			if (created)
				rewardedVideos.Add(location);
		}

		public static bool hasInterstitial(CBLocation location) => interstitials.Contains(location);
		public static bool hasRewardedVideo(CBLocation location) => rewardedVideos.Contains(location);

		public static void showInterstitial(CBLocation location)
		{
			if (hasInterstitial(location))
				Console.WriteLine("ad: chartboost interstitial");
		}

		public static void showRewardedVideo(CBLocation location)
		{
			if (!hasRewardedVideo(location))
				return;
			Console.WriteLine("ad: chartboost rewardedVideo");
			didCompleteRewardedVideo?.Invoke(location, 1);
		}
	}
}
