// Stand-in for the Unity engine's player loop and its static services (Application, Input, Time,
// Screen, Debug, Random): level loads, frames, coroutines on scaled time and the printed output.
// The host (example/) registers the levels and gives each frame its input.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Routine
	{
		public MonoBehaviour owner;
		public IEnumerator e;
		public double at;

		public void Next ()
		{
			if (!e.MoveNext()) { Engine.routines.Remove(this); return; }
			WaitForSeconds w = e.Current as WaitForSeconds;
			at = Engine.clock + (w == null ? 0 : w.seconds);
		}
	}

	static public class Engine
	{
		/// <summary>
		/// Every frame advances the clock by exactly 0.02 s times Time.timeScale, unlike Unity,
		/// where frame time varies.
		/// </summary>
		public const float frame = 0.02f;
		static public List<(string name, Action build)> levels = new List<(string, Action)>();
		static public List<GameObject> objects = new List<GameObject>();
		static public List<Routine> routines = new List<Routine>();
		static public HashSet<string> keys = new HashSet<string>();
		static public TextWriter output = Console.Out;
		static public double clock;
		static public bool quit;
		static public string pending;
		static HashSet<string> logged = new HashSet<string>(), lastLogged = new HashSet<string>();

		static public void Print (string line) { output.WriteLine(line); }

		static public void Call (MonoBehaviour b, string name, object arg = null)
		{
			MethodInfo m = b.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null) m.Invoke(b, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new object[] { arg }, null);
		}

		static public void Run (MonoBehaviour owner, IEnumerator e)
		{
			Routine r = new Routine { owner = owner, e = e };
			routines.Add(r);
			r.Next();
		}

		static List<MonoBehaviour> Behaviours ()
		{
			return objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		}

		// Awake once, then Start once while enabled, for each behaviour whose object is active.
		static void Wake (bool start)
		{
			foreach (MonoBehaviour b in Behaviours()) {
				if (!b.gameObject.activeInHierarchy) continue;
				if (!b.awoken) { b.awoken = true; Call(b, "Awake"); }
				if (start && !b.started && b.enabled) { b.started = true; Call(b, "Start"); }
			}
		}

		static public void Load (string name)
		{
			objects.Clear();
			routines.Clear();
			Application.loadedLevelName = name;
			Application.loadedLevel = levels.FindIndex(l => l.name == name);
			Print("level " + name);
			levels[Application.loadedLevel].build();
			Wake(false);
			Wake(true);
		}

		static public void Frame (Action input = null)
		{
			lastLogged = logged;
			logged = new HashSet<string>();
			if (input != null) input();
			Wake(true);
			foreach (MonoBehaviour b in Behaviours())
				if (b.gameObject.activeInHierarchy && b.enabled && b.started) Call(b, "Update");
			keys.Clear();
			clock += frame * Time.timeScale;
			foreach (Routine r in routines.ToList())
				if (routines.Contains(r) && r.at <= clock + 1e-6) r.Next();
			if (pending != null) { string n = pending; pending = null; Load(n); }
		}

		/// <summary>
		/// A message already logged in this frame or the one before is not printed again, unlike
		/// Unity's Debug.Log, which records every call.
		/// </summary>
		static public void Log (string message)
		{
			if (!lastLogged.Contains(message) && !logged.Contains(message)) Print("log " + message);
			logged.Add(message);
		}
	}

	public class WaitForSeconds
	{
		public float seconds;

		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	static public class Application
	{
		static public string loadedLevelName;
		static public int loadedLevel;

		static public void LoadLevel (string name) { Engine.pending = name; }

		static public void Quit () { Engine.quit = true; Engine.Print("quit"); }
	}

	static public class Input
	{
		static public bool GetKeyDown (string name) { return Engine.keys.Contains(name); }
	}

	static public class Time
	{
		static public float timeScale = 1;
	}

	static public class Screen
	{
		static public int width = 1280, height = 720;
	}

	static public class Debug
	{
		static public void Log (object message) { Engine.Log(message.ToString()); }
	}

	static public class Random
	{
		static System.Random r = new System.Random();

		/// <summary>
		/// The upper bound is never returned here, unlike Unity's float Range, which can return it.
		/// </summary>
		static public float Range (float a, float b) { return a + (float)r.NextDouble() * (b - a); }

		static public int Range (int a, int b) { return r.Next(a, b); }
	}
}
