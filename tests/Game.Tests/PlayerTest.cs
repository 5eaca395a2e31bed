using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine state is global, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the Player as a new launch would (the game's static fields as the program starts, the
/// given saved data, a 640x960 screen) and feeds it command lines as a person types them.
/// </summary>
public abstract class PlayerTest
{
	readonly StringWriter printed = new StringWriter();

	protected PlayerTest()
	{
		ResetStatics();
		PlayerPrefs.DeleteAll();
		Screen.SetResolution(640, 960, true);
		Engine.Out = printed;
	}

	/// <summary>Puts the game's static fields back as the program starts them.</summary>
	protected static void ResetStatics()
	{
		foreach (Type type in typeof(GameManager).Assembly.GetTypes()) {
			foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)) {
				if (!field.IsLiteral && !field.IsInitOnly) {
					field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
				}
			}
			type.TypeInitializer?.Invoke(null, null);
		}
	}

	/// <summary>Saves the given PlayerPrefs (key, value, key, value ...) and launches the Player.</summary>
	protected void Launch(params object[] prefs)
	{
		for (int i = 0; i < prefs.Length; i += 2) {
			PlayerPrefs.SetInt((string)prefs[i], (int)prefs[i + 1]);
		}
		Player.Launch();
	}

	protected void Play(string commands)
	{
		foreach (string line in commands.Split('\n')) {
			Player.Run(line);
		}
	}

	protected static GameObject Obj(string name) => Player.Find(name);

	protected static bool Active(string name) => Player.Find(name).activeInHierarchy;

	protected static string Sprite(string name) => Player.Find(name).GetComponent<UISprite>().spriteName;

	protected static int Pref(string key) => PlayerPrefs.GetInt(key);

	protected static string Scene => Engine.SceneName;

	protected string Printed => printed.ToString();
}
