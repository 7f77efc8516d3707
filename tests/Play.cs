// Starts a game as a new start of the program (the host reset, the game's statics as they were at
// first, the example's build settings and scenes) and types the example's commands.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Play
{
	static Dictionary<FieldInfo, object> statics;

	public static void Start(string game, string scene)
	{
		Host.Reset();
		statics ??= typeof(MenuController).Assembly.GetTypes().Where(t => !t.IsGenericTypeDefinition)
			.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
			.Where(f => !f.IsLiteral && !f.IsInitOnly).ToDictionary(f => f, f => f.GetValue(null));
		foreach (KeyValuePair<FieldInfo, object> s in statics)
		{
			s.Key.SetValue(null, s.Value);
		}
		if (game == "commando")
		{
			Commando.Install();
		}
		else
		{
			Levels.Install();
		}
		Host.LoadScene(Host.SceneIndex(scene));
	}

	// Types commands as a user does; gives what the last one printed.
	public static string Type(params string[] commands)
	{
		string printed = null;
		foreach (string command in commands)
		{
			printed = Program.Command(command);
		}
		return printed;
	}

	public static GameObject Object(string name)
	{
		return Host.FindObject(name);
	}

	public static bool Shown(string name)
	{
		return Host.FindObject(name).activeInHierarchy;
	}

	public static string Text(string name)
	{
		return Host.FindObject(name).GetComponent<UnityEngine.UI.Text>().text;
	}

	public static void NoFault()
	{
		Assert.DoesNotContain(Host.Events, e => e.StartsWith("exception"));
	}
}
