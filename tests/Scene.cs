using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine's state is static, as in Unity, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Scene
{
	/// <summary>
	/// Loads a level as example/ builds it, on an 800 x 480 screen, with the game's static state
	/// as at a fresh start; returns what the engine writes from then on.
	/// </summary>
	public static StringWriter Load(int level)
	{
		foreach (Type type in typeof(GamePlay).Assembly.GetTypes())
			if (type.Namespace == null && typeof(MonoBehaviour).IsAssignableFrom(type))
				foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
					field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
		GamePlay.playerHealth = 100;
		Time.timeScale = 1;
		Screen.width = 800;
		Screen.height = 480;
		Screen.orientation = ScreenOrientation.Unknown;
		if (Engine.levels.Count == 0)
		{
			Engine.levels.Add(Levels.Menu);
			Engine.levels.Add(Levels.Battle);
		}
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		Engine.Load(level);
		return output;
	}

	public static Transform Soldier(int n)
	{
		return GameObject.Find("soldier " + n).transform;
	}

	public static int Count(StringWriter output, string line)
	{
		return Array.FindAll(output.ToString().Split(Environment.NewLine), l => l == line).Length;
	}
}
