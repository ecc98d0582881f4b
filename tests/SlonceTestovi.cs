/*
 * Tests the avatar controller (slonce) taken from a freshly built Telefon.Scena, asserting the
 * integer the controller writes to the animator's "BrojAnimacije" parameter after each action.
 * Time only moves when a test advances EngineHost, by single 0.02 s frames (Step) or by longer
 * spans (Run). Mood flags are static fields on EnergyKontroler that the tests set directly, so
 * each test sets one flag and clears it before setting the next.
 */
using UnityEngine;
using Xunit;

namespace Testovi
{
	public class SlonceTestovi
	{
		private readonly Telefon.Scena scena;
		private readonly KontrolaAnimacijaAvatara slonce;

		/// <summary>
		/// xUnit creates a new instance for every test, so this runs before each one: statics are
		/// cleared before the scene is built, and one frame is stepped before any assertion runs.
		/// </summary>
		public SlonceTestovi()
		{
			Pomoc.OcistiStatike();
			scena = new Telefon.Scena();
			slonce = scena.slonce;
			EngineHost.Step(0.02f);
		}

		/// <summary>
		/// The animation id read by every assertion; setters such as KlikNaNos change it at once,
		/// with no frame needed.
		/// </summary>
		private int Animacija { get { return slonce.avatarAnimator.GetInteger("BrojAnimacije"); } }

		/// <summary>
		/// Element i is the id after the (i+1)-th idle request, each followed by one frame. The
		/// controller's idle counter carries over between calls in the same test, so later
		/// sequences continue the earlier cycle.
		/// </summary>
		private int[] Idle(int koliko)
		{
			int[] niz = new int[koliko];
			for (int i = 0; i < koliko; i++)
			{
				slonce.PustiIdle("test");
				EngineHost.Step(0.02f);
				niz[i] = Animacija;
			}
			return niz;
		}

		[Fact]
		public void KlikNaTeloPustaAnimacijuPaIdle()
		{
			// The id changes at once, but sound 4 is only playing after a frame has run.
			slonce.KlikNaNos();
			Assert.Equal(4, Animacija);
			EngineHost.Step(0.02f);
			Assert.True(scena.zvuci.zvuci[4].isPlaying);
			// The id is still 4 after 1.9 s and back to 0 after 2.1 s, so the clip returns to idle
			// between those times.
			EngineHost.Run(1.9f);
			Assert.Equal(4, Animacija);
			EngineHost.Run(0.2f);
			Assert.Equal(0, Animacija);
		}

		[Fact]
		public void IdleCiklusiPoStanju()
		{
			// With no flag set, every fourth request plays a special idle, alternating between 24
			// and 25 at indices 3 and 7.
			Assert.Equal(new[] { 0, 0, 0, 24, 0, 0, 0, 25, 0 }, Idle(9));
			EnergyKontroler.gladanJe = true;
			// When hungry, 18 alternates with 23 and 22, and the fork object is shown.
			Assert.Equal(new[] { 18, 18, 23, 18, 22, 18, 23 }, Idle(7));
			Assert.True(slonce.viljuska.activeSelf);
			EnergyKontroler.gladanJe = false;
			EnergyKontroler.umoranJe = true;
			// When tired, the fourth request gives 32.
			Assert.Equal(new[] { 21, 21, 21, 32, 21 }, Idle(5));
			EnergyKontroler.umoranJe = false;
			EnergyKontroler.smorenJe = true;
			Assert.Equal(new[] { 20, 20 }, Idle(2));
			EnergyKontroler.smorenJe = false;
			EnergyKontroler.pishkiMuSe = true;
			// Only relations are checked here: 19 occurs twice in six requests, and indices 2 and
			// 5 hold the same id.
			int[] toalet = Idle(6);
			Assert.Equal(2, System.Array.FindAll(toalet, a => a == 19).Length);
			Assert.Equal(toalet[2], toalet[5]);
		}

		[Fact]
		public void TriSamaraZa5SekundiOnesvescuju()
		{
			// The first two slaps are each followed by more than 5 s, so the third slap still
			// gives 1. The next two come 1 s apart, giving three within 5 s and animation 3.
			slonce.SamarPravo();
			EngineHost.Run(5.1f);
			slonce.SamarLevo();
			EngineHost.Run(5.1f);
			slonce.SamarDesno();
			Assert.Equal(1, Animacija);
			EngineHost.Run(1);
			slonce.SamarPravo();
			EngineHost.Run(1);
			slonce.SamarPravo();
			EngineHost.Step(0.02f);
			Assert.Equal(3, Animacija);
			scena.dnevnaSoba.SetActive(true);
			for (int samar = 0; samar < 3; samar++)
			{
				slonce.SamarPravo();
				EngineHost.Step(0.02f);
			}
			// Once dnevnaSoba is active, three quick slaps may end in either 2 or 3.
			Assert.Contains(Animacija, new[] { 2, 3 });
		}

		[Fact]
		public void MazenjeDuzeOd8SekundiZavrsavaPoljupcem()
		{
			// Stopping after 1 s goes back to idle 0, while stopping after 8.5 s ends in 12.
			slonce.PoceoGolicanje();
			EngineHost.Run(1);
			Assert.Equal(10, Animacija);
			slonce.ZavrshioGolicanje();
			EngineHost.Step(0.02f);
			Assert.Equal(0, Animacija);

			slonce.PoceoGolicanje();
			EngineHost.Run(8.5f);
			slonce.ZavrshioGolicanje();
			EngineHost.Step(0.02f);
			Assert.Equal(12, Animacija);
		}

		[Fact]
		public void SpavanjeKupanjeJeloIPKM()
		{
			slonce.PripremaSpavanja();
			Assert.Equal(34, Animacija);
			slonce.SpavanjeLoop();
			Assert.Equal(35, Animacija);
			EnergyKontroler.spavaTrenutno = true;
			// While spavaTrenutno is set, resuming the app keeps sleep loop 35 instead of going to
			// idle as in the last test.
			EngineHost.ApplicationPause(false);
			Assert.Equal(35, Animacija);
			EnergyKontroler.spavaTrenutno = false;
			slonce.Budjenje1();
			Assert.Equal(37, Animacija);
			slonce.Budjenje2();
			Assert.Equal(38, Animacija);

			// Clips 44 and 49 are set to length 10, so the 3.1 s and 3.4 s waits end while each
			// clip is still set, when the water and bubble objects are checked.
			slonce.niz_animacija[44].duzina_animacije = 10;
			slonce.TusiraSe();
			Assert.Equal(44, Animacija);
			EngineHost.Run(3.1f);
			Assert.True(slonce.PustaVoduKadSeKupa.activeSelf);
			slonce.niz_animacija[49].duzina_animacije = 10;
			slonce.PustaBaloncice();
			Assert.Equal(49, Animacija);
			EngineHost.Run(3.4f);
			Assert.True(slonce.BalonciciEfekat.activeSelf);
			slonce.KadSeOkupao();
			Assert.Equal(46, Animacija);

			slonce.PojeoHranu();
			EngineHost.Step(0.02f);
			Assert.Equal(51, Animacija);

			// PKMPocni needs a frame before 27 shows; the later results set 28, 29, 31 and 30 at
			// once.
			slonce.PKMPocni();
			EngineHost.Step(0.02f);
			Assert.Equal(27, Animacija);
			slonce.PKMIzabraoKamen();
			Assert.Equal(28, Animacija);
			slonce.PKMPobedio();
			Assert.Equal(29, Animacija);
			slonce.PKMIzgubio();
			Assert.Equal(31, Animacija);
			slonce.PKMNereseno();
			Assert.Equal(30, Animacija);
		}

		[Fact]
		public void PovratakUAplikacijuPustaIdle()
		{
			slonce.KlikNaUvo();
			slonce.objekatZaSlushanje.SetActive(true);
			// Pausing leaves ear animation 5 in place; resuming returns to 0 and hides the
			// listening object.
			EngineHost.ApplicationPause(true);
			Assert.Equal(5, Animacija);
			EngineHost.ApplicationPause(false);
			Assert.Equal(0, Animacija);
			Assert.False(slonce.objekatZaSlushanje.activeSelf);

			slonce.Zagrljaj();
			// After a hug, the first resume keeps 47 and only the second returns to 0.
			EngineHost.ApplicationPause(false);
			Assert.Equal(47, Animacija);
			EngineHost.ApplicationPause(false);
			Assert.Equal(0, Animacija);
		}
	}
}
