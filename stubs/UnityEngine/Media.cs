// Stand-in for the Unity engine's animation, audio and textures. Nothing is drawn or heard: clips
// keep their state and length on the scaled clock, and Resources.Load reads placeholder PNGs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public enum WrapMode
	{
		Default = 0,
		Once = 1,
		Loop = 2,
		PingPong = 4,
		ClampForever = 8
	}

	public enum PlayMode
	{
		StopSameLayer = 0,
		StopAll = 4
	}

	public class AnimationClip : Object
	{
		public float length;
		public WrapMode wrapMode;
	}

	public class AnimationState
	{
		public string name;
		public float length;
		public int layer;
		public float speed = 1f;
		public WrapMode wrapMode;
		internal bool playing;
		internal float from;

		internal AnimationState Copy()
		{
			return (AnimationState)MemberwiseClone();
		}

		internal bool Running()
		{
			playing &= wrapMode == WrapMode.Loop || Time.time - from < length / Math.Abs(speed);
			return playing;
		}
	}

	public class Animation : Behaviour
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		internal override void Cloned()
		{
			states = states.Values.ToDictionary(s => s.name, s => s.Copy());
		}

		public void AddClip(AnimationClip clip, string newName)
		{
			states[newName] = new AnimationState { name = newName, length = clip.length, wrapMode = clip.wrapMode };
		}

		public AnimationState this[string name]
		{
			get { return states.TryGetValue(name, out AnimationState s) ? s : null; }
		}

		public bool Play(string animation)
		{
			return Play(animation, PlayMode.StopSameLayer);
		}

		// A clip that is already playing goes on; a clip the animation does not have is not played.
		public bool Play(string animation, PlayMode mode)
		{
			AnimationState s = this[animation];
			if (s == null)
			{
				return false;
			}
			foreach (AnimationState other in states.Values)
			{
				if (other != s && (mode == PlayMode.StopAll || other.layer == s.layer))
				{
					other.playing = false;
				}
			}
			if (!s.Running())
			{
				s.playing = true;
				s.from = Time.time;
			}
			return true;
		}

		public bool IsPlaying(string name)
		{
			AnimationState s = this[name];
			return s != null && s.Running();
		}

		public bool isPlaying
		{
			get { return states.Values.Count(s => s.Running()) > 0; }
		}

		public void Stop()
		{
			foreach (AnimationState s in states.Values)
			{
				s.playing = false;
			}
		}

		public void Stop(string name)
		{
			AnimationState s = this[name];
			if (s != null)
			{
				s.playing = false;
			}
		}
	}

	public class Animator : Behaviour
	{
		internal Dictionary<string, bool> bools = new Dictionary<string, bool>();

		internal override void Cloned()
		{
			bools = new Dictionary<string, bool>(bools);
		}

		public void SetBool(string name, bool value)
		{
			bools[name] = value;
		}
	}

	public class AudioClip : Object
	{
		public float length;
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public float minDistance = 1f;
		public bool mute;
		public bool loop;
		bool playing;
		float from;

		// A clip plays for its length, a looping one until stopped; a disabled source plays nothing.
		public bool isPlaying
		{
			get { return playing && enabled && clip != null && (loop || Time.time - from < clip.length); }
		}

		public void Play()
		{
			playing = enabled && clip != null;
			from = Time.time;
		}

		public void Stop()
		{
			playing = false;
		}

		public void Pause()
		{
			playing = false;
		}

		// A one-shot is heard over what plays and does not change isPlaying; there is no sound
		// device here to hear it.
		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
		}

		// The engine's one-shot source: a temporary object that lives as long as the clip.
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
			GameObject go = new GameObject("One shot audio");
			go.transform.position = position;
			AudioSource source = go.AddComponent<AudioSource>();
			source.clip = clip;
			source.Play();
			Object.Destroy(go, clip.length);
		}
	}

	public class Texture : Object
	{
		public int width;
		public int height;
	}

	public class Texture2D : Texture
	{
	}

	public class Sprite : Object
	{
	}

	public static class Resources
	{
		// A placeholder PNG of that name in the Resources folder beside the program; its size is
		// read from the PNG header.
		public static Object Load(string path, Type systemTypeInstance)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png");
			if (!File.Exists(file) || !systemTypeInstance.IsAssignableFrom(typeof(Texture2D)))
			{
				return null;
			}
			byte[] png = File.ReadAllBytes(file);
			return new Texture2D { name = path, width = BigEndian(png, 16), height = BigEndian(png, 20) };
		}

		static int BigEndian(byte[] b, int at)
		{
			return b[at] << 24 | b[at + 1] << 16 | b[at + 2] << 8 | b[at + 3];
		}
	}
}
