// Stand-in for the Unity engine: the components the scripts use. The art and sound are blank
// placeholders: any clip name plays, and an AudioSource only keeps whether it plays.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public sealed class AnimationState
	{
		public float speed = 1;
	}

	// The legacy Animation: playing a clip stops the one before.
	public sealed class Animation : Behaviour
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public string playing { get; private set; }

		public bool Play(string animation) { playing = animation; return true; }
		public void Stop(string name) { if (playing == name) playing = null; }

		public AnimationState this[string name]
		{
			get
			{
				AnimationState state;
				if (!states.TryGetValue(name, out state)) states[name] = state = new AnimationState();
				return state;
			}
		}

		internal override void copied() { states = new Dictionary<string, AnimationState>(); }
	}

	// There is no sound device here.
	public sealed class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class Texture : Object
	{
		public Texture(string name) { this.name = name; }
	}

	public sealed class Canvas : Behaviour { }

	public class Collider : Component
	{
		public bool isTrigger;
	}

	public sealed class SphereCollider : Collider
	{
		public float radius = 0.5f;
	}

	public sealed class Collision
	{
		public GameObject gameObject { get; private set; }
		internal Collision(GameObject other) { gameObject = other; }
	}

	// Kept in a file beside the program, so a value survives a restart.
	public static class PlayerPrefs
	{
		static readonly string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
		static Dictionary<string, int> values = load();

		public static int GetInt(string key)
		{
			int value;
			return values.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
			save();
		}

		public static void DeleteAll()
		{
			values.Clear();
			save();
		}

		static Dictionary<string, int> load()
		{
			Dictionary<string, int> read = new Dictionary<string, int>();
			if (File.Exists(file))
				foreach (string line in File.ReadAllLines(file))
				{
					int tab = line.LastIndexOf('\t');
					if (tab > 0) read[line.Substring(0, tab)] = int.Parse(line.Substring(tab + 1));
				}
			return read;
		}

		static void save()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, int> pair in values) lines.Add(pair.Key + "\t" + pair.Value);
			File.WriteAllLines(file, lines);
		}
	}
}
