// A stand-in for the Unity engine: its static services and the host side that runs the frames.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// The host's side of the stand-in: levels are registered by name and built in code, and each
	/// call to Frame runs one frame with the given touches and keys.
	/// </summary>
	public static class Engine
	{
		public static readonly List<GameObject> objects = new List<GameObject>();
		static readonly Dictionary<string, Action> levels = new Dictionary<string, Action>();
		internal static string levelToLoad;
		internal static bool quitRequested;

		/// <summary>True once Application.Quit has run; the host stops then.</summary>
		public static bool quit { get; private set; }

		public static void RegisterLevel(string name, Action build)
		{
			levels[name] = build;
		}

		public static void SetScreen(int width, int height)
		{
			Screen.width = width;
			Screen.height = height;
		}

		/// <summary>Clears every object, setting and request, as a new run starts.</summary>
		public static void Reset()
		{
			foreach (GameObject go in objects.ToArray())
				Object.Destroy(go);
			PlayerPrefs.DeleteAll();
			levelToLoad = null;
			quitRequested = quit = false;
		}

		/// <summary>Destroys every object not kept by DontDestroyOnLoad and builds the level.</summary>
		public static void LoadLevel(string name)
		{
			foreach (GameObject go in objects.Where(go => !go.kept).ToArray())
				Object.Destroy(go);
			Application.loadedLevelName = name;
			levels[name]();
			Print("level: " + name);
		}

		public static void Frame(Touch[] touches, params KeyCode[] keys)
		{
			Input.touches = touches;
			Input.keys = keys;
			foreach (MonoBehaviour b in Scripts().Where(b => !b.started))
			{
				b.started = true;
				b.Call("Start", null);
			}
			foreach (string method in new[] { "Update", "OnGUI" })
				foreach (MonoBehaviour b in Scripts().Where(b => b.started && !b.destroyed))
					b.Call(method, null);
			if (quitRequested)
			{
				foreach (MonoBehaviour b in Scripts())
					b.Call("OnApplicationQuit", null);
				quit = true;
				Print("quit");
			}
			else if (levelToLoad != null)
				LoadLevel(levelToLoad);
			levelToLoad = null;
		}

		static MonoBehaviour[] Scripts()
		{
			return objects.SelectMany(go => go.GetComponents<MonoBehaviour>()).ToArray();
		}

		internal static void Print(string line)
		{
			Console.WriteLine(line);
		}
	}

	public static class Application
	{
		public static int targetFrameRate;
		public static string loadedLevelName { get; internal set; }

		/// <summary>Loads at the end of the frame.</summary>
		public static void LoadLevel(string name)
		{
			Engine.levelToLoad = name;
		}

		/// <summary>Sends OnApplicationQuit to every script at the end of the frame and ends the run.</summary>
		public static void Quit()
		{
			Engine.quitRequested = true;
		}
	}

	public static class Input
	{
		internal static KeyCode[] keys = new KeyCode[0];
		public static Touch[] touches { get; internal set; } = new Touch[0];
		public static int touchCount { get { return touches.Length; } }

		public static bool GetKeyDown(KeyCode key)
		{
			return keys.Contains(key);
		}
	}

	public static class Screen
	{
		public static int width { get; internal set; }
		public static int height { get; internal set; }
		public static Resolution currentResolution { get { return new Resolution { width = width, height = height }; } }
	}

	public static class Time
	{
		public static float deltaTime { get { return 1f / 60f; } }
	}

	public static class Physics
	{
		/// <summary>The nearest box collider on the ray whose layer the mask holds.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance, int layerMask)
		{
			hitInfo = new RaycastHit();
			foreach (GameObject go in Engine.objects.Where(go => go.GetComponent<BoxCollider>() != null && (layerMask & 1 << go.layer) != 0))
			{
				Vector3 c = go.transform.position, s = go.transform.localScale * 0.5f;
				float near = 0f, far = distance;
				if (Slab(ray.origin.x, ray.direction.x, c.x - s.x, c.x + s.x, ref near, ref far)
					&& Slab(ray.origin.y, ray.direction.y, c.y - s.y, c.y + s.y, ref near, ref far)
					&& Slab(ray.origin.z, ray.direction.z, c.z - s.z, c.z + s.z, ref near, ref far))
				{
					distance = near;
					hitInfo.point = ray.origin + ray.direction * near;
					hitInfo.transform = go.transform;
				}
			}
			return hitInfo.transform != null;
		}

		static bool Slab(float origin, float direction, float min, float max, ref float near, ref float far)
		{
			if (direction == 0f)
				return origin >= min && origin <= max;
			float t1 = (min - origin) / direction, t2 = (max - origin) / direction;
			near = Math.Max(near, Math.Min(t1, t2));
			far = Math.Min(far, Math.Max(t1, t2));
			return near <= far;
		}
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			int value;
			return ints.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}

		public static void Save()
		{
		}

		public static void DeleteAll()
		{
			ints.Clear();
		}
	}

	public static class QualitySettings
	{
		public static int vSyncCount;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Engine.Print("Debug.Log: " + message);
		}
	}

	public static class GUI
	{
		public static Color color;

		public static void DrawTexture(Rect position, Texture image)
		{
		}
	}
}
