// Does the Unity player's part on the console: lays out the scene, calls Start, passes the clicks.
using System;
using System.Linq;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Clears the static scene so earlier loads leave nothing behind, then adds the five buzzers
	/// first, since Scene reads the first five entries as buzzers.
	/// </summary>
	public static MainGame Load()
	{
		GameObject.scene.Clear();
		for (int b = 1; b < 6; b++)
			new GameObject { name = "Buzzer" + b };
		var game = new MainGame { letter = new Transform(), infoT = new Texture { name = "info" }, closeT = new Texture { name = "close" }, info = new Texture { name = "Κρεμάλα" } };
		for (int k = 0; k < 24; k++)
			game.grammaT[k] = new Texture { name = "ΑΒΓΔΕΖΗΘΙΚΛΜΝΞΟΠΡΣΤΥΦΧΨΩ".Substring(k, 1) };
		game.Start();
		return game;
	}

	public static void Click(MainGame game, string label)
	{
		// The first pass sees the click, so the button whose text equals label returns true; the
		// second pass, with drawn emptied, records what the screen shows afterwards.
		GUI.click = label;
		game.OnGUI();
		GUI.click = null;
		GUI.drawn.Clear();
		game.OnGUI();
	}

	/// <summary>
	/// Example: tagged slots with clips "Α" and none, and buzzer one coloured (0.5, 0, 0), give "Α_
	/// Xoooo".
	/// </summary>
	public static string Scene() =>
		string.Concat(GameObject.scene.Where(o => o.active && o.tag != null).Select(o => o.animation.clip == null ? "_" : o.renderer.material.mainTexture.name))
		+ " " + string.Concat(GameObject.scene.Take(5).Select(o => o.renderer.material.color == new Color(0.5f, 0, 0) ? "X" : "o"));

	public static void Main()
	{
		var game = Load();
		// The first pass runs with an empty label before any input; the loop ends when ReadLine
		// returns null.
		for (string line = ""; line != null; line = Console.ReadLine())
		{
			Click(game, line);
			Console.WriteLine(string.Join(" | ", GUI.drawn) + "\n" + Scene());
		}
	}
}
