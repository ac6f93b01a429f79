// Stand-ins for the Heyzap and Chartboost ad SDKs: ad services, not rebuilt and with no network.
// Their calls are recorded and do nothing else.
using System.Collections.Generic;

namespace Heyzap
{
	public static class HeyzapAds
	{
		public const int FLAG_NO_OPTIONS = 0;
		public static readonly List<string> calls = new List<string>();

		public static void Start(string publisherId, int options)
		{
			calls.Add("Start");
		}
	}

	public static class HZInterstitialAd
	{
		public static void Show()
		{
			HeyzapAds.calls.Add("HZInterstitialAd.Show");
		}
	}
}

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation HomeScreen = new CBLocation();
	}

	public static class Chartboost
	{
		public static readonly List<string> calls = new List<string>();

		public static void cacheInterstitial(CBLocation location)
		{
			calls.Add("cacheInterstitial");
		}

		public static void showInterstitial(CBLocation location)
		{
			calls.Add("showInterstitial");
		}
	}
}
