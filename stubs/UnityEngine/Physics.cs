// Stand-in for the Unity engine: vectors, cameras, raycasts, rigidbodies and the other components
// the game's scripts use, as plain data with a simple fixed camera mapping and box colliders.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public void Unity_Serialize(int depth)
		{
			Serialization.SerializedStateWriter.Instance.WriteSingle(x);
			Serialization.SerializedStateWriter.Instance.WriteSingle(y);
			Serialization.SerializedStateWriter.Instance.WriteSingle(z);
		}

		public void Unity_Deserialize(int depth)
		{
			x = Serialization.SerializedStateReader.Instance.ReadSingle();
			y = Serialization.SerializedStateReader.Instance.ReadSingle();
			z = Serialization.SerializedStateReader.Instance.ReadSingle();
		}
	}

	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;
	}

	public struct RaycastHit
	{
		public Transform transform;
	}

	/// <summary>
	/// A fixed orthographic mapping: 100 screen pixels to a world unit, the centre of a 720×1200
	/// screen at the camera's position.
	/// </summary>
	public class Camera : Behaviour
	{
		public static Camera main;

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Vector3 kamera = transform.position;
			return new Vector3(kamera.x + (position.x - 360) / 100f, kamera.y + (position.y - 600) / 100f, kamera.z + position.z);
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			Ray zrak = new Ray();
			zrak.origin = ScreenToWorldPoint(new Vector3(position.x, position.y, 0));
			zrak.direction = Vector3.forward;
			return zrak;
		}
	}

	/// <summary>A box around the object's position.</summary>
	public class Collider : Component
	{
		public bool enabled = true;
		/// <summary>
		/// Unity's Collider has no size, since that belongs to BoxCollider. Here every Collider is
		/// a box of this size.
		/// </summary>
		public Vector3 size = new Vector3(1, 1, 1);
	}

	/// <summary>Mass 1: an impulse adds to the velocity. The host step moves it under gravity.</summary>
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool isKinematic;

		/// <summary>
		/// mode is ignored, and the velocity changes even on a kinematic body, whereas in Unity a
		/// force on a kinematic Rigidbody has no effect.
		/// </summary>
		public void AddForce(float x, float y, float z, ForceMode mode)
		{
			velocity = velocity + new Vector3(x, y, z);
		}
	}

	public enum ForceMode
	{
		Impulse
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);

		/// <summary>The nearest active object whose enabled collider box the ray meets within maxDistance.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			float najblize = float.MaxValue;
			float[] pocetak = { ray.origin.x, ray.origin.y, ray.origin.z };
			float[] smer = { ray.direction.x, ray.direction.y, ray.direction.z };
			foreach (GameObject objekat in GameObject.all)
			{
				Collider kutija = objekat.GetComponent<Collider>();
				if (!objekat.activeSelf || kutija == null || !kutija.enabled) continue;
				Vector3 p = objekat.transform.position;
				float[] centar = { p.x, p.y, p.z };
				float[] pola = { kutija.size.x / 2, kutija.size.y / 2, kutija.size.z / 2 };
				// Entry starts at 0, so a box holding the ray's origin counts as hit at distance
				// 0. Unity's Raycast skips colliders the ray starts inside.
				float ulaz = 0, izlaz = maxDistance;
				for (int osa = 0; osa < 3 && ulaz <= izlaz; osa++)
				{
					float dole = centar[osa] - pola[osa], gore = centar[osa] + pola[osa];
					if (Math.Abs(smer[osa]) < 1e-6f)
					{
						if (pocetak[osa] < dole || pocetak[osa] > gore) izlaz = -1;
						continue;
					}
					float t1 = (dole - pocetak[osa]) / smer[osa], t2 = (gore - pocetak[osa]) / smer[osa];
					ulaz = Math.Max(ulaz, Math.Min(t1, t2));
					izlaz = Math.Min(izlaz, Math.Max(t1, t2));
				}
				if (ulaz <= izlaz && ulaz < najblize)
				{
					najblize = ulaz;
					hitInfo.transform = objekat.transform;
				}
			}
			return hitInfo.transform != null;
		}
	}

	public class Animator : Behaviour
	{
		private readonly Dictionary<string, int> celi = new Dictionary<string, int>();
		private readonly Dictionary<string, bool> logicki = new Dictionary<string, bool>();
		public float speed = 1;

		public void SetInteger(string name, int value)
		{
			celi[name] = value;
		}

		public int GetInteger(string name)
		{
			int vrednost;
			celi.TryGetValue(name, out vrednost);
			return vrednost;
		}

		public void SetBool(string name, bool value)
		{
			logicki[name] = value;
		}

		public bool GetBool(string name)
		{
			bool vrednost;
			logicki.TryGetValue(name, out vrednost);
			return vrednost;
		}
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1;
		public bool isPlaying { get; private set; }

		public void Play()
		{
			// isPlaying stays true until Stop is called, because no clip ever ends here.
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	/// <summary>Nothing is drawn: a change of the text is printed instead.</summary>
	public class TextMesh : Component
	{
		private string tekst = "";
		public float characterSize = 1;

		public string text
		{
			get { return tekst; }
			set
			{
				if (value != tekst) Debug.Log(name + ": " + value);
				tekst = value;
			}
		}
	}
}
