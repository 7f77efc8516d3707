// Stand-in for the Unity engine's player loop, and the host's side of it that the example and the
// tests drive: build settings, scene loads, frames, input, what the host is told, and the printed screen.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine.UI;

namespace UnityEngine
{
	public static class Host
	{
		public const float FrameTime = 1f / 30f;

		internal class Invocation
		{
			public MonoBehaviour target;
			public string method;
			public float due;
			public float repeat;
		}

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Invocation> invokes = new List<Invocation>();
		internal static List<Coroutine> coroutines = new List<Coroutine>();
		internal static List<AsyncOperation> loads = new List<AsyncOperation>();
		internal static int pendingLoad = -1;
		static List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();
		static List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static bool building;
		static int frame;

		// Scene loads, URLs, shares, ads, quit and script exceptions, in the order they happen.
		public static readonly List<string> Events = new List<string>();
		public static event Action<string> Reported;
		public static event Action<string> Logged;

		public static void Report(string what)
		{
			Events.Add(what);
			Reported?.Invoke(what);
		}

		internal static void Log(string message)
		{
			Logged?.Invoke(message);
		}

		// The host's build settings: scene i of the list is build index i.
		public static void BuildSettings(params KeyValuePair<string, Action>[] list)
		{
			scenes = list.ToList();
		}

		internal static int SceneCount
		{
			get { return scenes.Count; }
		}

		public static int SceneIndex(string name)
		{
			return scenes.FindIndex(s => s.Key == name);
		}

		// Drops every object, the saved prefs and the clock, as a new start of the program.
		public static void Reset()
		{
			foreach (GameObject g in objects.ToArray())
			{
				Kill(g);
			}
			objects.Clear();
			invokes.Clear();
			coroutines.Clear();
			loads.Clear();
			destroys.Clear();
			Events.Clear();
			pendingLoad = -1;
			Time.Reset();
			PlayerPrefs.DeleteAll();
			AudioListener.volume = 1f;
			Input.Clear();
			GUI.Clear();
			Screen.width = 1280;
			Screen.height = 720;
		}

		public static void LoadScene(int index)
		{
			foreach (GameObject g in objects.ToArray())
			{
				if ((object)g.transform.parent == null && !g.keep)
				{
					DestroyNow(g);
				}
			}
			invokes.RemoveAll(i => i.target.destroyed);
			coroutines.RemoveAll(c => c.done || c.owner.destroyed);
			Application.loadedLevel = index;
			Application.loadedLevelName = scenes[index].Key;
			int first = objects.Count;
			building = true;
			scenes[index].Value();
			building = false;
			foreach (GameObject g in objects.GetRange(first, objects.Count - first))
			{
				if ((object)g.transform.parent == null)
				{
					Awaken(g);
				}
			}
			Report("scene " + index + " " + scenes[index].Key);
		}

		public static void Run(float seconds)
		{
			for (int i = (int)Math.Round(seconds / FrameTime); i > 0; i--)
			{
				Frame();
			}
		}

		public static void Key(KeyCode key)
		{
			Input.keys.Add(key);
			Frame();
		}

		// A touch that begins in one frame, with a GUI click there (x, y from the top-left), and
		// ends in the next.
		public static void Tap(float x, float y)
		{
			Input.touchList.Add(new Touch(new Vector2(x, Screen.height - y), TouchPhase.Began));
			GUI.click = new Vector2(x, y);
			Frame();
			Input.touchList.Add(new Touch(new Vector2(x, Screen.height - y), TouchPhase.Ended));
			Frame();
		}

		public static void Hold(float x, float y, float seconds)
		{
			int n = Math.Max(2, (int)Math.Round(seconds / FrameTime));
			for (int i = 0; i < n; i++)
			{
				TouchPhase phase = i == 0 ? TouchPhase.Began : i == n - 1 ? TouchPhase.Ended : TouchPhase.Stationary;
				Input.touchList.Add(new Touch(new Vector2(x, Screen.height - y), phase));
				Frame();
			}
		}

		// One frame: pending Starts, Updates, due Invokes and coroutines, one OnGUI pass, then
		// pending destroys and a pending scene load.
		public static void Frame()
		{
			Frame(null);
		}

		// A frame with the host's input event (a UI button's click) handled after the Starts.
		public static void Frame(Action input)
		{
			frame++;
			Time.Advance(FrameTime);
			foreach (Rigidbody r in Components<Rigidbody>())
			{
				if (!r.isKinematic && r.gameObject.activeInHierarchy)
				{
					r.position += r.velocity * Time.deltaTime;
				}
			}
			foreach (MonoBehaviour b in Components<MonoBehaviour>())
			{
				if (!b.started && Runs(b))
				{
					b.started = true;
					Send(b, "Start");
				}
			}
			input?.Invoke();
			foreach (MonoBehaviour b in Components<MonoBehaviour>())
			{
				if (b.started && Runs(b))
				{
					Send(b, "Update");
				}
			}
			invokes.RemoveAll(i => i.target.destroyed);
			foreach (Invocation i in invokes.Where(i => i.due <= Time.time).OrderBy(i => i.due).ToArray())
			{
				if (i.repeat < 0f)
				{
					invokes.Remove(i);
				}
				else
				{
					i.due += i.repeat;
				}
				if (!i.target.destroyed)
				{
					Send(i.target, i.method);
				}
			}
			foreach (Coroutine c in coroutines.ToArray())
			{
				if (!c.done && (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy))
				{
					c.done = true;
				}
				if (!c.done && c.steppedFrame < frame && c.waiting())
				{
					Step(c);
				}
			}
			coroutines.RemoveAll(c => c.done);
			GUI.Begin();
			foreach (MonoBehaviour b in Components<MonoBehaviour>())
			{
				if (b.started && Runs(b))
				{
					Send(b, "OnGUI");
				}
			}
			GUI.End();
			foreach (KeyValuePair<Object, float> d in destroys.ToArray())
			{
				if (d.Value <= Time.time)
				{
					destroys.Remove(d);
					DestroyNow(d.Key);
				}
			}
			foreach (AsyncOperation op in loads.ToArray())
			{
				if (op.progress < 0.9f)
				{
					op.progress = Math.Min(0.9f, op.progress + 0.3f);
				}
				else
				{
					loads.Remove(op);
					LoadScene(op.level);
					op.progress = 1f;
					op.isDone = true;
				}
			}
			if (pendingLoad >= 0)
			{
				int index = pendingLoad;
				pendingLoad = -1;
				LoadScene(index);
			}
			Input.Clear();
		}

		static bool Runs(MonoBehaviour b)
		{
			return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy;
		}

		static List<T> Components<T>()
		{
			return objects.ToArray().SelectMany(o => o.components.OfType<T>()).ToList();
		}

		// The scene's component of that type, on the named object where several carry it.
		public static Component Find(Type type, string objectName)
		{
			return objects.SelectMany(o => o.components).FirstOrDefault(c => type.IsInstanceOfType(c) && (objectName == null || c.gameObject.name == objectName));
		}

		public static T Find<T>(string objectName = null) where T : Component
		{
			return (T)Find(typeof(T), objectName);
		}

		public static GameObject FindObject(string name)
		{
			return objects.Find(o => o.name == name);
		}

		// Keeps a built tree out of the scene, as a prefab asset that only Instantiate uses.
		public static void Prefab(GameObject g)
		{
			objects.Remove(g);
			foreach (Transform child in g.transform.children)
			{
				Prefab(child.gameObject);
			}
		}

		internal static void Register(GameObject g)
		{
			objects.Add(g);
		}

		// Awake, then OnEnable, for the active objects of a new or newly active tree.
		internal static void Awaken(GameObject g)
		{
			if (!g.activeInHierarchy)
			{
				return;
			}
			foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToArray())
			{
				Awaken(b);
			}
			foreach (Transform child in g.transform.children.ToArray())
			{
				Awaken(child.gameObject);
			}
		}

		internal static void Awaken(MonoBehaviour b)
		{
			if (building || !b.gameObject.activeInHierarchy)
			{
				return;
			}
			if (!b.awoken)
			{
				b.awoken = true;
				Send(b, "Awake");
			}
			if (b.enabled)
			{
				Send(b, "OnEnable");
			}
		}

		internal static void Activation(GameObject g, bool on)
		{
			if (on)
			{
				Awaken(g);
				return;
			}
			foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToArray())
			{
				if (b.awoken && b.enabled)
				{
					Send(b, "OnDisable");
				}
				b.StopAllCoroutines();
			}
			foreach (Transform child in g.transform.children.ToArray())
			{
				if (child.gameObject.activeSelf)
				{
					Activation(child.gameObject, false);
				}
			}
		}

		internal static void DestroyLater(Object obj, float due)
		{
			destroys.Add(new KeyValuePair<Object, float>(obj, due));
		}

		internal static void DestroyNow(Object obj)
		{
			if (!obj)
			{
				return;
			}
			if (obj is GameObject g)
			{
				if (g.activeInHierarchy)
				{
					Activation(g, false);
				}
				g.transform.parent = null;
				Kill(g);
			}
			else if (obj is Component c)
			{
				if (c is MonoBehaviour b && Runs(b) && b.awoken)
				{
					Send(b, "OnDisable");
				}
				c.gameObject.components.Remove(c);
				c.destroyed = true;
			}
			else
			{
				obj.destroyed = true;
			}
		}

		static void Kill(GameObject g)
		{
			g.destroyed = true;
			objects.Remove(g);
			g.components.ForEach(c => c.destroyed = true);
			foreach (Transform child in g.transform.children)
			{
				Kill(child.gameObject);
			}
		}

		// Messages by name, of any access level, as the engine sends them. An exception in a
		// script is reported and the frame goes on, as in the engine.
		internal static void Send(MonoBehaviour b, string name)
		{
			Call(b, name);
		}

		internal static object Call(MonoBehaviour b, string name)
		{
			Type type = b.GetType();
			string key = type.FullName + "." + name;
			if (!methods.TryGetValue(key, out MethodInfo m))
			{
				for (Type t = type; m == null && t != typeof(MonoBehaviour); t = t.BaseType)
				{
					m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				}
				methods[key] = m;
			}
			if (m == null)
			{
				return null;
			}
			try
			{
				return m.Invoke(b, null);
			}
			catch (TargetInvocationException e)
			{
				Fault(type.Name + "." + name, e.InnerException);
				return null;
			}
		}

		public static void Fault(string where, Exception e)
		{
			string at = (e.StackTrace ?? string.Empty).Split('\n')[0].Trim();
			Report("exception in " + where + ": " + e.GetType().Name + ": " + e.Message + " " + at);
		}

		// Runs a coroutine up to its next yield and keeps what it waits for.
		internal static void Step(Coroutine c)
		{
			c.steppedFrame = frame;
			while (c.stack.Count > 0)
			{
				IEnumerator top = c.stack.Peek();
				bool more;
				try
				{
					more = top.MoveNext();
				}
				catch (Exception e)
				{
					Fault(c.owner.GetType().Name + " coroutine", e);
					c.done = true;
					return;
				}
				if (!more)
				{
					c.stack.Pop();
					continue;
				}
				if (top.Current is IEnumerator nested)
				{
					c.stack.Push(nested);
					continue;
				}
				c.waiting = Wait(top.Current);
				return;
			}
			c.done = true;
		}

		static Func<bool> Wait(object yielded)
		{
			if (yielded is WaitForSeconds w)
			{
				float until = Time.time + w.seconds;
				return () => Time.time >= until;
			}
			if (yielded is Coroutine other)
			{
				return () => other.done;
			}
			if (yielded is AsyncOperation op)
			{
				return () => op.isDone;
			}
			return () => true;
		}

		// The printed screen: the scene, the clock and the listener's volume, each active object
		// with its text, value or Animator flags, the last frame's GUI calls, and the saved prefs.
		public static string Show()
		{
			StringBuilder sb = new StringBuilder();
			sb.AppendLine("scene " + Application.loadedLevel + " " + Application.loadedLevelName + ", time " + Time.time.ToString("0.00") + ", timeScale " + Time.timeScale + ", listener volume " + AudioListener.volume);
			// Roots of one name, such as clones of one prefab, are printed once, with their count.
			foreach (IGrouping<string, GameObject> roots in objects.Where(g => (object)g.transform.parent == null && g.activeInHierarchy).GroupBy(g => g.name))
			{
				int at = sb.Length;
				Print(roots.First(), 1, sb);
				if (roots.Count() > 1)
				{
					sb.Insert(sb.ToString().IndexOf(Environment.NewLine, at), " x" + roots.Count());
				}
			}
			sb.AppendLine("GUI:");
			GUI.shown.ForEach(s => sb.AppendLine("  " + s));
			sb.AppendLine("prefs: " + PlayerPrefs.Dump());
			return sb.ToString();
		}

		static string Name(Color c)
		{
			return c.Equals(Color.red) ? " (red)" : c.Equals(Color.green) ? " (green)" : c.Equals(Color.white) ? " (white)" : " (" + c.r + ", " + c.g + ", " + c.b + ")";
		}

		static void Print(GameObject g, int depth, StringBuilder sb)
		{
			if (!g.activeInHierarchy)
			{
				return;
			}
			sb.Append(new string(' ', depth * 2)).Append(g.name);
			foreach (Component c in g.components)
			{
				if (c is Text text)
				{
					sb.Append(" \"" + text.text + "\"" + (text.color.Equals(Color.white) ? "" : Name(text.color)));
				}
				else if (c is GUIText guiText)
				{
					sb.Append(" \"" + guiText.text + "\"");
				}
				else if (c is GUITexture texture)
				{
					sb.Append(Name(texture.color));
				}
				else if (c is Slider slider)
				{
					sb.Append(" = " + slider.value.ToString("0.00"));
				}
				else if (c is Button button && !button.interactable)
				{
					sb.Append(" (not interactable)");
				}
				else if (c is AudioSource source && (source.isPlaying || source.mute))
				{
					sb.Append(source.mute ? " (muted)" : " (playing " + source.clip.name + ")");
				}
				else if (c is Image image && image.sprite != null)
				{
					sb.Append(" [" + image.sprite.name + "]");
				}
				else if (c is Animator animator && animator.bools.Count > 0)
				{
					sb.Append(" {" + string.Join(", ", animator.bools.Select(b => b.Key + "=" + b.Value)) + "}");
				}
			}
			sb.AppendLine();
			foreach (Transform child in g.transform.children)
			{
				Print(child.gameObject, depth + 1, sb);
			}
		}
	}
}
