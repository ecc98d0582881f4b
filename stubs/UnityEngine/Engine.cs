// Stand-in for the Unity engine: input, PlayerPrefs, time and the other static services the
// game's scripts call, plus EngineHost, the host-side part that steps the scene as the engine's
// main loop would.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode
	{
		Escape = 27,
		A = 97
	}

	/// <summary>The host sets the input for the next step; EngineHost.Step clears the one-step flags.</summary>
	public static class Input
	{
		public static Vector3 mousePosition;
		private static bool mouseDown, mouseHeld, mouseUp;
		private static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();

		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return keys.Contains(key); }
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
		public static bool GetMouseButton(int button) { return button == 0 && mouseHeld; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && mouseUp; }

		/// <summary>Host side: the key goes down and up within the next step.</summary>
		public static void PressKey(KeyCode key)
		{
			keys.Add(key);
		}

		/// <summary>Host side: the finger touches the screen point in the next step.</summary>
		public static void Down(float x, float y)
		{
			mousePosition = new Vector3(x, y, 0);
			mouseDown = mouseHeld = true;
		}

		public static void Move(float x, float y)
		{
			mousePosition = new Vector3(x, y, 0);
		}

		public static void Up(float x, float y)
		{
			mousePosition = new Vector3(x, y, 0);
			mouseHeld = false;
			mouseUp = true;
		}

		internal static void EndStep(bool reset)
		{
			keys.Clear();
			mouseDown = mouseUp = false;
			if (reset) mouseHeld = false;
		}
	}

	/// <summary>Kept in memory, with Unity's defaults of 0 and "".</summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key, int defaultValue = 0)
		{
			object vrednost;
			return values.TryGetValue(key, out vrednost) && vrednost is int ? (int)vrednost : defaultValue;
		}

		public static void SetInt(string key, int value) { values[key] = value; }

		public static string GetString(string key, string defaultValue = "")
		{
			object vrednost;
			return values.TryGetValue(key, out vrednost) && vrednost is string ? (string)vrednost : defaultValue;
		}

		public static void SetString(string key, string value) { values[key] = value; }
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void DeleteKey(string key) { values.Remove(key); }
	}

	public static class Time
	{
		internal static double now;
		public static float timeScale = 1;
		public static float time { get { return (float)now; } }
	}

	public static class Random
	{
		private static readonly System.Random izvor = new System.Random();

		public static float Range(float min, float max) { return min + (float)izvor.NextDouble() * (max - min); }
		public static int Range(int min, int max) { return min < max ? izvor.Next(min, max) : min; }
	}

	public static class Mathf
	{
		public static float Clamp(float value, float min, float max) { return Math.Max(min, Math.Min(max, value)); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + message); }
	}

	public enum ScreenOrientation
	{
		Unknown,
		Portrait
	}

	public static class Screen
	{
		public static ScreenOrientation orientation;
	}

	public static class Application
	{
		public static int loadedLevel;
	}

	public interface IUnitySerializable
	{
		void Unity_Serialize(int depth);
		void Unity_Deserialize(int depth);
		void Unity_RemapPPtrs(int depth);
	}

	/// <summary>The host's side of the engine: what Unity's main loop does each frame.</summary>
	public static class EngineHost
	{
		/// <summary>Empties the scene and every static service, as a fresh start of the player.</summary>
		public static void Reset()
		{
			GameObject.all.Clear();
			PlayerPrefs.values.Clear();
			Input.EndStep(true);
			Time.now = 0;
			Time.timeScale = 1;
			Camera.main = null;
			Physics.gravity = new Vector3(0, -9.81f, 0);
			Application.loadedLevel = 0;
			Screen.orientation = ScreenOrientation.Unknown;
			Serialization.SerializedStateWriter.state.Clear();
			Serialization.PPtrRemapper.Instance.replacements.Clear();
		}

		/// <summary>
		/// One frame: time and rigidbodies advance by seconds in scaled time, Start runs once before
		/// a script's first Update, Update runs on active enabled scripts, then due invokes and
		/// coroutines resume.
		/// </summary>
		public static void Step(float seconds)
		{
			float korak = seconds * Time.timeScale;
			Time.now += korak;
			foreach (GameObject objekat in GameObject.all.ToArray())
			{
				Rigidbody telo = objekat.GetComponent<Rigidbody>();
				if (objekat.activeSelf && telo != null && !telo.isKinematic)
				{
					telo.velocity = telo.velocity + Physics.gravity * korak;
					objekat.transform.position = objekat.transform.position + telo.velocity * korak;
				}
			}
			List<MonoBehaviour> aktivne = ActiveScripts();
			foreach (MonoBehaviour skripta in aktivne)
			{
				if (!skripta.started)
				{
					skripta.started = true;
					skripta.Message("Start");
				}
			}
			foreach (MonoBehaviour skripta in aktivne)
			{
				skripta.Message("Update");
			}
			foreach (GameObject objekat in GameObject.all.ToArray())
			{
				foreach (MonoBehaviour skripta in objekat.Scripts()) skripta.RunDue();
			}
			Input.EndStep(false);
		}

		/// <summary>Steps frames of 1/50 s until the seconds have passed.</summary>
		public static void Run(float seconds)
		{
			for (float proteklo = 0; proteklo < seconds - 0.001f; proteklo += 0.02f) Step(0.02f);
		}

		/// <summary>The app leaves (true) or comes back (false): OnApplicationPause to the active scripts.</summary>
		public static void ApplicationPause(bool paused)
		{
			foreach (MonoBehaviour skripta in ActiveScripts()) skripta.Message("OnApplicationPause", paused);
		}

		private static List<MonoBehaviour> ActiveScripts()
		{
			List<MonoBehaviour> aktivne = new List<MonoBehaviour>();
			foreach (GameObject objekat in GameObject.all.ToArray())
			{
				if (!objekat.activeSelf) continue;
				foreach (MonoBehaviour skripta in objekat.Scripts())
				{
					if (skripta.enabled) aktivne.Add(skripta);
				}
			}
			return aktivne;
		}

		/// <summary>As the engine does, an exception in a script is logged and the frame goes on.</summary>
		internal static void Guarded(Action poziv)
		{
			try
			{
				poziv();
			}
			catch (Exception greska)
			{
				Debug.LogError(greska);
			}
		}
	}
}

namespace UnityEngine.Serialization
{
	/// <summary>Writes the serialized state in order; SerializedStateReader reads it back in the same order.</summary>
	public sealed class SerializedStateWriter
	{
		public static readonly SerializedStateWriter Instance = new SerializedStateWriter();
		internal static readonly Queue<object> state = new Queue<object>();

		public void WriteInt32(int value) { state.Enqueue(value); }
		public void WriteSingle(float value) { state.Enqueue(value); }
		public void WriteUnityEngineObject(Object value) { state.Enqueue(value); }
	}

	public sealed class SerializedStateReader
	{
		public static readonly SerializedStateReader Instance = new SerializedStateReader();

		public int ReadInt32() { return (int)SerializedStateWriter.state.Dequeue(); }
		public float ReadSingle() { return (float)SerializedStateWriter.state.Dequeue(); }
		public Object ReadUnityEngineObject() { return (Object)SerializedStateWriter.state.Dequeue(); }
	}

	public sealed class PPtrRemapper
	{
		public static readonly PPtrRemapper Instance = new PPtrRemapper();
		internal readonly Dictionary<Object, Object> replacements = new Dictionary<Object, Object>();

		/// <summary>Host side: the object that replaces an old one after a reload.</summary>
		public void Register(Object oldInstance, Object newInstance)
		{
			replacements[oldInstance] = newInstance;
		}

		public Object GetNewInstanceToReplaceOldInstance(Object instance)
		{
			Object zamena;
			return instance != null && replacements.TryGetValue(instance, out zamena) ? zamena : instance;
		}
	}
}

namespace WinRTBridge
{
	/// <summary>Passes objects across the bridge as real GC handles.</summary>
	public static class GCHandledObjects
	{
		public static long ObjectToGCHandle(object value)
		{
			return System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc(value)).ToInt64();
		}

		public static object GCHandleToObject(long handle)
		{
			return System.Runtime.InteropServices.GCHandle.FromIntPtr(new IntPtr(handle)).Target;
		}
	}
}
