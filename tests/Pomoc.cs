using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Testovi
{
	/// <summary>Input as the player gives it: screen points of world positions under a camera.</summary>
	public static class Pomoc
	{
		public static void Tap(float x, float y)
		{
			Input.Down(x, y);
			EngineHost.Step(0.02f);
			Input.Up(x, y);
			EngineHost.Step(0.02f);
		}

		/// <summary>The screen point of a world position under the camera (100 pixels a unit).</summary>
		public static Vector3 Ekran(Camera kamera, Vector3 svet)
		{
			Vector3 k = kamera.transform.position;
			return new Vector3(360 + (svet.x - k.x) * 100, 600 + (svet.y - k.y) * 100, 0);
		}

		public static void TapNa(Camera kamera, string ime)
		{
			Vector3 tacka = Ekran(kamera, GameObject.Find(ime).transform.position);
			Tap(tacka.x, tacka.y);
		}

		/// <summary>Clears the game's static flags that tests change.</summary>
		public static void OcistiStatike()
		{
			EnergyKontroler.spavaTrenutno = EnergyKontroler.pishkiMuSe = EnergyKontroler.gladanJe = false;
			EnergyKontroler.umoranJe = EnergyKontroler.smorenJe = false;
			KontrolaProtokaKrozEkrane.upaliPrethodniFrizider = KontrolaProtokaKrozEkrane.upaljenaPKMSoba = false;
			Komunikacija.Chartboost = false;
			SkriptaZaKomunikaciju.PrviPut = true;
		}
	}
}
