// The console host: does the engine's part for the game and no more. It builds the scenes (see
// Scenes.cs), loads the menu, steps the frames and turns typed commands into a player's input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Host
{
	readonly TextWriter output;
	HashSet<string> lastFrame = new HashSet<string>();
	HashSet<string> thisFrame = new HashSet<string>();

	public Host(TextWriter output)
	{
		this.output = output;
		Engine.output = Print;
		Scenes.Register();
	}

	public static void Main()
	{
		PlayerPrefs.Load("PlayerPrefs.txt");
		Host host = new Host(Console.Out);
		host.Start();
		string line;
		while ((line = Console.ReadLine()) != null)
			host.Command(line);
		PlayerPrefs.Save();
	}

	/// <summary>Loads the menu, the game's first scene, and runs its first frame.</summary>
	public void Start()
	{
		SceneManager.LoadScene("Menu");
		Frame();
		Frame();
	}

	/// <summary>What the scripts log; a line that the frame before also logged is not printed again.</summary>
	void Print(string line)
	{
		if (!lastFrame.Contains(line))
			output.WriteLine(line);
		thisFrame.Add(line);
	}

	void Frame()
	{
		Engine.Step();
		HashSet<string> done = lastFrame;
		lastFrame = thisFrame;
		thisFrame = done;
		thisFrame.Clear();
	}

	public void Command(string line)
	{
		line = line.Trim();
		int space = line.IndexOf(' ');
		string verb = space < 0 ? line : line.Substring(0, space);
		string argument = space < 0 ? "" : line.Substring(space + 1);
		switch (verb)
		{
			case "click": Click(argument); break;
			case "hold": Run(argument, true); break;
			case "wait": Run(argument, false); break;
			case "type": Type(argument); break;
			case "back":
				Engine.keyUp = KeyCode.Escape;
				Frame();
				Engine.keyUp = KeyCode.None;
				break;
			case "show": Show(); break;
			case "": break;
			default: output.WriteLine("Unknown command: " + line); break;
		}
	}

	/// <summary>Active, scaled to zero neither itself nor through a parent, and a rect's centre, moved by
	/// its own and its parents' localPosition, inside the screen.</summary>
	static bool OnScreen(GameObject o)
	{
		if (!o.activeInHierarchy)
			return false;
		RectTransform rect = o.transform as RectTransform;
		Vector3 centre = rect != null ? rect.rect.center : new Vector2();
		for (Transform t = o.transform; t != null; t = t.parent)
		{
			if (t.localScale.x == 0 || t.localScale.y == 0)
				return false;
			centre += t.localPosition;
		}
		return rect == null || new Rect(0, 0, Screen.width, Screen.height).Contains(centre);
	}

	static bool Graphic(GameObject o)
	{
		return o.GetComponent<Button>() != null || o.GetComponent<Text>() != null || o.GetComponent<RawImage>() != null;
	}

	/// <summary>A tap lands on the last created graphic over the target's centre that lets it hit, else on the target.</summary>
	void Click(string name)
	{
		List<GameObject> screen = Engine.objects.FindAll(OnScreen);
		int at = screen.FindLastIndex(o => o.name == name);
		if (at < 0)
		{
			output.WriteLine(name + " is not on the screen.");
			return;
		}
		RectTransform target = screen[at].transform as RectTransform;
		Vector2 centre = target != null ? target.rect.center : new Vector2(-1, -1);
		GameObject hit = screen[at];
		for (int i = at + 1; i < screen.Count; i++)
		{
			RectTransform r = screen[i].transform as RectTransform;
			if (r == null || !r.rect.Contains(centre) || !Graphic(screen[i]))
				continue;
			ICanvasRaycastFilter filter = screen[i].GetComponent<ICanvasRaycastFilter>();
			if (filter == null || filter.IsRaycastLocationValid(centre, null))
				hit = screen[i];
		}
		Button button = hit.GetComponent<Button>();
		if (button != null && button.interactable)
			button.onClick.Invoke();
		else
			output.WriteLine("The tap on " + name + " landed on " + hit.name + ": nothing happened.");
		Frame();
	}

	/// <summary>Runs frames for that much game time, with the screen touched or not.</summary>
	void Run(string argument, bool touched)
	{
		float seconds;
		if (!float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds) || seconds < 0)
		{
			output.WriteLine("Not a number of seconds: " + argument);
			return;
		}
		Engine.mouseButton = touched;
		for (int i = (int)Math.Round(seconds / Engine.FrameTime); i > 0; i--)
			Frame();
		Engine.mouseButton = false;
	}

	void Type(string text)
	{
		if (Engine.keyboard == null || Engine.keyboard.done)
		{
			output.WriteLine("No on-screen keyboard is open.");
			return;
		}
		Engine.keyboard.text = text;
		Engine.keyboard.done = true;
		Frame();
	}

	void Show()
	{
		output.WriteLine("Scene " + Engine.sceneName);
		foreach (GameObject o in Engine.objects)
		{
			if (!OnScreen(o))
				continue;
			string parts = "";
			Text text = o.GetComponent<Text>();
			if (text != null)
				parts += " \"" + text.text + "\"";
			Button button = o.GetComponent<Button>();
			if (button != null)
				parts += button.interactable ? " [button]" : " [button, not interactable]";
			RawImage image = o.GetComponent<RawImage>();
			if (image != null)
				parts += " " + image.color;
			if (parts != "")
				output.WriteLine("  " + o.name + parts);
		}
		foreach (string label in Engine.labels)
			output.WriteLine("  label \"" + label + "\"");
	}
}
