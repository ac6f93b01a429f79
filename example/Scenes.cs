// The game's scenes, built in code as the engine would load them (the engine's scene files are
// not written; missing art is a blank object). Names, tags, wired fields and button listeners
// follow what the scripts find and read; sizes, rects, positions and speeds are the host's own.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// Spline speed given to the player's PlayerAnimator in the race. Each of the five opponents
	/// gets 0.005 more per index, so their speeds run from 0.115 up to 0.135.
	/// </summary>
	public const float PlayerSpeed = 0.11f;
	/// <summary>
	/// The next cell of the default layout grid used by Ui. Menu and Race reset it to 0, so each
	/// scene's layout starts again at the top-left cell.
	/// </summary>
	static int slot;

	public static void Register()
	{
		// The engine looks up a builder by scene name. The three race scenes share one builder, so
		// they are identical apart from their name.
		Engine.scenes["Menu"] = Menu;
		foreach (string race in new[] { "GamePlay100M", "GamePlay200M", "GamePlay400M" })
			Engine.scenes[race] = Race;
	}

	/// <summary>
	/// Such an object has no RectTransform. Host.OnScreen counts it as on screen whenever it is
	/// active and nothing in its parent chain is scaled to zero, but Show lists it only if it
	/// carries a Text, Button or RawImage.
	/// </summary>
	static GameObject Obj(string name, GameObject parent = null)
	{
		GameObject o = new GameObject(name);
		o.transform.parent = parent == null ? null : parent.transform;
		return o;
	}

	/// <summary>A screen element, each in its own rect of the 1024 x 768 screen unless one is given.</summary>
	static GameObject Ui(string name, GameObject parent, Rect? rect = null)
	{
		// The explicit RectTransform is what Host.OnScreen and Host.Click read to place the
		// element.
		GameObject o = new GameObject(name, typeof(RectTransform));
		o.transform.parent = parent == null ? null : parent.transform;
		((RectTransform)o.transform).rect = rect ?? new Rect(slot % 8 * 128, slot / 8 % 32 * 24, 120, 20);
		// The slot advances even when a rect is given, so explicit rects still use up a grid cell.
		slot++;
		return o;
	}

	static GameObject Btn(string name, GameObject parent, Action click, Rect? rect = null)
	{
		GameObject o = Ui(name, parent, rect);
		// Host.Click invokes this listener only when the tap lands on this object and the button
		// is interactable.
		o.AddComponent<Button>().onClick.AddListener(click);
		return o;
	}

	static Text Label(string name, GameObject parent, string text = "")
	{
		// The Text sits on its own Ui object, so the label gets a grid cell and is listed by
		// Host.Show with its text.
		Text label = Ui(name, parent).AddComponent<Text>();
		label.text = text;
		return label;
	}

	static GameObject Image(string name, GameObject parent)
	{
		GameObject o = Ui(name, parent);
		o.AddComponent<RawImage>();
		return o;
	}

	/// <summary>A notice shown by scale: active, at scale 0.</summary>
	static GameObject Popup(string name, GameObject parent, string text)
	{
		GameObject o = Label(name, parent, text).gameObject;
		// A zero scale makes Host.OnScreen treat this object and every child as off screen, even
		// though activeInHierarchy stays true.
		o.transform.localScale = Vector3.zero;
		return o;
	}

	static GameObject Off(GameObject o)
	{
		// Returns the same object, so it can be switched off on the line where it is wired.
		o.SetActive(false);
		return o;
	}

	static Spline Loop(GameObject o, float radius)
	{
		Spline spline = o.AddComponent<Spline>();
		// The loop runs 17 times. At i = 16, i % 16 is 0, so the last node repeats the first and
		// closes the loop. With radius 10, node 0 is (0, 0, 10) and node 4 (a = π/2) is (10, 0,
		// 0).
		for (int i = 0; i <= 16; i++)
		{
			double a = 2 * Math.PI * (i % 16) / 16;
			spline.nodes.Add(new Vector3((float)(radius * Math.Sin(a)), 0, (float)(radius * Math.Cos(a))));
		}
		return spline;
	}

	static void HudButtons(GuiController gui, GameObject panel, params string[] names)
	{
		foreach (string name in names)
		{
			string button = name;
			// Each button's listener passes that button's own name, for example "Pause" or
			// "Restart", to GuiController.BtnController.
			Btn(name, panel, () => gui.BtnController(button));
		}
	}

	/// <summary>A trigger on the track at parameter t.</summary>
	static GameObject Trigger(string name, Spline track, float t)
	{
		GameObject o = Obj(name);
		// t is passed unchanged to the spline, so where the trigger lands depends on
		// Spline.GetPositionOnSpline.
		o.transform.position = track.GetPositionOnSpline(t);
		Collider trigger = o.AddComponent<Collider>();
		trigger.isTrigger = true;
		// A radius of 3 is larger than the radius-1 colliders given to the riders in Race.
		trigger.radius = 3;
		return o;
	}

	/// <summary>
	/// Index i ties together the country button, the Country_Selection method at the same place in
	/// picks, and the flag image "Flag " plus that name.
	/// </summary>
	static readonly string[] countries = { "Russia", "USA", "China", "England", "Brazil", "Germany", "France", "Japan" };

	static GameObject[] Flags(GameObject parent)
	{
		// One RawImage per country, in the order of countries, each in its own grid cell.
		return Array.ConvertAll(countries, c => Image("Flag " + c, parent));
	}

	static void Menu()
	{
		// Resetting the slot makes the menu's layout the same on every load.
		slot = 0;
		Obj("Admob").AddComponent<GoogleMobileAdsDemoScript>();
		Obj("AdController").AddComponent<Ad_Controller>();
		GameObject mainCamera = Obj("MainCamera");
		GameObject introCamera = Obj("IntroCamera");
		Cam_Pos camPos = mainCamera.AddComponent<Cam_Pos>();
		camPos.Maincamera = mainCamera.AddComponent<Camera>();
		mainCamera.AddComponent<AudioSource>();
		camPos.Initialcamera = introCamera.AddComponent<Camera>();
		// A depth of 1 puts the intro camera above the main camera, whose depth starts at 0.
		camPos.Initialcamera.depth = 1;
		camPos.Depth = introCamera;

		GameObject menuPlayer = Obj("MenuPlayer");
		menuPlayer.AddComponent<Animator>();
		MenuPlyer_spline mover = menuPlayer.AddComponent<MenuPlyer_spline>();
		mover.spline = Loop(Obj("MenuSpline"), 10);
		mover.speed = 0.05f;
		mover.wrapMode = WrapMode.Loop;
		// The menu rider starts disabled. It has a Loop spline of radius 10 and speed 0.05 for
		// when something enables it.
		mover.enabled = false;
		Menu_Anim menuAnim = menuPlayer.AddComponent<Menu_Anim>();
		menuAnim.Fade = Off(Obj("Fade"));
		menuAnim.Effect = Off(Obj("Effect"));
		GameObject showroom = Obj("Showroom");
		showroom.AddComponent<Cycle_rotation>().DogFinalPosition = Obj("ShowroomBike", showroom);
		Obj("PlayerName").AddComponent<NameText>();

		// The screens are all created active first, so their children and components are added
		// while active. All except Menu are switched off at the end of this method.
		GameObject menu = Ui("Menu", null);
		GameObject country = Ui("Country_selection", null);
		GameObject bikes = Obj("selectionbikes");
		GameObject bikeScreen = Ui("Bi_CycleSelection", null);
		GameObject buySuccess = Ui("buyPopUpSuccess", null);
		GameObject buyFailed = Ui("buyPopUpFailed", null);
		GameObject storeScreen = Ui("Store", null);
		GameObject selectMode = Ui("SelectMode", null);
		GameObject freeStyle = Ui("FreeStyle", null);
		GameObject tourni = Ui("Tourni", null);
		GameObject loading = Ui("Loading", null);

		RateUs_Script rate = menu.AddComponent<RateUs_Script>();
		rate.gos_RateUs = Label("RateUs", menu, "Enjoying the race? Rate us!").gameObject;
		Btn("RateMe", rate.gos_RateUs, rate.RateMe);
		Btn("Later", rate.gos_RateUs, rate.Later);
		// The rating prompt is switched off only after its RateMe and Later buttons exist, so they
		// are hidden along with it.
		Off(rate.gos_RateUs);
		// No script handles this button: the lambda itself swaps the menu for the country screen.
		Btn("MenuPlay", menu, () => { menu.SetActive(false); country.SetActive(true); });

		Country_Selection countrySelection = country.AddComponent<Country_Selection>();
		countrySelection.Country_selection = country;
		countrySelection.Menu = menu;
		countrySelection.Bi_CycleSelection = bikeScreen;
		countrySelection.selectionbikes = bikes;
		// The order must match countries, because button i is named countries[i] and calls
		// picks[i].
		Action[] picks = { countrySelection.Russia, countrySelection.USA, countrySelection.China, countrySelection.England,
			countrySelection.Brazil, countrySelection.Germany, countrySelection.France, countrySelection.Japan };
		for (int i = 0; i < 8; i++)
			Btn(countries[i], country, picks[i]);
		Btn("CountryBack", country, () => countrySelection.BtnController("CountryBack"));

		PlayerSelection_Script selection = bikeScreen.AddComponent<PlayerSelection_Script>();
		WatchVedioOpenGirl watch = bikeScreen.AddComponent<WatchVedioOpenGirl>();
		VideoAd_Script video = bikeScreen.AddComponent<VideoAd_Script>();
		selection.maincam = mainCamera;
		selection.secondcam = introCamera;
		selection.fakeLoading = Off(Label("FakeLoading", bikeScreen, "Loading...").gameObject);
		Btn("Next", bikeScreen, () => selection.BtnController("Next"));
		Btn("Previous", bikeScreen, () => selection.BtnController("Previous"));
		selection.playButton = Btn("Play", bikeScreen, () => selection.BtnController("Play"));
		// Buy starts hidden and Play starts shown.
		selection.buyButton = Off(Btn("Buy", bikeScreen, () => selection.BtnController("Buy")));
		Btn("Back", bikeScreen, () => selection.BtnController("Back"));
		// One tap does both: it notifies the selection script and starts the video ad.
		Btn("Watch", bikeScreen, () => { selection.BtnController("WatchVedio"); watch.WatchVideoAd(); });
		Btn("VideoReward", bikeScreen, selection.ShowAd);
		Btn("BringPopUp", bikeScreen, video.BringPopUp);
		selection.buyPopUpSuccess = buySuccess;
		selection.buyPopUpFailed = buyFailed;
		selection.store = storeScreen;
		selection.BIKEMeshObjs = new GameObject[6];
		selection.Stamina_properties = new GameObject[6];
		for (int i = 0; i < 6; i++)
		{
			// Bike i + 1 in the showroom and its stamina image share index i in the two
			// six-element arrays.
			selection.BIKEMeshObjs[i] = Obj("Bike" + (i + 1), bikes);
			selection.Stamina_properties[i] = Image("Stamina" + (i + 1), bikeScreen);
		}
		selection.selectionbikes = bikes;
		selection.Country_selection = country;
		selection.Menu = menu;
		selection.flags = Flags(bikeScreen);
		// The selection script and the video script get the same coins image, and it starts
		// hidden.
		selection.coins = video.coins = Off(Image("coins", bikeScreen));
		selection.headingText = Label("headingText", bikeScreen, "Choose your bike");
		selection.infoText = Label("infoText", bikeScreen, "Slow");
		selection.BIKEPriceDisplayText = Label("BIKEPriceDisplayText", bikeScreen, "Price :   Free ");
		selection.totalScore = Label("totalScore", bikeScreen);
		watch.FailPopUp = Off(Label("FailPopUp", bikeScreen, "No video is available").gameObject);
		watch.Success = Off(Label("Success", bikeScreen, "Bike unlocked!").gameObject);
		Popup("failvideo", bikeScreen, "No video is available");
		Popup("congo", bikeScreen, "+10 Reward");
		GameObject videoPopup = Label("VideoPopup", bikeScreen, "Watch a video for 10 coins?").gameObject;
		((RectTransform)videoPopup.transform).rect = new Rect(312, 284, 400, 200);
		// The rect is centred on the screen at (512, 384), but the localPosition moves that centre
		// to (512, 909), below the 768-pixel height. Host.OnScreen therefore counts the popup and
		// its Yes/No buttons as off screen until the popup's localPosition changes.
		videoPopup.transform.localPosition = new Vector2(0, 525);
		// The explicit rects (332–492 and 532–692 across, 424–464 down) lie inside the popup's
		// rect.
		Btn("VideoYes", videoPopup, video.Yes, new Rect(332, 424, 160, 40));
		Btn("VideoNo", videoPopup, video.No, new Rect(532, 424, 160, 40));
		Popup("Failvideo", bikeScreen, "No video is available");
		Popup("Congratulations", bikeScreen, "+10 coins");

		buyPopUP buy = buySuccess.AddComponent<buyPopUP>();
		buy.dogSelection = bikeScreen;
		buy.dogPriceText = Label("dogPriceText", buySuccess, "Buy this bike?");
		Btn("Yes", buySuccess, () => buy.BtnController("Yes"));
		Btn("No", buySuccess, () => buy.BtnController("No"));
		Label("NotEnoughCoins", buyFailed, "Not enough coins");
		Btn("buyBack", buyFailed, () => selection.BtnController("buyBack"));

		store shop = storeScreen.AddComponent<store>();
		shop.modeSelection = selectMode;
		shop.playerSelection = bikeScreen;
		shop.showcase = bikes;
		Btn("Glasses", storeScreen, shop.glasses);
		Btn("Footwears", storeScreen, shop.footwears);
		Btn("Caps", storeScreen, shop.caps);
		Btn("StoreNext", storeScreen, shop.Next);
		Btn("StoreBack", storeScreen, shop.Back);
		GameObject[] panels = new GameObject[3];
		Text[][] prices = new Text[3][];
		string[] items = { "glasses", "footwear", "cap" };
		shop.equipedText = new Text[3];
		for (int c = 0; c < 3; c++)
		{
			panels[c] = Ui(items[c] + "Panel", storeScreen);
			prices[c] = new Text[3];
			for (int i = 0; i < 3; i++)
			{
				// The names run from "glasses1" to "cap3". Copying the name into a local for each
				// iteration gives every listener its own item name.
				string item = items[c] + (i + 1);
				// Each item is both a button and a Text, the price text the store writes to, so
				// Host.Show lists it with its text and as a button.
				prices[c][i] = Btn(item, panels[c], () => shop.storeButtons(item)).AddComponent<Text>();
			}
			shop.equipedText[c] = Label(items[c] + "Equiped", panels[c]);
		}
		shop.glassesPanel = panels[0];
		// Only the glasses panel starts shown. The footwear and cap panels are switched off.
		shop.footwearPanel = Off(panels[1]);
		shop.capPanel = Off(panels[2]);
		shop.glassesText = prices[0];
		shop.footwearText = prices[1];
		shop.capText = prices[2];
		GameObject getCash = Popup("getCash", storeScreen, "Watch a video to get it?");
		Btn("GetCash", getCash, shop.ShowAd);
		Popup("noVideo", storeScreen, "No video is available");
		// The panel is hidden by zero scale like the popups. Its two labels inherit that zero
		// scale through the parent chain.
		GameObject sorryCongo = Ui("sorryCongo", storeScreen);
		sorryCongo.transform.localScale = Vector3.zero;
		Label("mainText", sorryCongo);
		Label("discription", sorryCongo);

		LevelSelection_Script levels = selectMode.AddComponent<LevelSelection_Script>();
		levels.FreeStyle = freeStyle;
		levels.Tourni = tourni;
		foreach (string name in new[] { "GamePlay100M", "GamePlay200M", "GamePlay400M", "FreeStyle", "ChampionShip" })
		{
			// These button names are the ones LevelSelection_Script.BtnController switches on.
			// Tapping a distance button only stores the race name; it switches no screen.
			string button = name;
			Btn(name, selectMode, () => levels.BtnController(button));
		}

		FreeStyle_Script styles = freeStyle.AddComponent<FreeStyle_Script>();
		styles.SelectMode = selectMode;
		styles.Loading = loading;
		Btn("ButterFly", freeStyle, styles.ButterFly);
		// The rects of the three style buttons are kept so their lock buttons can be placed
		// exactly over them.
		Rect back = Btn("BackStroke", freeStyle, styles.BackStroke).GetComponent<RectTransform>().rect;
		Rect breast = Btn("BreastStroke", freeStyle, styles.BreastStroke).GetComponent<RectTransform>().rect;
		Rect scuba = Btn("ScobeSwim", freeStyle, styles.ScobeSwim).GetComponent<RectTransform>().rect;
		Rect free = Btn("FreeStyleAnim", freeStyle, styles.FreeStyleAnim).GetComponent<RectTransform>().rect;
		// A lock button is created later over the same rect as its style button. While the lock is
		// on screen, Host.Click hands a tap on "ScobeSwim" to "ScubaStyleLock" instead. ButterFly
		// has no lock.
		styles.ScubaStyleLock = Btn("ScubaStyleLock", freeStyle, () => styles.BtnController("ScubaStyleLock"), scuba);
		styles.BackStyleLock = Btn("BackStrokeLock", freeStyle, () => styles.BtnController("BackStrokeLock"), back);
		styles.BreastStyleLock = Btn("BreastStrokeLock", freeStyle, () => styles.BtnController("BreastStrokeLock"), breast);
		styles.FreeStyleLock = Btn("FreeStyleLock", freeStyle, () => styles.BtnController("FreeStyleLock"), free);
		styles.popus = Label("popus", freeStyle, "Watch a video to unlock this style?").gameObject;
		Btn("Yes", styles.popus, () => styles.BtnController("Yes"));
		Btn("No", styles.popus, () => styles.BtnController("No"));
		// The popup is switched off after its Yes and No buttons are added, so they start hidden
		// with it.
		Off(styles.popus);
		styles.FailPopUp = Off(Label("FailPopUp", freeStyle, "No video is available").gameObject);
		styles.Success = Off(Label("Success", freeStyle, "Style unlocked!").gameObject);
		Btn("BackButton", freeStyle, () => styles.BtnController("BackButton"));

		ChampionShip_Rounds rounds = tourni.AddComponent<ChampionShip_Rounds>();
		rounds.Loading = loading;
		rounds.Tourni = tourni;
		rounds.SelectMode = selectMode;
		Action[] plays = { rounds.Round1, rounds.Round2, rounds.QuarerFinal, rounds.SemiFinal, rounds.Final };
		string[] names = { "Round1", "Round2", "Quater Final", "Semi Final", "Final" };
		// "Quater Final" and "Semi Final" contain spaces. Host.Command takes everything after the
		// first space as the name, so "click Quater Final" still finds the button.
		for (int i = 0; i < 5; i++)
			Btn(names[i], tourni, plays[i]).AddComponent<Animator>();
		Btn("TourniBack", tourni, rounds.Back);

		// This panel's levelName is left empty, so enabling it loads
		// LevelSelection_Script.loadedLevelName.
		loading.AddComponent<Loading_Script>();

		// The showroom bikes and every screen except Menu start switched off. Once hidden, the
		// screens can be shown only by the scripts.
		foreach (GameObject o in new[] { country, bikes, bikeScreen, buySuccess, buyFailed, storeScreen, selectMode, freeStyle, tourni, loading })
			Off(o);
	}

	static void Race()
	{
		// Resetting the slot lays out the HUD the same way on every race load, including restarts.
		slot = 0;
		Obj("AdController").AddComponent<Ad_Controller>();
		Spline track = Loop(Obj("Track"), 50);
		// The player and all five opponents are placed at this point. The Start_Gate marker is
		// placed here too.
		Vector3 start = track.GetPositionOnSpline(0);

		GameObject player = Obj("Player");
		// The tag is set before any script runs, so a lookup by the "Player" tag finds this
		// object.
		player.tag = "Player";
		player.transform.position = start;
		player.AddComponent<Animator>();
		player.AddComponent<AudioSource>();
		player.AddComponent<Collider>().radius = 1;
		PlayerAnimator rider = player.AddComponent<PlayerAnimator>();
		rider.spline = track;
		rider.wrapMode = WrapMode.Loop;
		rider.speed = PlayerSpeed;
		Obj("SwimmingGlasses", player);
		Obj("Swimming_Nose_Clip", player);
		GameObject body = Obj("Rider", player);
		body.AddComponent<MeshRenderer>();
		// The two materials are named so that the player's skin choice shows up by name.
		body.AddComponent<playerSkinChanger>().skin = new[] { new Material { name = "Plain" }, new Material { name = "Cap" } };
		GameObject bikes = Obj("Bikes", player);
		PlayerCycleActive cycles = bikes.AddComponent<PlayerCycleActive>();
		cycles.PlayerCycle = new GameObject[6];
		for (int i = 0; i < 6; i++)
		{
			cycles.PlayerCycle[i] = Obj("PlayerCycle" + (i + 1), bikes);
			cycles.PlayerCycle[i].AddComponent<Animation>();
			cycles.PlayerCycle[i].AddComponent<play_anim>();
			// All six cycles start switched off, and each has an Animation and a play_anim.
			Off(cycles.PlayerCycle[i]);
		}

		GameObject[] enemies = new GameObject[5];
		for (int i = 0; i < 5; i++)
		{
			enemies[i] = Obj("Peggy_Changed (" + (i + 1) + ")");
			enemies[i].transform.position = start;
			enemies[i].AddComponent<Animator>();
			enemies[i].AddComponent<Collider>().radius = 1;
			AIAnimator ai = enemies[i].AddComponent<AIAnimator>();
			ai.spline = track;
			ai.wrapMode = WrapMode.Loop;
			// Opponent i runs at PlayerSpeed + 0.005 × (i + 1). For i = 0 that is 0.115, and for i
			// = 4 it is 0.135.
			ai.speed = PlayerSpeed + 0.005f * (i + 1);
		}

		// The finish line is a trigger at t = 0.5 on the track, and the door is one at t = 0.05.
		// Both use Trigger's radius of 3.
		LapSystem laps = Trigger("FinishLine", track, 0.5f).AddComponent<LapSystem>();
		Obj("Start_Gate").transform.position = start;
		DoorEnter doorEnter = Trigger("Door", track, 0.05f).AddComponent<DoorEnter>();
		doorEnter.Cycle = player;

		GameObject rivals = Obj("Rivals");
		Knockout_Cycle knockout = rivals.AddComponent<Knockout_Cycle>();
		knockout.Dalmatian = Obj("Dalmatian", rivals);
		knockout.dog1 = Obj("dog1", rivals);
		knockout.Chart = Obj("Chart", rivals);
		knockout.Dobermann = Obj("Dobermann", rivals);
		knockout.Dobermann1 = Obj("Dobermann1", rivals);

		GameObject raceCamera = Obj("RaceCamera");
		raceCamera.AddComponent<Camera>();
		// The race camera starts off. Start_timer holds it, and Switch_Cam is given it as the main
		// camera.
		Off(raceCamera);
		GameObject timer = Obj("Timer");
		timer.AddComponent<Start_timer>().Cam = raceCamera;
		// BombDisposeTimer, as shown in its own file, counts its 60 seconds down from "GO" until
		// the mission is complete or the game is over.
		timer.AddComponent<BombDisposeTimer>();
		timer.AddComponent<MissionComplete>();
		GameObject introCams = Obj("IntroCams");
		Switch_Cam switchCam = introCams.AddComponent<Switch_Cam>();
		switchCam.cameraMain = raceCamera;
		switchCam.Cams = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			switchCam.Cams[i] = Obj("IntroCam" + (i + 1), introCams);
			switchCam.Cams[i].AddComponent<Camera>();
			// The three intro cameras start switched off under IntroCams.
			Off(switchCam.Cams[i]);
		}

		GameObject hud = Ui("HUD", null);
		GuiController gui = hud.AddComponent<GuiController>();
		gui.enemies = enemies;
		gui.anim = player.GetComponent<Animator>();
		// The countdown object has no rect, so Host.Show lists it only if a Text, Button or
		// RawImage is added to it.
		gui.THREtwoOneGo = Off(Obj("THREtwoOneGo", hud));
		gui.ObjectivePanel = Obj("ObjectivePanel", hud);
		gui.GamePlayPanel = Ui("GamePlayPanel", hud);
		HudButtons(gui, gui.GamePlayPanel, "Pause");
		laps.Lapcounter = Label("Lapcounter", gui.GamePlayPanel);
		gui.txt_playerPosition = Label("txt_playerPosition", gui.GamePlayPanel);
		Label("LevelName", gui.GamePlayPanel).gameObject.AddComponent<showLevelName>();
		rider.StaminaStrip = Image("StaminaStrip", gui.GamePlayPanel);
		// Neither scale axis is zero, so the strip counts as on screen. Its rect centre is not
		// moved by scale, only by localPosition.
		rider.StaminaStrip.transform.localScale = new Vector3(2, 0.09376267f, 1);
		rider.buttonArray = new GameObject[11];
		// The eleven meter images fill eleven consecutive grid cells.
		for (int i = 0; i < 11; i++)
			rider.buttonArray[i] = Image("Meter" + (i + 1), gui.GamePlayPanel);
		gui.flags = Flags(gui.GamePlayPanel);
		gui.waterSplash = Obj("waterSplash", gui.GamePlayPanel);
		// The gate sign is shown from the start, since it is not switched off here.
		doorEnter.Img = Label("GateSign", gui.GamePlayPanel, "Ride through the gate!").gameObject;

		gui.PausePanel = Ui("PausePanel", hud);
		HudButtons(gui, gui.PausePanel, "Resume", "Restart", "Menu");
		gui.GameOverPanel = Ui("GameOverPanel", hud);
		gui.GameOverPanel.AddComponent<Video>();
		gui.gameOverReasonText = Label("gameOverReasonText", gui.GameOverPanel);
		gui.go_txt_playerPosition = Label("go_txt_playerPosition", gui.GameOverPanel);
		HudButtons(gui, gui.GameOverPanel, "Restart", "Menu");
		Btn("VideoReward", gui.GameOverPanel, gui.ShowAd);
		Popup("failvideo", gui.GameOverPanel, "No video is available");
		Popup("congo", gui.GameOverPanel, "+200 Reward");
		gui.MissionCompletePanel = Ui("MissionCompletePanel", hud);
		HudButtons(gui, gui.MissionCompletePanel, "Next", "Menu");
		gui.missionBonusText = Label("missionBonusText", gui.MissionCompletePanel);
		gui.timeBonusText = Label("timeBonusText", gui.MissionCompletePanel);
		gui.totalScoreText = Label("totalScoreText", gui.MissionCompletePanel);
		gui.medals = new GameObject[3];
		string[] medals = { "Gold", "Silver", "Bronze" };
		for (int i = 0; i < 3; i++)
			gui.medals[i] = Off(Image(medals[i], gui.MissionCompletePanel));
		gui.loadingPanel = Ui("loadingPanel", hud);
		gui.loadingPanel.AddComponent<Loading_Script>();
		gui.menuLoadingPanel = Ui("menuLoadingPanel", hud);
		// A set levelName makes this panel return to the menu. loadingPanel has none, so it loads
		// the chosen race instead.
		gui.menuLoadingPanel.AddComponent<Loading_Script>().levelName = "Menu";
		// Only the gameplay panel stays shown. Pause, game over, mission complete and both loading
		// panels start switched off.
		foreach (GameObject o in new[] { gui.PausePanel, gui.GameOverPanel, gui.MissionCompletePanel, gui.loadingPanel, gui.menuLoadingPanel })
			Off(o);

		gui.fad = Image("fad", hud);
		((RectTransform)gui.fad.transform).rect = new Rect(0, 0, 1024, 768);
		// Its white colour has zero alpha, which makes it fully transparent.
		gui.fad.GetComponent<RawImage>().color = new Color(1, 1, 1, 0);
		// Created last and covering the whole screen, this image is the final candidate for every
		// tap in Host.Click. A tap stays with its target only if a component here acts as an
		// ICanvasRaycastFilter that rejects the point.
		gui.fad.AddComponent<GraphicIgnoreRaycast>();
	}
}
