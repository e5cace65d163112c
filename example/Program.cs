// The console player: plays the Unity player's part for the game's scenes (Scenes.cs), taking one
// command a line from standard input.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public const string PrefsFile = "PlayerPrefs.json";

	/// <summary>
	/// Engine.quit is tested before each read, so no line after a quit is read.
	/// </summary>
	public static void Main ()
	{
		Begin (PrefsFile);
		string line;
		while (!Engine.quit && (line = Console.ReadLine ()) != null)
			Command (line);
		// At end of input without a quit, one is sent, so Application.Quit runs and its frame
		// still sends OnApplicationQuit.
		if (!Engine.quit)
			Command ("quit");
	}

	/// <summary>Starts the game at the main menu on the PlayerPrefs kept in that file.</summary>
	public static void Begin (string prefsFile)
	{
		// Builders must be registered before Start, since Start at once loads scene 0 through
		// them.
		Scenes.Register ();
		Engine.Start (prefsFile);
	}

	public static void Command (string line)
	{
		string[] words = line.Trim ().Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		string arg = words.Length > 1 ? words[1] : "";
		// Only active objects are found, so a hidden button or toggle gets the "can't be tapped"
		// reply.
		GameObject target = GameObject.Find (arg);
		switch (words[0]) {
		case "click":
			Button button = target ? target.GetComponent<Button> () : null;
			if (button && button.enabled && button.interactable)
				button.onClick.Invoke ();
			else
				Engine.Print (arg + " can't be tapped");
			break;
		case "toggle":
			Toggle toggle = target ? target.GetComponent<Toggle> () : null;
			if (toggle)
				toggle.isOn = !toggle.isOn;
			else
				Engine.Print (arg + " can't be tapped");
			break;
		case "key":
			Input.keys.Add ((KeyCode)Enum.Parse (typeof (KeyCode), arg));
			break;
		case "aim":
			// With a third word, as in "aim Enemy3 head", the target becomes its child named Head,
			// or nothing if it has none.
			if (target && words.Length > 2)
				target = target.transform.children.Select (c => c.gameObject).FirstOrDefault (c => c.name == "Head");
			GameObject gun = GameObject.FindGameObjectWithTag ("Gun");
			if (target && gun)
				gun.transform.rotation = Quaternion.LookRotation (target.transform.position - gun.transform.position);
			else
				Engine.Print ("nothing to aim at");
			break;
		case "fire":
			Input.buttons.Add ("Fire1");
			break;
		case "wait":
			// The count is the seconds over 0.02, rounded; the loop runs one frame fewer because
			// the frame at the end of Command adds the last. "wait 1" gives 50 frames: 49 here and
			// 1 below; "wait 0" still runs that one.
			for (int frames = (int)Math.Round (float.Parse (arg, CultureInfo.InvariantCulture) / Engine.FrameTime); frames > 1; frames--)
				Engine.Frame ();
			break;
		case "show":
			Show ();
			return;
		case "quit":
			Application.Quit ();
			break;
		default:
			Engine.Print ("unknown command: " + words[0]);
			return;
		}
		// All commands but show and unknown ones advance one frame, in which the scripts see any
		// key or Fire1 added above.
		Engine.Frame ();
	}

	static void Show ()
	{
		Engine.Print ("Scene " + Engine.Levels[Application.loadedLevel] + " (" + Application.loadedLevel + ")");
		foreach (GameObject o in Engine.Objects.ToList ()) {
			string line = "  " + o.name;
			foreach (Component c in o.components.Where (c => !(c is Behaviour) || ((Behaviour)c).enabled)) {
				if (c is Text)
					line += " \"" + (((Text)c).text ?? "").Replace ("\n", "\\n") + "\"";
				if (c is Slider)
					line += " slider " + ((Slider)c).value.ToString (CultureInfo.InvariantCulture);
				if (c is Toggle)
					line += ((Toggle)c).isOn ? " on" : " off";
				if (c is Button)
					line += ((Button)c).interactable ? " [button]" : " [button, not interactable]";
				if (c is AudioSource && ((AudioSource)c).Sounding)
					line += " playing " + ((AudioSource)c).sounding.name;
			}
			Engine.Print (line);
		}
	}
}
