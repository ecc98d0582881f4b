// Stand-in for the Unity engine: the scene objects and script life cycle that the game's scripts
// use (GameObject, Component, MonoBehaviour with coroutines and Invoke). Not the engine; the host
// drives it through EngineHost.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		/// <summary>The first component of type T on an active object, or null.</summary>
		public static T FindObjectOfType<T>() where T : Object
		{
			foreach (GameObject objekat in GameObject.all.ToArray())
			{
				if (objekat.activeSelf)
				{
					T nadjen = objekat.GetComponent<T>();
					if (nadjen != null) return nadjen;
				}
			}
			return null;
		}
	}

	public sealed class GameObject : Object
	{
		internal static readonly List<GameObject> all = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		private bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			all.Add(this);
		}

		public Transform transform { get; private set; }
		public bool activeSelf { get { return active; } }
		/// <summary>
		/// With no parents in this stub, activeInHierarchy always equals activeSelf, while in Unity
		/// an inactive parent makes it false.
		/// </summary>
		public bool activeInHierarchy { get { return active; } }

		/// <summary>As in Unity, a script added to an active object is enabled at once (OnEnable).</summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T komponenta = new T();
			komponenta.gameObject = this;
			components.Add(komponenta);
			if (active && komponenta is MonoBehaviour) ((MonoBehaviour)(object)komponenta).Message("OnEnable");
			return komponenta;
		}

		public T GetComponent<T>() where T : class
		{
			foreach (Component komponenta in components)
			{
				if (komponenta is T) return komponenta as T;
			}
			return null;
		}

		public void SetActive(bool value)
		{
			if (active == value) return;
			active = value;
			// Each change of state is logged here, whereas Unity logs nothing on SetActive.
			Debug.Log(name + (value ? " shown" : " hidden"));
			foreach (MonoBehaviour skripta in Scripts())
			{
				if (skripta.enabled) skripta.Message(value ? "OnEnable" : "OnDisable");
			}
		}

		/// <summary>Active objects only, as in Unity.</summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject objekat in all)
			{
				if (objekat.active && objekat.name == name) return objekat;
			}
			return null;
		}

		public void SendMessage(string methodName)
		{
			Send(methodName, new object[0]);
		}

		public void SendMessage(string methodName, object value)
		{
			Send(methodName, new object[] { value });
		}

		private void Send(string methodName, object[] args)
		{
			bool primljena = false;
			foreach (MonoBehaviour skripta in Scripts())
			{
				if (skripta.Message(methodName, args)) primljena = true;
			}
			if (!primljena) Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		internal List<MonoBehaviour> Scripts()
		{
			List<MonoBehaviour> skripte = new List<MonoBehaviour>();
			foreach (Component komponenta in components)
			{
				if (komponenta is MonoBehaviour) skripte.Add((MonoBehaviour)komponenta);
			}
			return skripte;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T>() where T : class
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// A plain field here, so setting it calls neither OnEnable nor OnDisable, unlike Unity's
		/// enabled property.
		/// </summary>
		public bool enabled = true;
	}

	/// <summary>No hierarchy: position and localPosition are the same.</summary>
	public class Transform : Component
	{
		public Vector3 position;

		public Vector3 localPosition
		{
			get { return position; }
			set { position = value; }
		}
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class MonoBehaviour : Behaviour
	{
		private sealed class Coroutine
		{
			public string name;
			public IEnumerator routine;
			public double resumeAt;
			public bool stopped;
		}

		private readonly List<Coroutine> coroutines = new List<Coroutine>();
		private readonly List<KeyValuePair<string, double>> invokes = new List<KeyValuePair<string, double>>();
		internal bool started;

		protected MonoBehaviour()
		{
		}

		protected MonoBehaviour(UIntPtr dummy)
		{
		}

		public virtual void Unity_Serialize(int depth)
		{
		}

		public virtual void Unity_Deserialize(int depth)
		{
		}

		public virtual void Unity_RemapPPtrs(int depth)
		{
		}

		/// <summary>Runs the method at once up to its first yield.</summary>
		public void StartCoroutine(string methodName)
		{
			StartCoroutine(methodName, null);
		}

		/// <summary>
		/// Returns nothing, unlike Unity, which returns a Coroutine object.
		/// </summary>
		public void StartCoroutine(string methodName, object value)
		{
			MethodInfo metoda = FindMethod(methodName, 1);
			if (metoda == null)
			{
				Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
				return;
			}
			Coroutine korutina = new Coroutine();
			korutina.name = methodName;
			korutina.routine = (IEnumerator)Call(metoda, new object[] { value });
			coroutines.Add(korutina);
			Advance(korutina);
		}

		/// <summary>Stops every running coroutine of that name, the one now running too.</summary>
		public void StopCoroutine(string methodName)
		{
			foreach (Coroutine korutina in coroutines.ToArray())
			{
				if (korutina.name == methodName)
				{
					korutina.stopped = true;
					coroutines.Remove(korutina);
				}
			}
		}

		public void Invoke(string methodName, float time)
		{
			invokes.Add(new KeyValuePair<string, double>(methodName, Time.now + time));
		}

		public void CancelInvoke(string methodName)
		{
			invokes.RemoveAll(poziv => poziv.Key == methodName);
		}

		private void Advance(Coroutine korutina)
		{
			if (!korutina.routine.MoveNext() || korutina.stopped)
			{
				coroutines.Remove(korutina);
				return;
			}
			WaitForSeconds cekanje = korutina.routine.Current as WaitForSeconds;
			korutina.resumeAt = Time.now + (cekanje != null ? cekanje.seconds : 0);
		}

		/// <summary>Resumes the coroutines and invokes that are due by scaled time.</summary>
		internal void RunDue()
		{
			foreach (KeyValuePair<string, double> poziv in invokes.ToArray())
			{
				if (poziv.Value <= Time.now && invokes.Remove(poziv)) Message(poziv.Key);
			}
			foreach (Coroutine korutina in coroutines.ToArray())
			{
				if (!korutina.stopped && korutina.resumeAt <= Time.now) EngineHost.Guarded(() => Advance(korutina));
			}
		}

		/// <summary>
		/// Calls the method of that name, of any access, if this script has one; as the engine does,
		/// an exception in it is logged.
		/// </summary>
		internal bool Message(string methodName, params object[] args)
		{
			MethodInfo metoda = FindMethod(methodName, args.Length);
			if (metoda == null) return false;
			EngineHost.Guarded(() => Call(metoda, args));
			return true;
		}

		private object Call(MethodInfo metoda, object[] args)
		{
			object[] argumenti = metoda.GetParameters().Length == 0 ? null : args;
			return metoda.Invoke(this, BindingFlags.DoNotWrapExceptions, null, argumenti, null);
		}

		private MethodInfo FindMethod(string methodName, int maxArgs)
		{
			for (Type tip = GetType(); tip != typeof(MonoBehaviour); tip = tip.BaseType)
			{
				foreach (MethodInfo metoda in tip.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (metoda.Name == methodName && metoda.GetParameters().Length <= maxArgs) return metoda;
				}
			}
			return null;
		}
	}
}
