// Stand-in for the Unity engine, not the engine itself: the player loop that the host drives,
// time, the screen and the application. It renders nothing: what a player would see or hear is
// written as lines on standard output.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// The host's side of the stand-in: the levels it can load, the scene, and the frames it runs.
	/// </summary>
	public static class Engine
	{
		internal class Timer
		{
			public MonoBehaviour owner;
			public MethodInfo method;
			public IEnumerator routine;
			public double due;
		}

		/// <summary>
		/// The builders of the levels, by number, that Application.LoadLevel and Load call.
		/// </summary>
		public static readonly List<Action> levels = new List<Action>();
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<GameObject> destroyed = new List<GameObject>();
		internal static readonly List<Timer> timers = new List<Timer>();
		internal static double now;
		internal static int pendingLevel = -1;
		internal static Vector3? tap;

		/// <summary>
		/// Replaces the scene with the level at once.
		/// </summary>
		public static void Load(int level)
		{
			scene.Clear();
			destroyed.Clear();
			timers.Clear();
			Physics.touching.Clear();
			Terrain.activeTerrain = null;
			levels[level]();
			Application.loadedLevel = level;
			Console.WriteLine("level " + level + " loaded");
		}

		/// <summary>
		/// A tap at screen pixel x, y (origin top left), taken by the next frame's OnGUI.
		/// </summary>
		public static void Tap(float x, float y)
		{
			tap = new Vector3(x, y, 0);
		}

		public static void Run(int frames)
		{
			for (int i = 0; i < frames; i++)
				Frame();
		}

		static void Frame()
		{
			now += Time.deltaTime;
			List<MonoBehaviour> behaviours = All<MonoBehaviour>();
			foreach (MonoBehaviour behaviour in behaviours)
			{
				if (behaviour.enabled && !behaviour.started)
				{
					behaviour.started = true;
					Send(behaviour, "Start");
				}
			}
			foreach (MonoBehaviour behaviour in behaviours)
				if (behaviour.enabled && behaviour.started)
					Send(behaviour, "Update");
			foreach (Timer timer in timers.ToArray())
			{
				// 1e-6 s keeps the sum of 0.02 s frames from missing a wait by a frame.
				if (timer.due > now + 1e-6)
					continue;
				if (timer.routine != null)
					Resume(timer);
				else
				{
					timers.Remove(timer);
					timer.method.Invoke(timer.owner, null);
				}
			}
			Physics.Step();
			foreach (MonoBehaviour behaviour in behaviours)
				if (behaviour.enabled && behaviour.started)
					Send(behaviour, "OnGUI");
			tap = null;
			foreach (GameObject go in destroyed)
			{
				scene.Remove(go);
				timers.RemoveAll(timer => timer.owner != null && timer.owner.gameObject == go);
			}
			destroyed.Clear();
			if (pendingLevel >= 0)
			{
				int level = pendingLevel;
				pendingLevel = -1;
				Load(level);
			}
		}

		internal static List<T> All<T>() where T : Component
		{
			List<T> all = new List<T>();
			foreach (GameObject go in scene)
				foreach (Component component in go.components)
					if (component is T)
						all.Add((T)component);
			return all;
		}

		/// <summary>
		/// Runs a coroutine to its next yield, then waits the seconds it asks for, or one frame.
		/// </summary>
		internal static void Resume(Timer timer)
		{
			timers.Remove(timer);
			if (!timer.routine.MoveNext())
				return;
			WaitForSeconds wait = timer.routine.Current as WaitForSeconds;
			timer.due = now + (wait == null ? 0 : wait.seconds);
			timers.Add(timer);
		}

		/// <summary>
		/// Calls the behaviour's message method, private ones included, where its class has one.
		/// </summary>
		internal static void Send(MonoBehaviour behaviour, string message, params object[] args)
		{
			MethodInfo method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke(behaviour, method.GetParameters().Length == 0 ? null : args);
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get { return 0.02f * timeScale; } }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public enum ScreenOrientation { Unknown, AutoRotation }

	public static class Screen
	{
		public static int width, height;
		public static ScreenOrientation orientation;
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		/// <summary>
		/// Loads the level at the end of the frame.
		/// </summary>
		public static void LoadLevel(int index)
		{
			Engine.pendingLevel = index;
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("open " + url);
		}
	}

	public static class Debug
	{
		public static void DrawLine(Vector3 start, Vector3 end, Color color)
		{
		}

		public static void DrawRay(Vector3 start, Vector3 dir, Color color)
		{
		}
	}
}
