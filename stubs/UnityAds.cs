// Stand-in for the Unity Ads SDK (UnityEngine.Advertisements); it reaches no network. Initialize makes
// every placement ready, and a shown video is always watched to the end.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		static bool initialized;
		public static bool isSupported => true;

		public static void Initialize(string gameId, bool testMode) => initialized = true;
		public static bool IsReady(string placementId = "video") => initialized;

		public static void Show(string placementId = "video", ShowOptions options = null)
		{
			if (!IsReady(placementId))
				return;
			Console.WriteLine("ad: unity " + placementId);
			options?.resultCallback?.Invoke(ShowResult.Finished);
		}
	}
}
