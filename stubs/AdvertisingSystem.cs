// Stand-in for the ad network's SDK. There is no ad network here: each ad prints what would show,
// and no rewarded video is ready unless a test's own call says one is.
using System;

public static class AdvertisingSystem
{
	/// <summary>
	/// Set only by a test's own call: a rewarded video is ready to watch.
	/// </summary>
	public static bool videoReady;

	public static void ShowCpAd ()
	{
		Console.WriteLine ("ad: interstitial");
	}

	public static void ShowTableAd ()
	{
		Console.WriteLine ("ad: table");
	}

	public static void ShowCpVideoAd ()
	{
		Console.WriteLine ("ad: video");
	}

	/// <summary>
	/// Answers whether a video was shown; a watched one calls the handler with the reward event.
	/// </summary>
	public static bool ShowRewardVideo (Action<string, string> handler)
	{
		if (!videoReady) {
			return false;
		}
		handler ("rewarded", "video watched");
		return true;
	}
}
