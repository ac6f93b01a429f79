/*
 * Drives the game end to end through a Game harness. Each scripted test builds a Game, feeds Play
 * commands such as "wait", "click", "type" and "hold", and checks scene objects, PlayerPrefs,
 * recorded ad calls and the log. Bikes, Race and Win are helpers; the assertions after them show
 * they lead to bike selection, into a race and through to a win. NoErrors ends each scripted test.
 * The tests that build Game with false instead place single components on bare objects with Build
 * and step the engine themselves through Engine.Step or Frames.
 */
using ChartboostSDK;
using GoogleMobileAds.Api;
using SplineUtilities;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

/// <summary>One test for each thing a player does, through the host's scenes and commands.</summary>
public class PlayTests
{
	[Fact]
	public void StartLoadsTheMenuAdsAndIntro()
	{
		Game game = new Game();
		// Building the Game alone must already have raised the three ad failure handlers, so the
		// log is read before any command runs.
		string log = game.log.ToString();
		Assert.Contains("HandleFailedToReceiveAd event received", log);
		Assert.Contains("HandleInterstitialFailedToLoad event received", log);
		Assert.Contains("HandleNativeExpressAdFailedToReceiveAd event received", log);
		// No interstitial is shown at start; one is recorded by 0.6 s.
		Assert.DoesNotContain("showInterstitial", Chartboost.calls);
		game.Play("wait 0.6");
		Assert.Contains("showInterstitial", Chartboost.calls);
		// The times add up: music is off at 0.6 s and on at 6.2 s, and the intro camera depth is 1
		// there, 0 at 15.2 s and -1 at 17.7 s.
		Assert.False(Game.Get<AudioSource>("MainCamera").isPlaying);
		game.Play("wait 5.6");
		Assert.True(Game.Get<AudioSource>("MainCamera").isPlaying);
		Assert.Equal(Vector3.zero, Game.Obj("ShowroomBike").transform.localEulerAngles);
		Camera intro = Game.Get<Camera>("IntroCamera");
		Assert.Equal(1, intro.depth);
		game.Play("wait 9");
		Assert.True(Game.Obj("Fade").activeSelf);
		Assert.False(Game.Obj("Effect").activeSelf);
		Assert.Equal(0, intro.depth);
		// The position taken at 15.2 s must change by 17.7 s, while the swim animation flag is set
		// by 16.7 s.
		Vector3 start = Game.Obj("MenuPlayer").transform.position;
		game.Play("wait 1.5");
		Assert.True(Game.Obj("Effect").activeSelf);
		Assert.True(Game.Get<Animator>("MenuPlayer").GetBool("swim 3"));
		game.Play("wait 1");
		Assert.False(Game.Obj("Fade").activeSelf);
		Assert.Equal(-1, intro.depth);
		Assert.NotEqual(start, Game.Obj("MenuPlayer").transform.position);
		game.NoErrors();
	}

	[Fact]
	public void TheTypedNameIsKept()
	{
		Game game = new Game();
		game.Play("type Ann");
		Assert.Equal("Ann", PlayerPrefs.GetString("PlayerName"));
		// Putting back the placeholder and rerunning Start checks that a second typed name does
		// not replace the stored "Ann".
		NameText.Text = "Enter Your Name";
		game.host.Start();
		game.Play("type Bob");
		Assert.Equal("Ann", PlayerPrefs.GetString("PlayerName"));
		game.NoErrors();
	}

	[Fact]
	public void RateUsOnEveryThirdReturn()
	{
		Game game = new Game();
		game.Play("click MenuPlay", "click CountryBack", "click MenuPlay", "click CountryBack");
		Assert.Null(GameObject.Find("RateUs"));
		game.Play("click MenuPlay", "click CountryBack");
		Assert.NotNull(GameObject.Find("RateUs"));
		game.Play("click Later");
		Assert.Null(GameObject.Find("RateUs"));
		// After Later, three more returns bring the prompt back, and RateMe closes it and logs an
		// OpenURL call.
		game.Play("click MenuPlay", "click CountryBack", "click MenuPlay", "click CountryBack", "click MenuPlay", "click CountryBack", "click RateMe");
		Assert.Null(GameObject.Find("RateUs"));
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=", game.log.ToString());
		game.NoErrors();
	}

	[Fact]
	public void TheCountryFlagShowsInSelectionAndRace()
	{
		Game game = new Game();
		game.Bikes("Japan");
		Assert.Equal(8, PlayerPrefs.GetInt("countryID"));
		// Only the chosen country's flag exists, both on the selection screen and again after Race
		// loads GamePlay100M.
		Assert.NotNull(GameObject.Find("Flag Japan"));
		Assert.Null(GameObject.Find("Flag Russia"));
		game.Race("FreeStyle", "ButterFly");
		Assert.Equal("GamePlay100M", Engine.sceneName);
		Assert.NotNull(GameObject.Find("Flag Japan"));
		Assert.Null(GameObject.Find("Flag Russia"));
		game.NoErrors();
	}

	[Fact]
	public void BrowseTheBikes()
	{
		Game game = new Game();
		game.Bikes();
		// Next from the first bike shows Bike2, which is not bought, so Buy appears in place of
		// Play.
		game.Play("click Next");
		Assert.Equal(" Moderate", Game.Text("infoText"));
		Assert.Equal("Price: 1000$ ", Game.Text("BIKEPriceDisplayText"));
		Assert.True(Game.Obj("Bike2").activeSelf);
		Assert.False(Game.Obj("Bike1").activeSelf);
		Assert.Null(GameObject.Find("Play"));
		Assert.NotNull(GameObject.Find("Buy"));
		game.Play("click Back", "click Russia");
		Assert.Equal("Slow", Game.Text("infoText"));
		Assert.NotNull(GameObject.Find("Play"));
		Assert.Null(GameObject.Find("Buy"));
		// Previous from the first bike lands on the one showing Fastest and Stamina6; Next from
		// there comes back to the first, playable bike.
		game.Play("click Next", "click Previous", "click Previous");
		Assert.Equal("Fastest", Game.Text("infoText"));
		Assert.True(Game.Obj("Stamina6").activeSelf);
		// Play shows FakeLoading first; after 2.5 s the Store has replaced the bike selection.
		game.Play("click Next", "click Play");
		Assert.NotNull(GameObject.Find("FakeLoading"));
		game.Play("wait 2.5");
		Assert.NotNull(GameObject.Find("Store"));
		Assert.Null(GameObject.Find("Bi_CycleSelection"));
		game.NoErrors();
	}

	[Fact]
	public void BuyABikeWithCoins()
	{
		Game game = new Game();
		// With 6500 coins, buying the bike two Previous clicks from the first leaves 500, so the
		// confirmed price is 6500 - 500 = 6000.
		PlayerPrefs.SetInt("TotalCoins", 6500);
		game.Bikes();
		game.Play("click Previous", "click Previous", "click Buy");
		Assert.NotNull(GameObject.Find("buyPopUpSuccess"));
		// The confirm popup hides the selection screen until Yes is clicked.
		Assert.Null(GameObject.Find("Bi_CycleSelection"));
		game.Play("click Yes");
		Assert.Equal(1, PlayerPrefs.GetInt("isBIKE4Purchased"));
		Assert.Equal(500, PlayerPrefs.GetInt("TotalCoins"));
		Assert.Null(GameObject.Find("buyPopUpSuccess"));
		// Two Previous clicks after the popup closes land on a bike that now shows Play.
		game.Play("click Previous", "click Previous");
		Assert.NotNull(GameObject.Find("Play"));
		game.NoErrors();
	}

	[Fact]
	public void UnlockABikeByVideo()
	{
		Game game = new Game();
		// The next video reports Finished, so Watch on the second bike sets isBIKE1Purchased at
		// once.
		Advertisement.MakeReady(ShowResult.Finished);
		game.Bikes();
		game.Play("click Next", "click Watch");
		Assert.Equal(1, PlayerPrefs.GetInt("isBIKE1Purchased"));
		Assert.NotNull(GameObject.Find("Success"));
		Assert.NotNull(GameObject.Find("Play"));
		// The Success popup is gone 3.1 s later.
		game.Play("wait 3.1");
		Assert.Null(GameObject.Find("Success"));
		game.NoErrors();
	}

	[Fact]
	public void EarnByRewardedVideo()
	{
		Game game = new Game();
		Advertisement.MakeReady(ShowResult.Finished);
		game.Bikes();
		game.Play("click VideoReward");
		// A finished video from VideoReward gives 10 Reward points, while TotalCoins is untouched
		// until VideoYes.
		Assert.Equal(10, PlayerPrefs.GetInt("Reward"));
		Assert.True(Game.Shown("congo"));
		Assert.True(Game.Obj("coins").activeSelf);
		// BringPopUp moves VideoPopup to y 0; VideoYes adds 10 coins and moves it back to y 525.
		game.Play("click BringPopUp");
		Assert.Equal(0, Game.Obj("VideoPopup").transform.localPosition.y);
		game.Play("click VideoYes");
		Assert.Equal(10, PlayerPrefs.GetInt("TotalCoins"));
		Assert.Equal(525, Game.Obj("VideoPopup").transform.localPosition.y);
		Assert.True(Game.Shown("Congratulations"));
		game.Play("wait 3.5");
		Assert.False(Game.Shown("Congratulations"));
		Assert.True(Game.Obj("coins").activeSelf);
		// Waiting 20 s in round 1 loses the race, and the game over screen shows exactly one Unity
		// Ads video.
		game.Race("ChampionShip", "Round1");
		Assert.Equal(0, Advertisement.shown);
		game.Play("wait 20");
		Assert.NotNull(GameObject.Find("GameOverPanel"));
		Assert.Equal(1, Advertisement.shown);
		// VideoReward on the game over screen takes Reward from 10 to 210, so this one grants 200.
		game.Play("click VideoReward");
		Assert.Equal(210, PlayerPrefs.GetInt("Reward"));
		Assert.True(Game.Shown("congo"));
		game.NoErrors();
	}

	[Fact]
	public void StoreItemsShowOnTheRider()
	{
		Game game = new Game();
		// 450 points buy glasses1, and footwear1 then fails with 150 left, so the glasses cost 450
		// - 150 = 300.
		PlayerPrefs.SetInt("Reward", 450);
		game.Bikes();
		game.Play("click Play", "wait 2.5", "click glasses1");
		Assert.Equal("Purchased", Game.Text("glasses1"));
		Assert.Equal("Equiped", Game.Text("glassesEquiped"));
		Assert.Equal("Congratulations!", Game.Text("mainText"));
		game.Play("click Footwears", "click footwear1");
		Assert.Equal("Sorry!", Game.Text("mainText"));
		Assert.Equal(150, PlayerPrefs.GetInt("Reward"));
		Advertisement.MakeReady(ShowResult.Finished);
		// With a finished video ready, GetCash buys the footwear that failed for lack of points.
		game.Play("click GetCash");
		Assert.Equal("Purchased", Game.Text("footwear1"));
		game.Play("click Caps", "click cap1");
		Assert.Equal(0, PlayerPrefs.GetInt("Reward"));
		// After the race loads, the equipped glasses, nose clip and cap appear as set scales and
		// the Cap material on the rider.
		game.Play("click StoreNext", "click GamePlay100M", "click FreeStyle", "click ButterFly", "wait 0.1");
		Assert.Equal(2.33468f, Game.Obj("SwimmingGlasses").transform.localScale.x);
		Assert.Equal(0.125f, Game.Obj("Swimming_Nose_Clip").transform.localScale.x);
		Assert.Equal("Cap", Game.Get<Renderer>("Rider").material.name);
		game.NoErrors();
	}

	[Fact]
	public void DistanceModeAndAStyleUnlockedByVideo()
	{
		Game game = new Game();
		game.Bikes();
		game.Play("click Play", "wait 2.5", "click StoreNext", "click GamePlay400M", "click FreeStyle", "click ScobeSwim");
		// In 400 m free style, ScobeSwim is locked and opens the popus prompt instead of starting.
		Assert.NotNull(GameObject.Find("popus"));
		Advertisement.MakeReady(ShowResult.Finished);
		game.Play("click Yes");
		// A finished video stores scubalock as 1 and removes the lock, so the next click starts
		// the race with that style's name.
		Assert.Equal(1, PlayerPrefs.GetInt("scubalock"));
		Assert.Null(GameObject.Find("ScubaStyleLock"));
		game.Play("click ScobeSwim", "wait 0.1");
		Assert.Equal("GamePlay400M", Engine.sceneName);
		Assert.Equal("ScobeSwim", Game.Text("LevelName"));
		game.NoErrors();
	}

	[Fact]
	public void ChampionshipLadder()
	{
		Game game = new Game();
		game.Bikes();
		game.Play("click Play", "wait 2.5", "click StoreNext", "click GamePlay200M", "click ChampionShip");
		// A fresh save opens only Round1.
		Assert.True(Game.Get<Button>("Round1").interactable);
		Assert.False(Game.Get<Button>("Round2").interactable);
		game.Play("click Round1", "wait 0.1");
		Assert.Equal("GamePlay200M", Engine.sceneName);
		Assert.Equal("Champion Ship", Game.Text("LevelName"));
		game.Win();
		// A win stores round 2 and hides Dalmatian; back on the tournament screen only Round2 can
		// be clicked.
		Assert.Equal(2, PlayerPrefs.GetInt("round"));
		Assert.False(Game.Obj("Dalmatian").activeSelf);
		game.Play("click Menu", "wait 0.1");
		game.Bikes();
		game.Play("click Play", "wait 2.5", "click StoreNext", "click ChampionShip");
		Assert.False(Game.Get<Button>("Round1").interactable);
		Assert.True(Game.Get<Button>("Round2").interactable);
		game.NoErrors();
	}

	[Fact]
	public void RaceWonByHolding()
	{
		Game game = new Game();
		game.Bikes();
		game.Race("ChampionShip", "Round1");
		int chartboost = Chartboost.calls.FindAll(c => c == "showInterstitial").Count;
		game.Play("wait 1.5");
		// At 1.5 s the countdown reads 3 and neither the player's nor the rival's animator runs
		// yet.
		Assert.Contains("3", Engine.labels);
		Assert.False(Game.Get<PlayerAnimator>("Player").enabled);
		Assert.False(Game.Get<AIAnimator>("Peggy_Changed (3)").enabled);
		// By 4.1 s " GO!! " has shown, rivals run and the race camera is on.
		game.Play("wait 2.6");
		Assert.Contains(" GO!! ", Engine.labels);
		Assert.True(Game.Get<AIAnimator>("Peggy_Changed (3)").enabled);
		Assert.True(Game.Obj("RaceCamera").activeSelf);
		// Five seconds of holding draws the stamina strip below 1.6 in x scale, lights Meter11,
		// destroys Start_Gate and hides GateSign.
		game.Play("hold 5");
		Assert.True(Game.Obj("StaminaStrip").transform.localScale.x < 1.6f);
		Assert.True(Game.Obj("Meter11").activeSelf);
		Assert.Null(Game.Obj("Start_Gate"));
		Assert.False(Game.Obj("GateSign").activeSelf);
		// Twelve seconds of holding in all plus 3 s of waiting finishes first.
		game.Play("hold 7", "wait 3");
		Assert.Equal("1st", Game.Text("txt_playerPosition"));
		Assert.NotNull(GameObject.Find("MissionCompletePanel"));
		Assert.Equal("200", Game.Text("missionBonusText"));
		// The cast binds before the multiplication, so a remaining time of 48.7 gives (int)48.7 *
		// 10 = 480 as the time bonus.
		Assert.Equal(((int)BombDisposeTimer.activationTime * 10).ToString(), Game.Text("timeBonusText"));
		Assert.InRange(BombDisposeTimer.activationTime, 45, 52);
		Assert.NotNull(GameObject.Find("Gold"));
		// Total score shows 200, the mission bonus.
		Assert.Equal("200", Game.Text("totalScoreText"));
		Assert.Equal(chartboost, Chartboost.calls.FindAll(c => c == "showInterstitial").Count);
		game.NoErrors();
	}

	[Fact]
	public void PauseResumeRestartNextAndMenu()
	{
		Game game = new Game();
		game.Bikes();
		game.Race("ChampionShip", "Round1");
		game.Play("wait 5", "click Pause");
		Assert.NotNull(GameObject.Find("PausePanel"));
		// While paused, one second passes with no change to the race clock or to a rival's
		// position; Resume moves the rival again.
		float clock = BombDisposeTimer.activationTime;
		Vector3 rival = Game.Obj("Peggy_Changed (1)").transform.position;
		game.Play("wait 1");
		Assert.Equal(clock, BombDisposeTimer.activationTime);
		Assert.Equal(rival, Game.Obj("Peggy_Changed (1)").transform.position);
		game.Play("click Resume", "wait 1");
		Assert.NotNull(GameObject.Find("GamePlayPanel"));
		Assert.NotEqual(rival, Game.Obj("Peggy_Changed (1)").transform.position);
		// Restart reloads GamePlay100M with the clock back at 60.
		game.Play("click Pause", "click Restart", "wait 0.1");
		Assert.Equal("GamePlay100M", Engine.sceneName);
		Assert.Equal(60, BombDisposeTimer.activationTime);
		game.Win();
		// Next after a win stays in GamePlay100M with the mission panel gone.
		game.Play("click Next", "wait 0.1");
		Assert.Equal("GamePlay100M", Engine.sceneName);
		Assert.Null(GameObject.Find("MissionCompletePanel"));
		game.Play("click Pause", "click Menu", "wait 0.1");
		Assert.Equal("Menu", Engine.sceneName);
		// Going back to Menu must leave a single Admob object, not one per load.
		Assert.Single(Engine.objects.FindAll(o => o.name == "Admob"));
		game.NoErrors();
	}

	/// <summary>
	/// Calls the generic AddComponent once per type, in order, through reflection, since the types
	/// arrive as runtime values; with no types the object is bare.
	/// </summary>
	static GameObject Build(string name, params System.Type[] components)
	{
		GameObject o = new GameObject(name);
		foreach (System.Type type in components)
			o.GetType().GetMethod("AddComponent").MakeGenericMethod(type).Invoke(o, null);
		return o;
	}

	/// <summary>
	/// Rounds seconds / Engine.FrameTime to the nearest whole count and steps that many frames; a
	/// span under half a frame steps nothing.
	/// </summary>
	static void Frames(float seconds)
	{
		for (int i = (int)System.Math.Round(seconds / Engine.FrameTime); i > 0; i--)
			Engine.Step();
	}

	[Fact]
	public void SpeedButtonStepsThroughItsBands()
	{
		new Game(false);
		TouchButtonlogic button = Build("SpeedButton", typeof(TouchButtonlogic)).GetComponent<TouchButtonlogic>();
		// Holding gives speed 4 at 0.3 s, 8 at 0.8 s and 12 at 1.3 s; after release it falls to 6
		// within 0.9 s and to 0 a second later.
		button.SpeedButtonDown();
		Frames(0.3f);
		Assert.Equal(4, TouchButtonlogic.speed);
		Frames(0.5f);
		Assert.Equal(8, TouchButtonlogic.speed);
		Frames(0.5f);
		Assert.Equal(12, TouchButtonlogic.speed);
		button.SpeedButtonUp();
		Frames(0.9f);
		Assert.Equal(6, TouchButtonlogic.speed);
		Frames(1);
		Assert.Equal(0, TouchButtonlogic.speed);
		Assert.Equal(0, Engine.errors);
	}

	/// <summary>
	/// Five nodes trace a 10 by 10 square in the XZ plane, ending where they start, with custom
	/// values alternating 0 and 1.
	/// </summary>
	static Spline Square()
	{
		Spline spline = Build("Spline", typeof(Spline)).GetComponent<Spline>();
		spline.nodes.AddRange(new[] { new Vector3(0, 0, 0), new Vector3(10, 0, 0), new Vector3(10, 0, 10), new Vector3(0, 0, 10), new Vector3(0, 0, 0) });
		spline.customValues.AddRange(new[] { 0f, 1f, 0f, 1f, 0f });
		return spline;
	}

	[Fact]
	public void SplineMovers()
	{
		new Game(false);
		Spline spline = Square();
		SplineAnimator byTime = Build("ByTime", typeof(SplineAnimator)).GetComponent<SplineAnimator>();
		byTime.spline = spline;
		byTime.speed = 0.6f;
		GameObject target = Build("Target");
		target.transform.position = new Vector3(12, 0, 5);
		SplineAnimatorClosestPoint closest = Build("Closest", typeof(SplineAnimatorClosestPoint)).GetComponent<SplineAnimatorClosestPoint>();
		closest.spline = spline;
		closest.target = target.transform;
		SplineAnimatorCustomValue colour = Build("Colour", typeof(MeshRenderer), typeof(SplineAnimatorCustomValue)).GetComponent<SplineAnimatorCustomValue>();
		colour.spline = spline;
		colour.speed = 0.125f;
		GameObject ball = Build("Ball", typeof(Rigidbody), typeof(SplineGravitySimulator));
		ball.transform.position = new Vector3(5, 0, -4);
		ball.GetComponent<SplineGravitySimulator>().spline = spline;
		Frames(1);
		// The square has four equal edges, so 0.6 after one second is 2.4 edges in, 0.4 along the
		// third edge from (10,0,10) to (0,0,10), which is (6,0,10); moving in -X there, right
		// faces +Z.
		Assert.True(Vector3.Distance(new Vector3(6, 0, 10), byTime.transform.position) < 0.01f);
		Assert.True(Vector3.Distance(new Vector3(0, 0, 1), byTime.transform.right) < 0.01f);
		// The square's closest point to the target at (12,0,5) is (10,0,5) on the second edge.
		Assert.True(Vector3.Distance(new Vector3(10, 0, 5), closest.transform.position) < 0.05f);
		// At speed 0.125, one second reaches halfway along the first edge, where the custom value
		// is midway between 0 and 1, so red and blue read 0.5.
		Assert.Equal(0.5f, colour.GetComponent<Renderer>().material.color.r, 2);
		Assert.Equal(0.5f, colour.GetComponent<Renderer>().material.color.b, 2);
		// The ball starts at (5,0,-4), 4 units outside the first edge, and loses its gravity;
		// after one second its z must lie between -3.9 and -3.
		Assert.False(ball.GetComponent<Rigidbody>().useGravity);
		Assert.InRange(ball.transform.position.z, -3.9f, -3f);
		Assert.Equal(0, Engine.errors);
	}

	[Fact]
	public void TapsPassThroughAnIgnoringGraphic()
	{
		Game game = new Game(false);
		int taps = 0;
		GameObject under = new GameObject("Under", typeof(RectTransform), typeof(Button));
		((RectTransform)under.transform).rect = new Rect(0, 0, 100, 100);
		under.GetComponent<Button>().onClick.AddListener(() => taps++);
		GameObject cover = new GameObject("Cover", typeof(RectTransform), typeof(RawImage), typeof(GraphicIgnoreRaycast));
		((RectTransform)cover.transform).rect = new Rect(0, 0, 1024, 768);
		// The full-screen Cover has GraphicIgnoreRaycast, so the click reaches the button below
		// it.
		game.Play("click Under");
		Assert.Equal(1, taps);
		GameObject blocker = new GameObject("Blocker", typeof(RectTransform), typeof(RawImage));
		((RectTransform)blocker.transform).rect = new Rect(0, 0, 1024, 768);
		// A plain RawImage of the same size takes the click, so taps stays 1 and the log names
		// Blocker.
		game.Play("click Under");
		Assert.Equal(1, taps);
		Assert.Contains("landed on Blocker", game.log.ToString());
		game.NoErrors();
	}

	[Fact]
	public void AdMobRequestsShowsAndHandlers()
	{
		Game game = new Game(false);
		GoogleMobileAdsDemoScript admob = Build("Admob", typeof(GoogleMobileAdsDemoScript)).GetComponent<GoogleMobileAdsDemoScript>();
		// Each of the banner and native views is requested twice and destroyed once, and each
		// Destroy count is 2.
		Engine.Step();
		admob.RequestBanner();
		admob.RequestInterstitial();
		admob.RequestNativeExpressAdView();
		admob.RequestBanner();
		admob.RequestNativeExpressAdView();
		admob.RequestRewardBasedVideo();
		admob.ShowInterstitial();
		admob.ShowRewardBasedVideo();
		admob.ShowNativeExpressAdView();
		admob.HideNativeExpressAdView();
		admob.DestroyNativeExpressAdView();
		admob.DestroyBanner();
		// The reward handler is called directly with a made-up reward and logs its amount and
		// type.
		admob.HandleRewardBasedVideoRewarded(null, new Reward { Type = "coins", Amount = 5 });
		string log = game.log.ToString();
		Assert.Contains("HandleFailedToReceiveAd event received with message: No ad network is reachable", log);
		Assert.Contains("HandleInterstitialFailedToLoad event received", log);
		Assert.Contains("HandleNativeExpressAdFailedToReceiveAd event received", log);
		Assert.Contains("HandleRewardBasedVideoFailedToLoad event received", log);
		Assert.Contains("Interstitial is not ready yet", log);
		Assert.Contains("Reward based video ad is not ready yet", log);
		Assert.Contains("HandleRewardBasedVideoRewarded event received for 5 coins", log);
		Assert.Equal(1, AdBase.calls["NativeExpressAdView.Show"]);
		Assert.Equal(1, AdBase.calls["NativeExpressAdView.Hide"]);
		Assert.Equal(2, AdBase.calls["NativeExpressAdView.Destroy"]);
		Assert.Equal(2, AdBase.calls["BannerView.Destroy"]);
		// The component built here must be the one stored in the static instance.
		Assert.Same(admob, GoogleMobileAdsDemoScript.instance);
		game.NoErrors();
	}

	[Fact]
	public void ATriggerCountsThePlayersLaps()
	{
		new Game(false);
		GameObject line = Build("Line", typeof(Collider), typeof(detect_collision));
		line.GetComponent<Collider>().isTrigger = true;
		GameObject player = Build("Player", typeof(Collider));
		player.tag = "Player";
		GameObject other = Build("Other", typeof(Collider));
		// Both bodies start at x 5, away from the trigger line, and a step happens before they
		// move onto it.
		player.transform.position = other.transform.position = new Vector3(5, 0, 0);
		GuiController.missionComplete = GuiController.gameOver = false;
		LapSystem.Lnum = 0;
		Engine.Step();
		player.transform.position = other.transform.position = Vector3.zero;
		Frames(0.1f);
		// Only the object tagged Player adds to the lap count, so it reads 1 although two bodies
		// entered.
		Assert.Equal(1, LapSystem.Lnum);
		player.transform.position = new Vector3(5, 0, 0);
		Engine.Step();
		player.transform.position = Vector3.zero;
		Engine.Step();
		Assert.Equal(2, LapSystem.Lnum);
		// Once missionComplete is set, a further crossing leaves the count at 2.
		GuiController.missionComplete = true;
		player.transform.position = new Vector3(5, 0, 0);
		Engine.Step();
		player.transform.position = Vector3.zero;
		Engine.Step();
		Assert.Equal(2, LapSystem.Lnum);
		Assert.Equal(0, Engine.errors);
	}
}
