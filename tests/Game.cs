using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The game from a fresh start, as a new process would have it, played through the host's commands.</summary>
class Game
{
	public readonly Host host;
	public readonly StringWriter log = new StringWriter();

	public Game(bool menu = true)
	{
		Engine.Reset();
		PlayerPrefs.DeleteAll();
		GoogleMobileAdsDemoScript.mInstance = null;
		RateUs_Script.counterRate = 0;
		NameText.Text = "Enter Your Name";
		LevelSelection_Script.loadedLevelName = "GamePlay100M";
		LevelSelection_Script.modeSelection = null;
		PlayerSelection_Script.BIKEIndex = 0;
		host = new Host(log);
		if (menu)
			host.Start();
	}

	public void Play(params string[] commands)
	{
		foreach (string command in commands)
			host.Command(command);
	}

	/// <summary>Any object of that name, active or not.</summary>
	public static GameObject Obj(string name)
	{
		return Engine.objects.Find(o => o.name == name);
	}

	public static T Get<T>(string name)
	{
		return Obj(name).GetComponent<T>();
	}

	public static string Text(string name)
	{
		return Get<UnityEngine.UI.Text>(name).text;
	}

	public static bool Shown(string name)
	{
		GameObject o = GameObject.Find(name);
		return o != null && o.transform.localScale.x != 0;
	}

	/// <summary>From the menu to the bike screen.</summary>
	public void Bikes(string country = "Russia")
	{
		Play("click MenuPlay", "click " + country);
	}

	/// <summary>From the bike screen through the store and the mode screen into a race.</summary>
	public void Race(string mode, string choice, string distance = "GamePlay100M")
	{
		Play("click Play", "wait 2.5", "click StoreNext", "click " + distance, "click " + mode, "click " + choice, "wait 0.1");
	}

	/// <summary>Holds from GO until the stamina is nearly gone, then waits for the panel.</summary>
	public void Win()
	{
		Play("wait 4", "hold 18", "wait 3");
	}

	public void NoErrors()
	{
		Assert.True(Engine.errors == 0, log.ToString());
	}
}
