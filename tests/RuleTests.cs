/*
 * Checks the rules behind play, both in isolation and through the Game harness. A theory drives a
 * LapSystem finish line directly with six bare racers to check position and the win or loss it
 * brings in each mode. The other tests script the game through lost races, round gating, short
 * funds, unequipping, locked styles, skipped videos, back navigation and an empty name.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

/// <summary>The rules, branches and error paths that the game's play rests on.</summary>
public class RuleTests
{
	/// <summary>Six racers, less those knocked out, cross the finish line of a two-lap race; the player crosses after ahead others on the last lap.</summary>
	[Theory]
	[InlineData("ChampionShip", 0, true, 1)]
	[InlineData("ChampionShip", 0, true, 1, 1)]
	[InlineData("ChampionShip", 1, false, 2)]
	[InlineData("FreeStyle", 2, true, 3)]
	[InlineData("FreeStyle", 3, false, 4)]
	public void LapSystemDecidesTheRaceByPosition(string mode, int ahead, bool win, int position, int knockedOut = 0)
	{
		// Pins GuiController.rand and clears both result flags so each case starts with no
		// outcome.
		new Game(false);
		LevelSelection_Script.modeSelection = mode;
		GuiController.rand = 2;
		GuiController.missionComplete = GuiController.gameOver = false;
		GameObject finish = new GameObject("FinishLine", typeof(Collider), typeof(LapSystem));
		finish.GetComponent<Collider>().isTrigger = true;
		finish.GetComponent<LapSystem>().Lapcounter = new GameObject("Lapcounter", typeof(Text)).GetComponent<Text>();
		// Racers wait at x 10, off the line, and rivals get a disabled AIAnimator; the last
		// knockedOut racers are made inactive, so knockedOut 1 leaves racer 5 out.
		GameObject[] racers = new GameObject[6];
		for (int i = 0; i < 6; i++)
		{
			racers[i] = new GameObject(i == 0 ? "Player" : "Peggy_Changed (" + i + ")", typeof(Collider));
			racers[i].transform.position = new Vector3(10, 0, 0);
			if (i > 0)
				racers[i].AddComponent<AIAnimator>().enabled = false;
			racers[i].SetActive(i < 6 - knockedOut);
		}
		racers[0].tag = "Player";
		// One step registers the starting positions before any racer crosses.
		Engine.Step();
		// Every active racer crosses once for lap one; then `ahead` rivals finish lap two before
		// the player, so the position is ahead + 1, for example 2 ahead gives 3rd.
		foreach (GameObject racer in racers)
			if (racer.activeSelf)
				Cross(racer);
		for (int i = 1; i <= ahead; i++)
			Cross(racers[i]);
		Cross(racers[0]);
		// In the cases given, ChampionShip wins only in 1st, while FreeStyle wins in 3rd and loses
		// in 4th.
		Assert.Equal(win, GuiController.missionComplete);
		Assert.Equal(!win, GuiController.gameOver);
		Assert.Equal(position, LapSystem.PlayerPosition);
		// The finish shows 2/2 and switches its own collider off.
		Assert.Equal("2/2", finish.GetComponent<LapSystem>().Lapcounter.text);
		Assert.False(finish.GetComponent<Collider>().enabled);
		Assert.Equal(0, Engine.errors);
	}

	/// <summary>
	/// Moves into the trigger at the origin and back out with a step after each move, so each call
	/// gives one entry and one exit.
	/// </summary>
	static void Cross(GameObject racer)
	{
		racer.transform.position = Vector3.zero;
		Engine.Step();
		racer.transform.position = new Vector3(10, 0, 0);
		Engine.Step();
	}

	[Fact]
	public void NeverTouchingLosesAndRestartRunsTheRaceAgain()
	{
		Game game = new Game();
		game.Bikes();
		game.Race("ChampionShip", "Round1");
		// Never tapping for 20 s finishes 6th with the tap reason, leaves round 1 and Reward 0,
		// and shows Dalmatian.
		game.Play("wait 20");
		Assert.NotNull(GameObject.Find("GameOverPanel"));
		Assert.Equal("6th", Game.Text("go_txt_playerPosition"));
		Assert.Equal("You must tap  'Quickly'  to win the Race !!!", Game.Text("gameOverReasonText"));
		Assert.Equal(1, PlayerPrefs.GetInt("round"));
		Assert.Equal(0, PlayerPrefs.GetInt("Reward"));
		Assert.True(Game.Obj("Dalmatian").activeSelf);
		// Restart clears the game over panel and resets the lap counter to 0/2.
		game.Play("click Restart", "wait 0.1");
		Assert.Null(GameObject.Find("GameOverPanel"));
		Assert.Equal("0/2", Game.Text("Lapcounter"));
		game.NoErrors();
	}

	[Fact]
	public void OnlyTheSavedRoundIsPlayable()
	{
		Game game = new Game();
		PlayerPrefs.SetInt("round", 3);
		game.Bikes();
		// With round 3 saved, clicking Round1 does nothing, as the log shows.
		game.Play("click Play", "wait 2.5", "click StoreNext", "click ChampionShip", "click Round1");
		Assert.Contains("landed on Round1: nothing happened", game.log.ToString());
		// Only Quater Final is active and animating; Final stays still, and playing keeps round 3
		// stored.
		Assert.True(Game.Get<Button>("Quater Final").interactable);
		Assert.True(Game.Get<Animator>("Quater Final").enabled);
		Assert.False(Game.Get<Animator>("Final").enabled);
		game.Play("click Quater Final", "wait 0.1");
		Assert.Equal("GamePlay100M", Engine.sceneName);
		Assert.Equal(3, PlayerPrefs.GetInt("round"));
		game.NoErrors();
	}

	[Fact]
	public void TooLittleMoneyBuysNothing()
	{
		Game game = new Game();
		// 999 coins is one short of the 1000 shown as the second bike's price.
		PlayerPrefs.SetInt("TotalCoins", 999);
		game.Bikes();
		game.Play("click Next", "click Buy");
		Assert.NotNull(GameObject.Find("buyPopUpFailed"));
		Assert.Null(GameObject.Find("buyPopUpSuccess"));
		game.Play("click buyBack");
		Assert.NotNull(GameObject.Find("Bi_CycleSelection"));
		Assert.Equal(0, PlayerPrefs.GetInt("isBIKE1Purchased"));
		Assert.Equal(999, PlayerPrefs.GetInt("TotalCoins"));
		// With no Reward points, a cap reports insufficient cash and offers getCash.
		game.Play("click Next", "click Previous", "click Play", "wait 2.5", "click Caps", "click cap1");
		Assert.Equal("Insufficient cash!", Game.Text("discription"));
		Assert.True(Game.Shown("getCash"));
		// With no video ready, GetCash shows noVideo for less than 2.1 s and buys nothing.
		game.Play("click GetCash");
		Assert.True(Game.Shown("noVideo"));
		Assert.False(Game.Shown("getCash"));
		game.Play("wait 2.1");
		Assert.False(Game.Shown("noVideo"));
		Assert.False(Game.Shown("sorryCongo"));
		Assert.Equal("", PlayerPrefs.GetString("cap1"));
		game.NoErrors();
	}

	[Fact]
	public void AnUnequippedItemStaysOffTheRider()
	{
		Game game = new Game();
		// 300 points buy glasses1, and each further click on it toggles equipped, so four clicks
		// end unequipped.
		PlayerPrefs.SetInt("Reward", 300);
		game.Bikes();
		game.Play("click Play", "wait 2.5", "click glasses1", "click glasses1");
		Assert.Equal("UnEquiped", Game.Text("glassesEquiped"));
		game.Play("click glasses1");
		Assert.Equal("Equiped", Game.Text("glassesEquiped"));
		game.Play("click glasses1", "click StoreNext", "click GamePlay100M", "click FreeStyle", "click ButterFly", "wait 0.1");
		// Unequipped items race with zero scale and the Plain material.
		Assert.Equal(Vector3.zero, Game.Obj("SwimmingGlasses").transform.localScale);
		Assert.Equal(Vector3.zero, Game.Obj("Swimming_Nose_Clip").transform.localScale);
		Assert.Equal("Plain", Game.Get<Renderer>("Rider").material.name);
		game.NoErrors();
	}

	[Fact]
	public void ALockedStyleStaysLockedUntilItsVideoFinishes()
	{
		Game game = new Game();
		game.Bikes();
		// No closes the prompt; Yes with no video ready shows FailPopUp.
		game.Play("click Play", "wait 2.5", "click StoreNext", "click FreeStyle", "click BackStroke", "click No");
		Assert.Null(GameObject.Find("popus"));
		game.Play("click BackStroke", "click Yes");
		Assert.NotNull(GameObject.Find("FailPopUp"));
		// A skipped video leaves backlock at 0, so the style still prompts and the scene stays
		// Menu.
		Advertisement.MakeReady(ShowResult.Skipped);
		game.Play("click BackStroke", "click Yes");
		Assert.Equal(0, PlayerPrefs.GetInt("backlock"));
		game.Play("wait 3.1");
		Assert.Null(GameObject.Find("FailPopUp"));
		game.Play("click BackStroke");
		Assert.NotNull(GameObject.Find("popus"));
		Assert.Equal("Menu", Engine.sceneName);
		game.NoErrors();
	}

	[Fact]
	public void ASkippedVideoGrantsNothing()
	{
		Game game = new Game();
		Advertisement.MakeReady(ShowResult.Skipped);
		game.Bikes();
		// With every video skipped, no bike, points, coins or congratulation screens are granted.
		game.Play("click Next", "click Watch", "click VideoReward", "click BringPopUp", "click VideoYes");
		Assert.Equal(0, PlayerPrefs.GetInt("isBIKE1Purchased"));
		Assert.Equal(0, PlayerPrefs.GetInt("Reward"));
		Assert.Equal(0, PlayerPrefs.GetInt("TotalCoins"));
		Assert.False(Game.Shown("congo"));
		Assert.False(Game.Shown("Congratulations"));
		// A skipped GetCash video does not buy glasses1.
		game.Play("click Previous", "click Play", "wait 2.5", "click glasses1", "click GetCash");
		Assert.Equal("", PlayerPrefs.GetString("glasses1"));
		game.NoErrors();
	}

	[Fact]
	public void BackPathsReturnToTheScreenBefore()
	{
		Game game = new Game();
		game.Play("click MenuPlay", "click CountryBack");
		Assert.NotNull(GameObject.Find("Menu"));
		game.Bikes();
		game.Play("click Back");
		Assert.NotNull(GameObject.Find("Country_selection"));
		Assert.Null(GameObject.Find("selectionbikes"));
		game.Play("click Russia", "click Play", "wait 2.5", "click StoreBack");
		Assert.NotNull(GameObject.Find("Bi_CycleSelection"));
		Assert.NotNull(GameObject.Find("selectionbikes"));
		game.Play("click Play", "wait 2.5", "click StoreNext", "click FreeStyle", "click BackButton");
		Assert.NotNull(GameObject.Find("SelectMode"));
		game.Play("click ChampionShip", "click TourniBack");
		Assert.NotNull(GameObject.Find("SelectMode"));
		Assert.Null(GameObject.Find("Tourni"));
		game.NoErrors();
		// A new Game checks that the "back" command also leaves bike selection.
		game = new Game();
		game.Bikes();
		game.Play("back");
		Assert.Null(GameObject.Find("Bi_CycleSelection"));
		game.NoErrors();
	}

	[Fact]
	public void AnEmptyNameKeepsThePlaceholder()
	{
		Game game = new Game();
		// An empty name stores the placeholder text.
		game.Play("type ");
		Assert.Equal("Enter Your Name", PlayerPrefs.GetString("PlayerName"));
		game.NoErrors();
	}
}
