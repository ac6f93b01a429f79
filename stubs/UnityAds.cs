// Stand-in for the Unity Ads SDK (UnityEngine.Advertisements): an ad service, not rebuilt and
// with no network. No ad is ever ready unless a test's own call to MakeReady says so; Show then
// hands the result set there to the caller's callback.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult
	{
		Failed, Skipped, Finished
	}

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		public static bool isInitialized;
		/// <summary>How many plain Show() calls were made.</summary>
		public static int shown;
		static bool ready;
		static ShowResult result;

		public static void Initialize(string gameId, bool testMode)
		{
			isInitialized = true;
		}

		public static bool IsReady()
		{
			return ready;
		}

		/// <summary>For tests only: makes an ad ready that ends with the given result.</summary>
		public static void MakeReady(ShowResult endsWith)
		{
			ready = true;
			result = endsWith;
		}

		public static void Show(string placementId, ShowOptions options)
		{
			if (options != null && options.resultCallback != null)
				options.resultCallback(ready ? result : ShowResult.Failed);
		}

		public static void Show()
		{
			shown++;
		}

		internal static void Reset()
		{
			isInitialized = false;
			shown = 0;
			ready = false;
		}
	}
}
