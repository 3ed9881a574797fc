// The game's start: plays the Unity engine's part for the main scene. It builds the scene, runs
// frames, relays typed clicks, keys and contacts, and prints what the player would see.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	const float FrameTime = 1f / 60f;

	public static void Main()
	{
		MainScene.Build();
		// At 1/60 s the first frame reaches about 0.0167 s, short of the 0.02 s fixed step, so
		// Start and Update run but no FixedUpdate before the labels are printed.
		Frames.Run(FrameTime);
		foreach (KeyValuePair<GameObject, (bool, Vector3, string)> shown in Snapshot())
		{
			if (!string.IsNullOrEmpty(shown.Value.Item3))
				Console.WriteLine(shown.Key.name + ": \"" + shown.Value.Item3 + "\"");
		}
		while (!Application.isQuitting)
		{
			Dictionary<GameObject, (bool, Vector3, string)> before = Snapshot();
			string line = Console.ReadLine();
			try
			{
				// A null line means the input has ended; Quit then sets isQuitting, which ends
				// this loop.
				if (line == null || line.Trim() == "quit")
					Application.Quit();
				else
					Follow(line.Trim());
			}
			catch (Exception exception)
			{
				// Parsing failures land here, such as a bad number after wait or an unknown key
				// name; the report below still runs.
				Console.WriteLine("Can't follow \"" + line + "\": " + exception.Message);
			}
			Report(before, Snapshot());
		}
	}

	/// <summary>
	/// wait seconds; key KeyCode; or object, method and an optional argument.
	/// </summary>
	static void Follow(string line)
	{
		// At most three parts, so the argument after the method may itself contain spaces.
		string[] words = line.Split(new char[] { ' ' }, 3);
		if (words[0] == "wait")
		{
			// The seconds become whole frames: wait 0.5 gives 0.5 / (1/60) = 30 frames, and wait
			// 0.01 rounds 0.6 up to 1.
			int frames = (int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) / FrameTime);
			for (int frame = 0; frame < frames && !Application.isQuitting; frame++)
				Frames.Run(FrameTime);
		}
		else if (words[0] == "key")
		{
			Frames.Press((KeyCode)Enum.Parse(typeof(KeyCode), words[1]));
			// One frame is run so GetKeyDown sees the press during it.
			Frames.Run(FrameTime);
		}
		else
		{
			GameObject target = GameObject.Find(words[0]);
			if (target == null || words.Length < 2)
				Console.WriteLine("No active object named \"" + words[0] + "\", or no method given.");
			else if (words.Length == 2)
				target.SendMessage(words[1]);
			else
				target.SendMessage(words[1], Argument(words[1], words[2]));
		}
	}

	/// <summary>
	/// An integer, a comma list of integers, or another object: a Collision with it for
	/// OnCollision methods, else its Collider.
	/// </summary>
	static object Argument(string methodName, string text)
	{
		int number;
		// For example "3" gives the int 3, "1,2" gives the int array {1, 2}, and "Coin" gives the
		// Coin object's Collider.
		if (int.TryParse(text, out number))
			return number;
		if (text.Contains(","))
			return text.Split(',').Select(int.Parse).ToArray();
		GameObject other = GameObject.Find(text);
		if (other == null)
			throw new ArgumentException("no active object named \"" + text + "\"");
		// Unity's OnCollision callbacks take a Collision, while its trigger callbacks take a
		// Collider.
		if (methodName.StartsWith("OnCollision"))
			return new Collision(other);
		return other.GetComponent<Collider>();
	}

	static Dictionary<GameObject, (bool, Vector3, string)> Snapshot()
	{
		Dictionary<GameObject, (bool, Vector3, string)> states = new Dictionary<GameObject, (bool, Vector3, string)>();
		foreach (GameObject gameObject in Frames.Objects)
		{
			Text label = gameObject.GetComponent<Text>();
			states[gameObject] = (gameObject.activeSelf, gameObject.transform.position, label == null ? null : label.text);
		}
		return states;
	}

	static void Report(Dictionary<GameObject, (bool, Vector3, string)> before, Dictionary<GameObject, (bool, Vector3, string)> after)
	{
		// An object missing from the later snapshot has left Frames.Objects, so it is reported
		// destroyed.
		foreach (GameObject gone in before.Keys.Where(gameObject => !after.ContainsKey(gameObject)))
			Console.WriteLine(gone.name + " destroyed");
		foreach (KeyValuePair<GameObject, (bool, Vector3, string)> now in after)
		{
			(bool, Vector3, string) was;
			string name = now.Key.name;
			if (!before.TryGetValue(now.Key, out was))
				Console.WriteLine(name + " created");
			else
			{
				if (now.Value.Item3 != was.Item3)
					Console.WriteLine(name + ": \"" + now.Value.Item3 + "\"");
				if (now.Value.Item1 != was.Item1)
					Console.WriteLine(name + (now.Value.Item1 ? " shown" : " hidden"));
				// Positions are compared exactly, so any change, however small, is printed.
				if (!now.Value.Item2.Equals(was.Item2))
					Console.WriteLine(name + " moved to " + now.Value.Item2);
			}
		}
	}
}
