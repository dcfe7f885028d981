// Stand-in for the Unity engine; Application.Frame() plays one frame.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public static void DestroyImmediate(MonoBehaviour obj)
		{
			if (obj != null)
			{
				obj.gameObject.components.Remove(obj);
			}
		}
	}

	public class GameObject : Object
	{
		internal static List<GameObject> scene = new List<GameObject>();
		internal List<MonoBehaviour> components = new List<MonoBehaviour>();
		public bool activeSelf = true;

		public GameObject()
		{
			scene.Add(this);
		}

		public T AddComponent<T>() where T : MonoBehaviour, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.Find(c => c is T) as T;
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public void SendMessage(string method, object value)
		{
			// A missing method is skipped silently here, while Unity's SendMessage reports an
			// error when no receiver exists.
			foreach (MonoBehaviour component in components.ToArray())
			{
				component.call(method, value);
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		internal void call(string method, params object[] args)
		{
			MethodInfo info = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (info != null)
			{
				info.Invoke(this, args);
			}
		}
	}

	public class MonoBehaviour : Component
	{
		private bool started;
		private List<IEnumerator> routines = new List<IEnumerator>();

		public void StartCoroutine(IEnumerator routine)
		{
			routines.Add(routine);
			routine.MoveNext();
		}

		internal void frame()
		{
			if (!started)
			{
				started = true;
				// Only Start and Update run here, while Unity also calls Awake and OnEnable.
				call("Start");
			}
			call("Update");
			foreach (IEnumerator routine in routines.ToArray())
			{
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				if ((wait == null || wait.until <= Time.time) && !routine.MoveNext())
				{
					routines.Remove(routine);
				}
			}
		}
	}

	public class WaitForSeconds
	{
		internal float until;

		public WaitForSeconds(float seconds)
		{
			until = Time.time + seconds;
		}
	}

	public static class Time
	{
		public static float time;
	}

	public enum KeyCode
	{
		Escape
	}

	public static class Input
	{
		public static HashSet<KeyCode> heldKeys = new HashSet<KeyCode>();
		internal static HashSet<KeyCode> lastKeys = new HashSet<KeyCode>();

		public static bool GetKeyDown(KeyCode key)
		{
			return heldKeys.Contains(key) && !lastKeys.Contains(key);
		}
	}

	public static class Random
	{
		private static System.Random random = new System.Random();

		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}

	public class AsyncOperation
	{
		internal string level;
		public float progress;
		public bool isDone;
		public bool allowSceneActivation = true;
	}

	public static class Application
	{
		private static List<AsyncOperation> loads = new List<AsyncOperation>();
		public static string loadedLevelName;

		public static AsyncOperation LoadLevelAsync(string name)
		{
			AsyncOperation load = new AsyncOperation();
			load.level = name;
			loads.Add(load);
			return load;
		}

		public static void LoadLevel(string name)
		{
			LoadLevelAsync(name);
		}

		public static void Frame()
		{
			foreach (AsyncOperation load in loads.ToArray())
			{
				// Progress climbs a fixed 0.3 per frame up to 0.9 here, while Unity's follows the
				// real load.
				load.progress = System.Math.Min(load.progress + 0.3f, 0.9f);
				if (load.allowSceneActivation)
				{
					loads.Remove(load);
					GameObject.scene.Clear();
					loadedLevelName = load.level;
					load.progress = 1;
					load.isDone = true;
				}
			}
			foreach (GameObject gameObject in GameObject.scene.ToArray())
			{
				foreach (MonoBehaviour behaviour in gameObject.components.ToArray())
				{
					if (gameObject.activeSelf && gameObject.components.Contains(behaviour))
					{
						behaviour.frame();
					}
				}
			}
			Input.lastKeys = new HashSet<KeyCode>(Input.heldKeys);
			// Each frame lasts a fixed 0.1 seconds here, unlike Unity's measured frame time.
			Time.time += 0.1f;
		}
	}
}
