/*
 * Tests the shop's serialization and pointer remapping, the pointer call bridge, the first-entry
 * message and food item comparison. Each test runs on a fresh Scena after one 0.02 s step.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using UnityEngine;
using Xunit;

namespace Testovi
{
	/// <summary>
	/// Records every bool sent to podesiStanjeOldDesign, a private method that the stub's messaging
	/// finds by reflection.
	/// </summary>
	public class Prijemnik : MonoBehaviour
	{
		public readonly List<bool> stanja = new List<bool>();

		void podesiStanjeOldDesign(bool stanje)
		{
			stanja.Add(stanje);
		}
	}

	public class OstaloTestovi
	{
		private readonly Telefon.Scena scena;

		public OstaloTestovi()
		{
			Pomoc.OcistiStatike();
			scena = new Telefon.Scena();
			EngineHost.Step(0.02f);
		}

		[Fact]
		public void SerijalizacijaShopaUKrug()
		{
			ShopZaCoinsEkran shop = scena.shop;
			shop.Unity_Serialize(0);
			GameObject kopija = new GameObject("Kopija");
			// The object is hidden first, so adding the copy runs no OnEnable before its fields
			// are read back.
			kopija.SetActive(false);
			ShopZaCoinsEkran drugi = kopija.AddComponent<ShopZaCoinsEkran>();
			drugi.Unity_Deserialize(0);
			Assert.Equal(shop.PozicijeDugmica, drugi.PozicijeDugmica);
			Assert.Equal(shop.Dugmici, drugi.Dugmici);
			Assert.Equal(shop.ceneInapovaTXT, drugi.ceneInapovaTXT);
			Assert.Same(shop.HudCamera, drugi.HudCamera);
			Assert.Same(shop.kojiZvuk, drugi.kojiZvuk);
			Assert.Same(shop.coin, drugi.coin);

			Camera nova = new GameObject("NovaKamera").AddComponent<Camera>();
			// Only the camera is registered, so after remapping HudCamera points to the new camera
			// while sliderHolder keeps the old reference.
			UnityEngine.Serialization.PPtrRemapper.Instance.Register(shop.HudCamera, nova);
			drugi.Unity_RemapPPtrs(0);
			Assert.Same(nova, drugi.HudCamera);
			Assert.Same(shop.sliderHolder, drugi.sliderHolder);
		}

		[Fact]
		public unsafe void MostPozivaSaPokazivacima()
		{
			long shop = WinRTBridge.GCHandledObjects.ObjectToGCHandle(scena.shop);
			IntPtr cena = Marshal.StringToHGlobalUni("$0.99");
			// Each argument is one long slot, holding first a pointer to a UTF-16 string and then
			// the index 2.
			long* args = stackalloc long[2];
			args[0] = (long)cena;
			args[1] = 2;
			Assert.Equal(-1, ShopZaCoinsEkran.InvokeSetPrice(shop, args));
			// The buffer is freed before the text is checked, so the price must already have been
			// copied.
			Marshal.FreeHGlobal(cena);
			Assert.Equal("$0.99", scena.shop.ceneInapovaTXT[2].text);

			Vector3 tacka = Pomoc.Ekran(scena.shop.HudCamera, GameObject.Find("xDugme").transform.position);
			long* pokazivac = stackalloc long[1];
			// The bridge reads the screen point through the address in this slot and returns a GC
			// handle to the hit object's name.
			pokazivac[0] = (long)(IntPtr)(&tacka);
			long ime = ShopZaCoinsEkran.InvokeRaycast2DCamera(shop, pokazivac);
			Assert.Equal("xDugme", WinRTBridge.GCHandledObjects.GCHandleToObject(ime));
		}

		[Fact]
		public void DaLiJeUlazSamoPrviPut()
		{
			Prijemnik kamera = GameObject.Find("OrtografskaKamera").AddComponent<Prijemnik>();
			GameObject.Find("Komunikacija").SendMessage("DaLiJeUlaz", "");
			GameObject.Find("Komunikacija").SendMessage("DaLiJeUlaz", "");
			// Only the first DaLiJeUlaz reports true.
			Assert.Equal(new[] { true, false }, kamera.stanja);
		}

		[Fact]
		public void HranaSePoredjenjeBezKolicineISmanjuje()
		{
			JednaHrana jabuka = new JednaHrana { tipHrane = 1, redniBrojHrane = 2, kolicinaHrane = 1, idHrane = 7 };
			JednaHrana druga = new JednaHrana { tipHrane = 1, redniBrojHrane = 2, kolicinaHrane = 5, idHrane = 9 };
			// The two items count as equal despite a different quantity and id, because only
			// tipHrane and redniBrojHrane decide, as the changes below show.
			Assert.True(jabuka.JednakiSu(druga));
			druga.redniBrojHrane = 3;
			Assert.False(jabuka.JednakiSu(druga));
			druga.redniBrojHrane = 2;
			druga.tipHrane = 2;
			Assert.False(jabuka.JednakiSu(druga));
			jabuka.SmanjiKolicinuZaJedan();
			jabuka.SmanjiKolicinuZaJedan();
			// Quantity is not clamped, so 1 less two gives -1.
			Assert.Equal(-1, jabuka.kolicinaHrane);
		}
	}
}
