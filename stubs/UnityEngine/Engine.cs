// Stand-in for the Unity engine's host, which no registry serves: the scene, its frames, messages,
// coroutines and contacts (circles only), and the Application, Input, Time, PlayerPrefs and Debug
// calls of src/. The start registers the build list and drives the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float frameTime = 0.02f;

		public static readonly List<(string name, Action build)> buildList = new List<(string, Action)>();

		public static readonly List<GameObject> scene = new List<GameObject>();

		public static bool quit;

		internal static readonly List<GameObject> doomed = new List<GameObject>();

		internal static int loaded, pending = -1;

		internal static KeyCode? key;

		static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

		static readonly HashSet<(GameObject, GameObject)> touched = new HashSet<(GameObject, GameObject)>();

		static readonly List<Routine> routines = new List<Routine>();

		internal class Routine
		{
			public MonoBehaviour owner;

			public IEnumerator steps;

			public float wait;
		}

		public static void Add(GameObject obj)
		{
			scene.Add(obj);
			obj.transform.children.ForEach(child => Add(child.gameObject));
		}

		/// <summary>
		/// Clears the scene and builds the scene of the build list at index.
		/// </summary>
		public static void Load(int index)
		{
			scene.Clear();
			started.Clear();
			touched.Clear();
			routines.Clear();
			loaded = index;
			buildList[index].build();
		}

		internal static void Request(int index, object asked)
		{
			if (index >= 0 && index < buildList.Count)
				pending = index;
			else
				Debug.Log("Scene '" + asked + "' is not in the build list");
		}

		/// <summary>
		/// The scene object whose circle holds the point.
		/// </summary>
		public static GameObject At(float x, float y)
		{
			return scene.Find(obj => obj.GetComponent(typeof(CircleCollider2D)) is CircleCollider2D circle && Distance(obj.transform.position, new Vector3(x, y, 0)) <= circle.radius);
		}

		/// <summary>
		/// One frame: Start for behaviours new to the scene, contacts, the click or key given,
		/// Update, coroutines, then removals and a requested scene load.
		/// </summary>
		public static void Step(GameObject clicked = null, KeyCode? pressed = null)
		{
			foreach (var behaviour in Behaviours().FindAll(started.Add))
				Send(behaviour, "Start");
			if (Time.timeScale > 0)
				Contacts();
			key = pressed;
			if (clicked != null)
			{
				SendAll(clicked, "OnMouseDown");
				SendAll(clicked, "OnMouseUp");
			}
			foreach (var behaviour in Behaviours().FindAll(started.Contains))
				Send(behaviour, "Update");
			key = null;
			// A wait ends in the frame nearest to its end.
			foreach (var routine in routines.ToList())
				if ((routine.wait -= Time.deltaTime) < frameTime / 2)
					Resume(routine);
			doomed.ForEach(Remove);
			doomed.Clear();
			routines.RemoveAll(routine => !scene.Contains(routine.owner.gameObject));
			if (pending >= 0)
			{
				Load(pending);
				pending = -1;
			}
		}

		internal static void Resume(Routine routine)
		{
			routines.Remove(routine);
			Guard(() =>
			{
				if (routine.steps.MoveNext())
				{
					routine.wait = (routine.steps.Current as WaitForSeconds)?.seconds ?? 0;
					routines.Add(routine);
				}
			});
		}

		// A body with a Rigidbody2D and one without, whose circles overlap, both get
		// OnCollisionEnter2D once.
		static void Contacts()
		{
			var circles = scene.FindAll(obj => obj.GetComponent(typeof(CircleCollider2D)) != null);
			var others = circles.FindAll(obj => obj.GetComponent(typeof(Rigidbody2D)) == null);
			foreach (var body in circles.Except(others).ToList())
				foreach (var other in others)
					if (Distance(body.transform.position, other.transform.position) < Radius(body) + Radius(other) && touched.Add((body, other)))
					{
						SendAll(body, "OnCollisionEnter2D", new Collision2D { gameObject = other });
						SendAll(other, "OnCollisionEnter2D", new Collision2D { gameObject = body });
					}
		}

		static float Radius(GameObject obj) => ((CircleCollider2D) obj.GetComponent(typeof(CircleCollider2D))).radius;

		static float Distance(Vector3 a, Vector3 b) => MathF.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y));

		static List<MonoBehaviour> Behaviours() => scene.SelectMany(obj => obj.components.OfType<MonoBehaviour>()).ToList();

		static void Remove(GameObject obj)
		{
			scene.Remove(obj);
			obj.transform.children.ForEach(child => Remove(child.gameObject));
		}

		static void SendAll(GameObject obj, string message, params object[] args)
		{
			foreach (var behaviour in obj.components.OfType<MonoBehaviour>().ToList())
				Send(behaviour, message, args);
		}

		// Messages are found by name; a method may leave out the argument.
		static void Send(MonoBehaviour behaviour, string message, params object[] args)
		{
			var method = behaviour.GetType().GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (method != null)
				Guard(() => method.Invoke(behaviour, args.Take(method.GetParameters().Length).ToArray()));
		}

		// As the engine does, an exception in a script is logged and the frame goes on.
		static void Guard(Action action)
		{
			try
			{
				action();
			}
			catch (Exception e)
			{
				e = e is TargetInvocationException ? e.InnerException : e;
				Debug.Log(e.GetType().Name + ": " + e.Message);
			}
		}
	}

	public static class Application
	{
		public static int loadedLevel => Engine.loaded;

		public static string loadedLevelName => Engine.buildList[Engine.loaded].name;

		public static void LoadLevel(int index)
		{
			Engine.Request(index, index);
		}

		public static void LoadLevel(string name)
		{
			Engine.Request(Engine.buildList.FindIndex(entry => entry.name == name), name);
		}

		public static void Quit()
		{
			Engine.quit = true;
		}
	}

	public enum KeyCode
	{
		Escape
	}

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) => Engine.key == key;
	}

	public static class Time
	{
		public static float timeScale = 1;

		public static float deltaTime => Engine.frameTime * timeScale;
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key) => values.TryGetValue(key, out var value) ? value : 0;

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
