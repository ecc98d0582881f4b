/*
 * Tests the flappy mini-game on a new Scena per test. The constructor clears statics, shows
 * MiniGames so its scripts get OnEnable, and runs one 0.02 s step. Each test then drives taps,
 * keys and scaled time through Pomoc, Input and EngineHost.
 */
using UnityEngine;
using Xunit;

namespace Testovi
{
	public class FlappyTestovi
	{
		private readonly Telefon.Scena scena;
		private readonly Kontrola igra;

		public FlappyTestovi()
		{
			Pomoc.OcistiStatike();
			scena = new Telefon.Scena();
			scena.miniGames.SetActive(true);
			igra = scena.flappy;
			EngineHost.Step(0.02f);
		}

		private Rigidbody Ptica { get { return igra.Ptica.GetComponent<Rigidbody>(); } }

		[Fact]
		public void TapPokreceLetIBodoveNaVreme()
		{
			// Screen (100, 100) maps under flappy's camera to world (97.4, -5), away from the
			// pause button, so it counts as a plain tap.
			Pomoc.Tap(100, 100);
			Assert.False(Ptica.isKinematic);
			// The first point must come between 4.6 and 4.8 s after the tap, and the second within
			// 1.75 s more.
			EngineHost.Run(4.6f);
			Assert.Equal("", igra.Broj.text);
			EngineHost.Run(0.2f);
			Assert.Equal("1", igra.Broj.text);
			EngineHost.Run(1.75f);
			Assert.Equal("2", igra.Broj.text);
		}

		[Fact]
		public void TastaturaAPokreceIgru()
		{
			Input.PressKey(KeyCode.A);
			EngineHost.Step(0.02f);
			Assert.False(Ptica.isKinematic);
			Assert.False(igra.Objashnjenje.activeSelf);
		}

		[Fact]
		public void ZamahJeOgranicenVisinomIBrzinom()
		{
			// Two quick taps must not add up to more than 6 upward.
			Pomoc.Tap(100, 100);
			Pomoc.Tap(100, 100);
			EngineHost.Step(0.02f);
			Assert.True(Ptica.velocity.y <= 6.0f);
			Assert.True(Ptica.velocity.y > 5.0f);

			// At y 5.3 with no speed, a tap must leave the bird falling, because near the top it
			// gets no lift.
			igra.Ptica.transform.position = new Vector3(98, 5.3f, 0);
			Ptica.velocity = Vector3.zero;
			Pomoc.Tap(100, 100);
			Assert.True(Ptica.velocity.y < 0);
		}

		[Fact]
		public void OdCetvrtogBodaBanderaIdeNapred()
		{
			float pocetak = igra.Bandere[0].transform.position.x;
			igra.Bombone[0].SetActive(false);
			for (int i = 0; i < 3; i++) igra.PovecajBroj();
			Assert.Equal(pocetak, igra.Bandere[0].transform.position.x);
			igra.PovecajBroj();
			// 35 is ten poles times their 3.5 spacing, which moves pole 0 past the last one, and
			// its candy is shown again.
			Assert.Equal(pocetak + 35, igra.Bandere[0].transform.position.x);
			Assert.True(igra.Bombone[0].activeSelf);
			for (int i = 0; i < 10; i++) igra.PovecajBroj();
			Assert.Equal(pocetak + 70, igra.Bandere[0].transform.position.x);
		}

		[Fact]
		public void KrajIgreSamoJednomDodajeNovcice()
		{
			PlayerPrefs.SetInt("brojKoina", 10);
			for (int i = 0; i < 5; i++) igra.PovecajBroj();
			// The message is sent twice, yet 10 coins plus 5 points must give 15, so the end of a
			// game pays only once.
			scena.miniGames.SendMessage("KrajIgre");
			scena.miniGames.SendMessage("KrajIgre");
			Assert.Equal(15, PlayerPrefs.GetInt("brojKoina"));
			Assert.Equal(5, PlayerPrefs.GetInt("HighScoreFlappy"));
			Assert.True(igra.KrajEkran.activeSelf);
			Assert.False(igra.HUD.activeSelf);
			Assert.Equal("5", igra.HighScoreText.text);
			EngineHost.ApplicationPause(true);
			Assert.False(igra.PauzaMeni.activeSelf);

			// A new scene with a stored best of 8 keeps that best over a score of 1.
			Telefon.Scena druga = new Telefon.Scena();
			PlayerPrefs.SetInt("HighScoreFlappy", 8);
			druga.miniGames.SetActive(true);
			EngineHost.Step(0.02f);
			druga.flappy.PovecajBroj();
			druga.flappy.KrajIgre();
			Assert.Equal(8, PlayerPrefs.GetInt("HighScoreFlappy"));
			Assert.Equal("8", druga.flappy.HighScoreText.text);
		}

		[Theory]
		[InlineData("escape")]
		[InlineData("dugme")]
		[InlineData("aplikacija")]
		public void PauzaOtvaraMeniIZaustavljaSat(string kako)
		{
			Pomoc.Tap(100, 100);
			if (kako == "escape")
			{
				Input.PressKey(KeyCode.Escape);
				EngineHost.Step(0.02f);
			}
			else if (kako == "dugme")
			{
				Pomoc.TapNa(Camera.main, "PauzaDugme");
			}
			else
			{
				EngineHost.ApplicationPause(true);
			}
			Assert.True(igra.PauzaMeni.activeSelf);
			Assert.Equal(0, Time.timeScale);
			// Ten seconds at timeScale 0 would pass the 4.8 s of the first point, yet no point
			// comes.
			EngineHost.Run(10);
			Assert.Equal("", igra.Broj.text);
		}

		[Fact]
		public void PauzaDugmeTrazPritisakIOtpustanjeNaNjemu()
		{
			Vector3 dugme = Pomoc.Ekran(Camera.main, GameObject.Find("PauzaDugme").transform.position);
			Input.Down(dugme.x, dugme.y);
			EngineHost.Step(0.02f);
			Assert.True(GameObject.Find("PauzaDugme").GetComponent<Animator>().GetBool("dugmePritisnuto"));
			// Released away from the button, so no menu opens, the pressed state is cleared and
			// the game does not start.
			Input.Up(100, 100);
			EngineHost.Step(0.02f);
			Assert.False(igra.PauzaMeni.activeSelf);
			Assert.False(GameObject.Find("PauzaDugme").GetComponent<Animator>().GetBool("dugmePritisnuto"));
			Assert.True(Ptica.isKinematic);
		}
	}
}
