using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts with an empty save folder, store balances included, and the game's statics as
/// at start; Load builds the example's main scene and runs its first frame.
/// </summary>
public abstract class GameTest
{
	protected const float Frame = 1f / 60f;

	static Dictionary<FieldInfo, object> initial;

	protected GameTest()
	{
		Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString()));
		if (initial == null)
		{
			IEnumerable<Type> types = typeof(GameControl).Assembly.GetTypes().Where(type => !type.Name.Contains("<") && !type.ContainsGenericParameters);
			foreach (Type type in types)
				RuntimeHelpers.RunClassConstructor(type.TypeHandle);
			initial = types.SelectMany(type => type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)).Where(field => !field.IsLiteral && !field.IsInitOnly).ToDictionary(field => field, field => Copy(field.GetValue(null)));
		}
		foreach (KeyValuePair<FieldInfo, object> field in initial)
			field.Key.SetValue(null, Copy(field.Value));
	}

	/// <summary>
	/// A new collection with the same items, so that no test sees what another added.
	/// </summary>
	static object Copy(object value)
	{
		return value is ICollection ? Activator.CreateInstance(value.GetType(), value) : value;
	}

	protected static void Load()
	{
		MainScene.Build();
		Frames.Run(Frame);
	}

	protected static void Run(float seconds)
	{
		for (int frame = 0; frame < Math.Round(seconds / Frame); frame++)
			Frames.Run(Frame);
	}

	/// <summary>
	/// The object of that name, active or not.
	/// </summary>
	protected static GameObject Find(string name)
	{
		return Frames.Objects.FirstOrDefault(gameObject => gameObject.name == name);
	}

	protected static T Script<T>(string name) where T : class
	{
		return Find(name).GetComponent<T>();
	}

	protected static string Label(string name)
	{
		return Script<Text>(name).text;
	}

	protected static bool Shown(string name)
	{
		return Find(name).activeSelf;
	}

	protected static bool Saved()
	{
		return File.Exists(Application.persistentDataPath + "/summary.dat");
	}
}
