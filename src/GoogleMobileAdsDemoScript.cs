/*
 * Wraps the Google Mobile Ads plugin for AdMob: one persistent instance builds and loads banner,
 * interstitial, native express and reward-based video ads, and its handlers only print each ad
 * event. Request methods must run before the matching Show, Hide or Destroy calls, since the ad
 * objects are created there; the reward video object is taken in Start. Every request shares the
 * targeting and test-device setup from CreateAdRequest.
 */
using UnityEngine;

using GoogleMobileAds.Api;
using System;

public class GoogleMobileAdsDemoScript : MonoBehaviour {
    private static string outputMessage = string.Empty;

    /// <summary>
    /// Set by the first Awake to run; later copies are destroyed, so instance returns that first
    /// component, or null before any Awake.
    /// </summary>
    public static GoogleMobileAdsDemoScript mInstance = null; 
    public static GoogleMobileAdsDemoScript instance
    {
        get
        {
            return mInstance;
        }
    }

    public static string OutputMessage
    {
        set { outputMessage = value; }
    }

    public void Awake()
    {
        if (mInstance == null)
        {
            mInstance = this;
            // Keeps the ad object alive across scene loads so its loaded ads and attached handlers
            // survive.
            DontDestroyOnLoad(gameObject);
        }
        else 
        {
            // Removes the whole GameObject of a second copy, such as one found in a scene that
            // loads later.
            Destroy(gameObject);
        }
    }
    private BannerView bannerView;
    private InterstitialAd interstitial;
    /// <summary>
    /// Public, so it may also be set in the Inspector; RequestNativeExpressAdView destroys whatever
    /// it holds before replacing it.
    /// </summary>
    public NativeExpressAdView nativeExpressAdView;
    private RewardBasedVideoAd rewardBasedVideo;

    public void Start()
    {
        // RewardBasedVideoAd.Instance is a shared object, so these handlers attach to the one
        // video ad used app-wide; RequestRewardBasedVideo and ShowRewardBasedVideo need this Start
        // to have run.
        rewardBasedVideo = RewardBasedVideoAd.Instance;
		
        rewardBasedVideo.OnAdLoaded += HandleRewardBasedVideoLoaded;
        rewardBasedVideo.OnAdFailedToLoad += HandleRewardBasedVideoFailedToLoad;
        rewardBasedVideo.OnAdOpening += HandleRewardBasedVideoOpened;
        rewardBasedVideo.OnAdStarted += HandleRewardBasedVideoStarted;
        rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
        rewardBasedVideo.OnAdClosed += HandleRewardBasedVideoClosed;
        rewardBasedVideo.OnAdLeavingApplication += HandleRewardBasedVideoLeftApplication;
    }
    // Smooth the frame time.
    private float deltaTime = 0.0f;
    public void Update()
    {
        // Exponential moving average: each frame moves it a tenth of the way to the new frame
        // time, e.g. 0.02 followed by a 0.03 frame gives 0.021.
        deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
    }
    // Returns an ad request with custom ad targeting.
    private AdRequest CreateAdRequest()
    {
        // A new builder each call, so requests share no state; the listed test devices receive
        // test ads, and the keyword, gender, birthday, child-directed flag and extra are sent as
        // targeting.
        return new AdRequest.Builder()
            .AddTestDevice(AdRequest.TestDeviceSimulator)
            .AddTestDevice("0123456789ABCDEF0123456789ABCDEF")
            .AddKeyword("game")
            .SetGender(Gender.Male)
            .SetBirthday(new DateTime(1985, 1, 1))
            .TagForChildDirectedTreatment(false)
            .AddExtra("color_bg", "9B30FF")
            .Build();
    }
    /// <summary>
    /// Each call destroys the previous banner before building a new one, so DestroyBanner reaches
    /// the only one.
    /// </summary>
    public void RequestBanner()
    {
        string bannerId = "YOUR_BANNER_AD_UNIT_ID";
        if (bannerView != null)
        {
            bannerView.Destroy();
        }
		// Create a smart banner at the top of the screen.
        bannerView = new BannerView(bannerId, AdSize.SmartBanner, AdPosition.Top);
		// Register for ad events.
        bannerView.OnAdLoaded += HandleAdLoaded;
        bannerView.OnAdFailedToLoad += HandleAdFailedToLoad;
        bannerView.OnAdOpening += HandleAdOpened;
        bannerView.OnAdClosed += HandleAdClosed;
        bannerView.OnAdLeavingApplication += HandleAdLeftApplication;
		// Load a banner ad.
        bannerView.LoadAd(this.CreateAdRequest());
    }
    /// <summary>
    /// Each call replaces interstitial with a new object and attaches handlers to it;
    /// ShowInterstitial uses whichever one was made last.
    /// </summary>
    public void RequestInterstitial()
    {
        string interstitialId = "YOUR_INTERSTITIAL_AD_UNIT_ID";
		// Create an interstitial.
        interstitial = new InterstitialAd(interstitialId);
		// Register for ad events.
        interstitial.OnAdLoaded += HandleInterstitialLoaded;
        interstitial.OnAdFailedToLoad += HandleInterstitialFailedToLoad;
        interstitial.OnAdOpening += HandleInterstitialOpened;
        interstitial.OnAdClosed += HandleInterstitialClosed;
        interstitial.OnAdLeavingApplication += HandleInterstitialLeftApplication;
		// Load an interstitial ad.
        interstitial.LoadAd(this.CreateAdRequest());
    }
    /// <summary>
    /// Builds a 280 by 80 native express ad anchored to the bottom-right corner, wires its print
    /// handlers and starts loading it; ShowNativeExpressAdView, HideNativeExpressAdView and
    /// DestroyNativeExpressAdView act on the object made here.
    /// </summary>
    public void RequestNativeExpressAdView()
    {
        string nativeExpressAdViewId = "YOUR_NATIVE_EXPRESS_AD_UNIT_ID";
        // Same replace pattern as RequestBanner: any earlier view, including one set in the
        // Inspector, is destroyed first.
        if (nativeExpressAdView != null)
        {
            nativeExpressAdView.Destroy();
        }
		// Specify the ad unit ID and the banner size.
        nativeExpressAdView = new NativeExpressAdView(
            nativeExpressAdViewId, new AdSize(280, 80), AdPosition.BottomRight);

		// Register for ad events.
        nativeExpressAdView.OnAdLoaded += HandleNativeExpressAdLoaded;
        nativeExpressAdView.OnAdFailedToLoad += HandleNativeExpresseAdFailedToLoad;
        nativeExpressAdView.OnAdOpening += HandleNativeExpressAdOpened;
        nativeExpressAdView.OnAdClosed += HandleNativeExpressAdClosed;
        nativeExpressAdView.OnAdLeavingApplication += HandleNativeExpressAdLeftApplication;
        // Load a native express ad view ad.
        nativeExpressAdView.LoadAd(this.CreateAdRequest());
    }
    /// <summary>
    /// The unit ID goes to LoadAd here, since the shared reward video object from Start is not
    /// created with one.
    /// </summary>
    public void RequestRewardBasedVideo()
    {
        string rewardBasedVideoAdId = "ca-app-pub-3940256099942544/5224354917";
        rewardBasedVideo.LoadAd(this.CreateAdRequest(), rewardBasedVideoAdId);
    }
    public void ShowInterstitial()
    {
        // Nothing is shown until loading has finished; otherwise the call only prints a message
        // and does not request a new ad.
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
        else
        {
            MonoBehaviour.print("Interstitial is not ready yet");
        }
    }
    public void ShowRewardBasedVideo()
    {
        // Same check for the reward video; the reward itself arrives later through
        // HandleRewardBasedVideoRewarded.
        if (rewardBasedVideo.IsLoaded())
        {
            rewardBasedVideo.Show();
        }
        else
        {
            MonoBehaviour.print("Reward based video ad is not ready yet");
        }
    }
    public void ShowNativeExpressAdView()
    {
        // Requires RequestNativeExpressAdView or the Inspector to have set nativeExpressAdView.
        nativeExpressAdView.Show();
    }
    public void HideNativeExpressAdView()
    {
        nativeExpressAdView.Hide();
    }
    public void DestroyNativeExpressAdView()
    {
        nativeExpressAdView.Destroy();
    }

    public void DestroyBanner()
    {
        // Acts on the banner from the latest RequestBanner call, which must have run.
        bannerView.Destroy();
    }
    #region Banner callback handlers
    /// <summary>
    /// Banner handlers only log; no game state changes when a banner loads, fails or is clicked.
    /// </summary>
    public void HandleAdLoaded(object sender, EventArgs args)
    {
        print("HandleAdLoaded event received");
    }
    public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print("HandleFailedToReceiveAd event received with message: " + args.Message);
    }
    public void HandleAdOpened(object sender, EventArgs args)
    {
        print("HandleAdOpened event received");
    }
    public void HandleAdClosed(object sender, EventArgs args)
    {
        print("HandleAdClosed event received");
    }
    public void HandleAdLeftApplication(object sender, EventArgs args)
    {
        print("HandleAdLeftApplication event received");
    }
    #endregion
    #region Interstitial callback handlers
    public void HandleInterstitialLoaded(object sender, EventArgs args)
    {
        print("HandleInterstitialLoaded event received");
    }
    public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print("HandleInterstitialFailedToLoad event received with message: " + args.Message);
    }
    public void HandleInterstitialOpened(object sender, EventArgs args)
    {
        print("HandleInterstitialOpened event received");
    }
    public void HandleInterstitialClosed(object sender, EventArgs args)
    {
        print("HandleInterstitialClosed event received");
    }
    public void HandleInterstitialLeftApplication(object sender, EventArgs args)
    {
        print("HandleInterstitialLeftApplication event received");
    }
    #endregion
    #region NativeExpress ad callback handlers
    public void HandleNativeExpressAdLoaded(object sender, EventArgs args)
    {
        print("HandleNativeExpressAdAdLoaded event received");
    }
    public void HandleNativeExpresseAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print("HandleNativeExpressAdFailedToReceiveAd event received with message: " + args.Message);
    }
    public void HandleNativeExpressAdOpened(object sender, EventArgs args)
    {
        print("HandleNativeExpressAdAdOpened event received");
    }
    public void HandleNativeExpressAdClosed(object sender, EventArgs args)
    {
        print("HandleNativeExpressAdAdClosed event received");
    }
    public void HandleNativeExpressAdLeftApplication(object sender, EventArgs args)
    {
        print("HandleNativeExpressAdAdLeftApplication event received");
    }
    #endregion
    #region RewardBasedVideo callback handlers
    /// <summary>
    /// Reward video handlers are attached once in Start and, like the rest, only print.
    /// </summary>
    public void HandleRewardBasedVideoLoaded(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoLoaded event received");
    }

    public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print(
            "HandleRewardBasedVideoFailedToLoad event received with message: " + args.Message);
    }

    public void HandleRewardBasedVideoOpened(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoOpened event received");
    }

    public void HandleRewardBasedVideoStarted(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoStarted event received");
    }

    public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoClosed event received");
    }

    /// <summary>
    /// Type and Amount come from the reward configured for the ad unit; they are printed, not
    /// credited to the player.
    /// </summary>
    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        string type = args.Type;
        double amount = args.Amount;
        print(
            "HandleRewardBasedVideoRewarded event received for " + amount.ToString() + " " + type);
    }

    public void HandleRewardBasedVideoLeftApplication(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoLeftApplication event received");
    }
    #endregion
}
