// Builds scene objects in code, with what Unity's inspector would have wired.
using UnityEngine;
using UnityEngine.UI;

public static class Build
{
	/// <summary>
	/// A plain scene object; the tag is applied only when one is given, so null leaves the new
	/// object's own tag.
	/// </summary>
	public static GameObject Obj(string name, GameObject parent = null, bool active = true, string tag = null)
	{
		return Make(name, parent, active, tag, false);
	}

	// A uGUI object, with a RectTransform.
	public static GameObject Ui(string name, GameObject parent = null, bool active = true)
	{
		return Make(name, parent, active, null, true);
	}

	static GameObject Make(string name, GameObject parent, bool active, string tag, bool rect)
	{
		// rect goes straight to the GameObject constructor: Ui always passes true and Obj always
		// passes false.
		GameObject g = new GameObject(name, rect);
		// A null parent leaves the object at the root of the scene.
		g.transform.parent = parent == null ? null : parent.transform;
		g.SetActive(active);
		g.tag = tag ?? g.tag;
		return g;
	}

	public static GameObject At(GameObject g, float x, float y, float z)
	{
		g.transform.position = new Vector3(x, y, z);
		return g;
	}

	public static Text Label(string name, GameObject parent, string text = "", bool active = true)
	{
		// Labels are always built through Ui, never through Obj.
		Text t = Ui(name, parent, active).AddComponent<Text>();
		t.text = text;
		return t;
	}

	public static GameObject Animated(string name, GameObject parent, bool active = true)
	{
		GameObject g = Ui(name, parent, active);
		g.AddComponent<Animator>();
		return g;
	}

	public static AudioClip Clip(string name, float length = 1f)
	{
		return new AudioClip { name = name, length = length };
	}

	public static AudioSource Sound(GameObject g, string clip = null, float length = 1f, bool loop = false)
	{
		AudioSource a = g.AddComponent<AudioSource>();
		// Without a clip name the source gets no clip, and length goes unused.
		a.clip = clip == null ? null : Clip(clip, length);
		a.loop = loop;
		return a;
	}

	public static AnimationClip AnimClip(string name, float length, WrapMode wrapMode = WrapMode.Once)
	{
		return new AnimationClip { name = name, length = length, wrapMode = wrapMode };
	}

	public static Animation Clips(GameObject g, params AnimationClip[] clips)
	{
		Animation a = g.AddComponent<Animation>();
		foreach (AnimationClip c in clips)
		{
			// Each clip is added under its own name, so it can be looked up by the name given to
			// AnimClip.
			a.AddClip(c, c.name);
		}
		return a;
	}

	public static GUISkin Skin(params string[] styles)
	{
		// customStyles keeps the argument order: the first name given becomes customStyles[0].
		GUISkin skin = new GUISkin { name = "skin", customStyles = new GUIStyle[styles.Length] };
		for (int i = 0; i < styles.Length; i++)
		{
			skin.customStyles[i] = new GUIStyle(styles[i]);
		}
		return skin;
	}

	// Inspector-wired art: the placeholder of that name where there is one, else a blank one.
	public static Texture Tex(string name)
	{
		// as yields null for a missing or non-texture asset, so ?? then makes a blank 64 by 64
		// Texture2D that carries the requested name.
		return Resources.Load(name, typeof(Texture)) as Texture ?? new Texture2D { name = name, width = 64, height = 64 };
	}

	public static GameObject Prefab(GameObject g)
	{
		// Returns the same object so the call can wrap Obj inline, as in
		// Prefab(Obj("EnemyBullet")).
		Host.Prefab(g);
		return g;
	}
}
