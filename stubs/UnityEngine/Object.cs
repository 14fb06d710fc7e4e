// Stand-in for the Unity engine, not the engine itself: objects, components and behaviours, with
// the members that the game's scripts call. Engine.cs runs them frame by frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }

		public static implicit operator bool(Object exists)
		{
			return exists != null;
		}

		/// <summary>
		/// Removes a GameObject at the end of the frame, as Unity does.
		/// </summary>
		public static void Destroy(Object obj)
		{
			Engine.destroyed.Add((GameObject)obj);
		}

		/// <summary>
		/// Removes a GameObject at the end of the frame in which t seconds are over.
		/// </summary>
		public static void Destroy(Object obj, float t)
		{
			Engine.timers.Add(new Engine.Timer { routine = DestroyLater(obj), due = Engine.now + t });
		}

		static IEnumerator DestroyLater(Object obj)
		{
			Destroy(obj);
			yield break;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public Transform transform { get { return GetComponent<Transform>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }

		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in components)
				if (component is T)
					return (T)component;
			return null;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			return (T)AddComponent(typeof(T));
		}

		/// <summary>
		/// Takes a class name: an engine class, such as "AudioSource", or one of the game's scripts.
		/// </summary>
		public Component AddComponent(string className)
		{
			return AddComponent(Type.GetType("UnityEngine." + className) ?? Type.GetType(className, true));
		}

		Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			if (component is Terrain)
				Terrain.activeTerrain = (Terrain)component;
			return component;
		}

		public static GameObject Find(string name)
		{
			return Engine.scene.Find(go => go.name == name);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public Animation animation { get { return gameObject.animation; } }
		public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }
		public Rigidbody rigidbody { get { return gameObject.GetComponent<Rigidbody>(); } }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		/// <summary>
		/// Runs the routine to its first yield at once; Engine.cs resumes it when its wait is over.
		/// </summary>
		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Resume(new Engine.Timer { owner = this, routine = routine });
		}

		public void Invoke(string methodName, float time)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				Console.Error.WriteLine("Trying to Invoke method: " + GetType().Name + "." + methodName + " couldn't be called.");
			else
				Engine.timers.Add(new Engine.Timer { owner = this, method = method, due = Engine.now + time });
		}

		public static void print(object message)
		{
			Console.WriteLine(message);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		public Vector3 TransformDirection(float x, float y, float z)
		{
			return rotation * new Vector3(x, y, z);
		}

		/// <summary>
		/// Turns by the given angles in the transform's own space.
		/// </summary>
		public void Rotate(Vector3 eulers)
		{
			rotation = rotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z);
		}
	}
}
