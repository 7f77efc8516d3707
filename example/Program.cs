// The console host that plays Unity's part: it installs a game's build settings, starts a scene and
// reads one command a line (wait, key, tap, hold, click, set, show).
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		if (args.Length == 0 || (args[0] != "commando" && args[0] != "levels"))
		{
			Console.Error.WriteLine("usage: commando|levels [scene]");
			return 2;
		}
		if (args[0] == "commando")
		{
			Commando.Install();
		}
		else
		{
			Levels.Install();
		}
		int start = args.Length > 1 ? Host.SceneIndex(args[1]) : 0;
		if (start < 0)
		{
			Console.Error.WriteLine("no scene " + args[1]);
			return 2;
		}
		// The menu sets the mission before it loads one; a run that starts in a mission does it here.
		if (args[0] == "commando" && start > 1)
		{
			MenuController.CurrentLevel = start - 1;
		}
		bool quit = false;
		Host.Reported += e =>
		{
			Console.WriteLine("> " + e);
			quit |= e == "quit";
		};
		// The first frame is drawn before the player can type.
		Host.LoadScene(start);
		Host.Frame();
		string line;
		while (!quit && (line = Console.ReadLine()) != null)
		{
			try
			{
				Console.Write(Command(line));
			}
			catch (Exception e)
			{
				Console.WriteLine("error: " + (e.InnerException ?? e).Message);
			}
		}
		return 0;
	}

	public static string Command(string line)
	{
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0)
		{
			return string.Empty;
		}
		switch (w[0])
		{
			case "wait":
				Host.Run(Number(w[1]));
				break;
			case "key":
				Host.Key(Enum.Parse<KeyCode>(w[1]));
				break;
			case "tap":
				Host.Tap(Number(w[1]), Number(w[2]));
				break;
			case "hold":
				Host.Hold(Number(w[1]), Number(w[2]), Number(w[3]));
				break;
			case "click":
				Click(w[1], w.Length > 2 ? w[2] : null);
				break;
			case "set":
				Set(w[1], w[2]);
				break;
			case "show":
				return Host.Show();
			default:
				return "unknown command: " + w[0] + "\n";
		}
		return string.Empty;
	}

	static float Number(string s)
	{
		return float.Parse(s, CultureInfo.InvariantCulture);
	}

	// "[Object/]Type.member": the type, the named object or null, and the member.
	static Type Target(string path, out string objectName, out string member)
	{
		string[] parts = path.Split('/');
		objectName = parts.Length > 1 ? parts[0] : null;
		string name = parts[parts.Length - 1];
		member = name.Substring(name.LastIndexOf('.') + 1);
		string typeName = name.Substring(0, name.LastIndexOf('.'));
		return new[] { typeof(MenuController).Assembly, typeof(GameObject).Assembly }.SelectMany(a => a.GetTypes()).First(t => t.Name == typeName);
	}

	// What a UI button's wired click, or an outside script's message, does, in the next frame.
	static void Click(string path, string arg)
	{
		Type type = Target(path, out string objectName, out string member);
		Component c = Host.Find(type, objectName) ?? throw new ArgumentException("no " + type.Name + " in the scene");
		MethodInfo m = type.GetMethod(member, BindingFlags.Public | BindingFlags.Instance) ?? throw new ArgumentException("no public " + type.Name + "." + member);
		object[] args = m.GetParameters().Select(p => (object)int.Parse(arg)).ToArray();
		Host.Frame(() =>
		{
			try
			{
				m.Invoke(c, args);
			}
			catch (TargetInvocationException e)
			{
				Host.Fault(type.Name + "." + member, e.InnerException);
			}
		});
	}

	static void Set(string path, string value)
	{
		Type type = Target(path, out string objectName, out string member);
		FieldInfo f = type.GetField(member, BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
		object target = f.IsStatic ? null : Host.Find(type, objectName) ?? throw new ArgumentException("no " + type.Name + " in the scene");
		f.SetValue(target, Convert.ChangeType(value, f.FieldType, CultureInfo.InvariantCulture));
	}
}
