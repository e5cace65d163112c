using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The game keeps its state in statics, as the engine does, so the tests play one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Plays the example's scenes through the player's typed commands, on PlayerPrefs of its own.
/// </summary>
public abstract class Play
{
	protected readonly List<string> Lines = new List<string> ();
	protected readonly string Prefs = Path.Combine (Path.GetTempPath (), "sniper-" + Guid.NewGuid () + ".json");

	protected Play ()
	{
		Engine.Output = Lines.Add;
		Program.Begin (Prefs);
	}

	protected void Do (params string[] commands)
	{
		foreach (string command in commands)
			Program.Command (command);
	}

	/// <summary>The lines that these commands print.</summary>
	protected List<string> Said (params string[] commands)
	{
		Lines.Clear ();
		Do (commands);
		return Lines;
	}

	/// <summary>The show line of the first active object of that name, or null.</summary>
	protected string Shown (string name)
	{
		return Said ("show").FirstOrDefault (l => l == "  " + name || l.StartsWith ("  " + name + " "));
	}

	protected static string TextOf (string name)
	{
		return GameObject.Find (name).GetComponent<Text> ().text;
	}

	protected static bool Active (string name)
	{
		return GameObject.Find (name);
	}

	protected static List<GameObject> Enemies ()
	{
		return Engine.Objects.Where (o => o.name.StartsWith ("Enemy") && char.IsDigit (o.name[5])).ToList ();
	}

	/// <summary>Opens a mission as the level select does, and starts it once its objective is typed.</summary>
	protected void Mission (int area, int mission, bool start = true)
	{
		PlayerPrefs.SetString ("SceneName", "SMode");
		PlayerPrefs.SetInt ("SceneNumber", area);
		PlayerPrefs.SetInt ("LevelNumber", mission);
		Application.LoadLevel (3 + area);
		Do ("wait 0.02", "wait 10");
		if (start)
			Do ("click Start");
	}

	protected void Shoot (GameObject enemy, bool head = true)
	{
		Do ("aim " + enemy.name + (head ? " head" : ""), "fire", "wait 0.2");
	}
}
