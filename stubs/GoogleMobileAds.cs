// Stand-in for the AdMob SDK (GoogleMobileAds.Api): an ad service, not rebuilt and with no
// network. Every load fails with a message that no ad network is reachable, nothing is ever
// loaded, and Show, Hide and Destroy only record their call.
using System;
using System.Collections.Generic;

namespace GoogleMobileAds.Api
{
	public enum AdPosition
	{
		Top, BottomRight
	}

	public enum Gender
	{
		Unknown, Male, Female
	}

	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize(0, 0);
		public readonly int width, height;

		public AdSize(int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}

	public class AdRequest
	{
		public const string TestDeviceSimulator = "SIMULATOR";

		public class Builder
		{
			public Builder AddTestDevice(string deviceId) { return this; }
			public Builder AddKeyword(string keyword) { return this; }
			public Builder SetGender(Gender gender) { return this; }
			public Builder SetBirthday(DateTime birthday) { return this; }
			public Builder TagForChildDirectedTreatment(bool tag) { return this; }
			public Builder AddExtra(string key, string value) { return this; }
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message;
	}

	public class Reward : EventArgs
	{
		public string Type;
		public double Amount;
	}

	/// <summary>The stand-in's own base of every ad kind.</summary>
	public class AdBase
	{
		/// <summary>How often each "Kind.Call" was made.</summary>
		public static readonly Dictionary<string, int> calls = new Dictionary<string, int>();
		public event EventHandler<EventArgs> OnAdLoaded, OnAdOpening, OnAdClosed, OnAdLeavingApplication;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

		public void LoadAd(AdRequest request)
		{
			if (OnAdFailedToLoad != null)
				OnAdFailedToLoad(this, new AdFailedToLoadEventArgs { Message = "No ad network is reachable" });
		}

		public bool IsLoaded() { return false; }
		public void Show() { Record("Show"); }
		public void Hide() { Record("Hide"); }
		public void Destroy() { Record("Destroy"); }

		void Record(string call)
		{
			string key = GetType().Name + "." + call;
			int count;
			calls.TryGetValue(key, out count);
			calls[key] = count + 1;
		}
	}

	public class BannerView : AdBase
	{
		public BannerView(string adUnitId, AdSize size, AdPosition position) { }
	}

	public class NativeExpressAdView : AdBase
	{
		public NativeExpressAdView(string adUnitId, AdSize size, AdPosition position) { }
	}

	public class InterstitialAd : AdBase
	{
		public InterstitialAd(string adUnitId) { }
	}

	public class RewardBasedVideoAd : AdBase
	{
		public static readonly RewardBasedVideoAd Instance = new RewardBasedVideoAd();
		public event EventHandler<EventArgs> OnAdStarted;
		public event EventHandler<Reward> OnAdRewarded;

		public void LoadAd(AdRequest request, string adUnitId)
		{
			LoadAd(request);
		}
	}
}
