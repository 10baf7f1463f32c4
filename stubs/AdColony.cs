// Stand-in for the AdColony SDK; it reaches no network. A video is available once Configure has run,
// and a shown one is always watched.
using System;

public static class AdColony
{
	static bool configured;
	public static Action<bool> OnVideoFinished;

	public static void Configure(string appVersion, string appId, params string[] zoneIds) => configured = true;
	public static bool IsVideoAvailable(string zoneId) => configured;

	public static void ShowVideoAd(string zoneId)
	{
		if (!configured)
			return;
		Console.WriteLine("ad: adcolony video");
		OnVideoFinished?.Invoke(true);
	}
}
