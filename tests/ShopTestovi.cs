/*
 * Tests the coin shop on a fresh Scena per test, with the shop screen already shown. Slusaj
 * catches requests meant for the platform by swapping windowsKomunikacija's callback fields for
 * recorders. Taps go through the HUD camera, which maps screen (360, y) to world (0, (y - 600) /
 * 100).
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

namespace Testovi
{
	public class ShopTestovi
	{
		private readonly Telefon.Scena scena;
		private readonly ShopZaCoinsEkran shop;
		private readonly List<string> zahtevi = new List<string>();

		public ShopTestovi()
		{
			Pomoc.OcistiStatike();
			scena = new Telefon.Scena();
			shop = scena.shop;
			EngineHost.Step(0.02f);
		}

		/// <summary>
		/// World y of slot i, matching the layout Scena gives PozicijeDugmica.
		/// </summary>
		private float Slot(int i) { return 5.6f - 0.8f * i; }

		/// <summary>
		/// Screen y 1160 - 80i maps to world y 5.6 - 0.8i, the centre of slot i. For example, slot
		/// 9 is screen 440 and world -1.6.
		/// </summary>
		private void TapSlot(int i) { Pomoc.Tap(360, 1160 - 80 * i); }

		private void Slusaj(string polje)
		{
			System.Reflection.FieldInfo zahtev = typeof(windowsKomunikacija).GetField(polje);
			// Each call is logged as field:argument, so tests can check both which request went
			// out and what it carried.
			zahtev.SetValue(scena.windowsKomunikacija, (System.Action<string>)(arg => zahtevi.Add(polje + ":" + arg)));
		}

		private void Prevuci(float doY)
		{
			// Presses at the screen centre, holds 0.1 s, moves to doY, holds again and releases
			// there. The drag is (doY - 600) / 100 units, which is 24 for doY 3000.
			Input.Down(360, 600);
			EngineHost.Step(0.1f);
			Input.Move(360, doY);
			EngineHost.Step(0.1f);
			Input.Up(360, doY);
			EngineHost.Step(0.02f);
		}

		[Fact]
		public void PonudeSeRedajuBezRupa()
		{
			// The video offer at index 0 is hidden. The others fill slots in an order other than
			// their index: 1 in slot 0, 11 in slot 1 and 9 in slot 14.
			Assert.False(shop.Dugmici[0].gameObject.activeSelf);
			Assert.Equal(Slot(0), shop.Dugmici[1].position.y);
			Assert.Equal(Slot(1), shop.Dugmici[11].position.y);
			Assert.Equal(Slot(14), shop.Dugmici[9].position.y);
			PlayerPrefs.SetString("InApp1", "kupljeno");
			shop.PodesiDugmicePosleProvere();
			Assert.False(shop.Dugmici[11].gameObject.activeSelf);
			// Buying InApp1 hides its button, and the next one moves up into its slot.
			Assert.Equal(Slot(1), shop.Dugmici[12].position.y);
		}

		[Fact]
		public void PrevlacenjeDoGraniceIBlokada()
		{
			// A 24-unit drag stops at the limit of 8.5, and one the other way stops at 0.
			Prevuci(3000);
			Assert.Equal(8.5f, shop.sliderHolder.localPosition.y);
			Prevuci(-3000);
			Assert.Equal(0f, shop.sliderHolder.localPosition.y);
			PlayerPrefs.SetString("Share", "ss");
			shop.PodesiDugmicePosleProvere();
			Prevuci(3000);
			// After Share is set, the limit drops to 7.3.
			Assert.Equal(7.3f, shop.sliderHolder.localPosition.y);
			foreach (string kljuc in new[] { "InApp1", "InApp2", "InApp3", "InApp4", "InApp5", "DoubleCoins" })
			{
				PlayerPrefs.SetString(kljuc, "kupljeno");
			}
			shop.PodesiDugmicePosleProvere();
			// With six more offers gone, a 1-unit drag leaves the list where it was.
			Prevuci(700);
			Assert.Equal(7.3f, shop.sliderHolder.localPosition.y);
		}

		[Fact]
		public void KratakTapKlikceDugPritisakNe()
		{
			Slusaj("vs_Lajkuj");
			Input.Down(360, 1160 - 80 * 9);
			EngineHost.Step(0.02f);
			// Held for 0.22 s in all before release, which is too long to count as a click.
			EngineHost.Step(0.2f);
			Input.Up(360, 1160 - 80 * 9);
			EngineHost.Step(0.02f);
			Assert.Empty(zahtevi);
			TapSlot(9);
			// A quick tap on the same slot sends the request with LikeCompany as its argument.
			Assert.Equal(new[] { "vs_Lajkuj:LikeCompany" }, zahtevi);
		}

		[Fact]
		public void CeneSaStoraIVelicinaSlova()
		{
			scena.windowsKomunikacija.Hvata_Cene_Sa_Stora1("1.234,56 kr");
			scena.windowsKomunikacija.Hvata_Cene_Sa_StoraDouble("$2.99");
			Assert.Equal("1.234,56 kr", shop.ceneInapovaTXT[1].text);
			// The longer price gets the smaller text size, 0.8 against 1.0.
			Assert.Equal(0.8f, shop.ceneInapovaTXT[1].characterSize);
			Assert.Equal("$2.99", shop.ceneInapovaTXT[0].text);
			Assert.Equal(1.0f, shop.ceneInapovaTXT[0].characterSize);
			// Only the prices that arrived are set, so slot 2 stays empty.
			Assert.Equal("", shop.ceneInapovaTXT[2].text);
		}

		[Fact]
		public void BrojInvajtovaINovcicPoJeziku()
		{
			PlayerPrefs.SetInt("brojacInvajtova", 3);
			scena.windowsKomunikacija.PodesiJezik("Danski");
			// Hiding and then showing the shop runs its enable-time setup again, which must
			// refresh the invite count and the coin position.
			shop.gameObject.SetActive(false);
			shop.gameObject.SetActive(true);
			Assert.Equal("3", shop.brojacInvajtaTXT.text);
			Assert.Equal(-0.113f, shop.coin.transform.localPosition.y);
			// A language the shop does not list still places the coin, at x 0 and the same y.
			scena.windowsKomunikacija.PodesiJezik("Klingonski");
			shop.gameObject.SetActive(false);
			shop.gameObject.SetActive(true);
			Assert.Equal(0f, shop.coin.transform.localPosition.x);
			Assert.Equal(-0.113f, shop.coin.transform.localPosition.y);
		}

		[Theory]
		[InlineData("xDugme", false, "DnevnaSoba")]
		[InlineData("escape", false, "DnevnaSoba")]
		[InlineData("xDugme", true, "Frizider")]
		[InlineData("escape", true, "Frizider")]
		public void IzlazIzShopaIdeKrozKontroluProtoka(string kako, bool frizider, string ekran)
		{
			KontrolaProtokaKrozEkrane.upaliPrethodniFrizider = frizider;
			if (kako == "escape")
			{
				Input.PressKey(KeyCode.Escape);
				EngineHost.Step(0.02f);
			}
			else
			{
				Pomoc.TapNa(shop.HudCamera, kako);
			}
			Assert.False(shop.gameObject.activeSelf);
			// GameObject.Find returns only active objects, so this proves the target screen is
			// shown.
			Assert.NotNull(GameObject.Find(ekran));
			Assert.False(ShopZaCoinsEkran.upaljenShopEkran);
		}

		[Theory]
		[InlineData(9, "vs_Lajkuj", 150)]
		[InlineData(11, "vs_ShareUj", 100)]
		[InlineData(12, "vs_Tvitni_Zaprati", 120)]
		public void SocijalnaPonudaPlacaJednomPoPovratku(int slot, string zahtev, int novcici)
		{
			Slusaj(zahtev);
			Slusaj("vs_Flurry_Event");
			// Finds the button in the slot before the tap, so the test can check afterwards that
			// it is hidden.
			Transform dugme = shop.Dugmici[System.Array.FindIndex(shop.Dugmici, d => d.position.y == Slot(slot))];
			TapSlot(slot);
			// The Flurry event goes out first, then the offer's own request.
			Assert.Equal(2, zahtevi.Count);
			Assert.StartsWith(zahtev + ":", zahtevi[1]);
			EngineHost.ApplicationPause(true);
			EngineHost.ApplicationPause(false);
			// Coins are paid only after a resume and 0.6 s, and a second resume pays nothing more.
			EngineHost.Run(0.6f);
			Assert.Equal(novcici, PlayerPrefs.GetInt("brojKoina"));
			Assert.False(dugme.gameObject.activeSelf);
			EngineHost.ApplicationPause(false);
			EngineHost.Run(0.6f);
			Assert.Equal(novcici, PlayerPrefs.GetInt("brojKoina"));
		}

		[Fact]
		public void KupovinaIdeNaStranuAKupljenoSkrivaPonudu()
		{
			Slusaj("vs_Kupi_Double_Coins");
			Slusaj("vs_Kupi_InApp1");
			TapSlot(6);
			TapSlot(1);
			Assert.Equal(new[] { "vs_Kupi_Double_Coins:DoubleCoins", "vs_Kupi_InApp1:InApp1" }, zahtevi);
			scena.windowsKomunikacija.KupljenInApp("Double Coins");
			scena.windowsKomunikacija.KupljenInApp("consumable3");
			Assert.True(PlayerPrefs.HasKey("DoubleCoins"));
			// In Scena's name list, index 10 is item10DoubleCoins and index 13 is item13InApp2.
			Assert.False(shop.Dugmici[10].gameObject.activeSelf);
			Assert.False(shop.Dugmici[13].gameObject.activeSelf);
		}

		[Theory]
		[InlineData("Invite", "vs_ShareUj")]
		[InlineData("LikeGame", "vs_Lajkuj_2")]
		[InlineData("Tweet", "vs_Tvitni")]
		[InlineData("FollowOnVK", "vs_zaprati_vk")]
		[InlineData("YouTube", "vs_zaprati_youtube")]
		public void KomunikacijaPredajeZahteveStrani(string funkcija, string zahtev)
		{
			Slusaj(zahtev);
			scena.komunikacija.RazneFunkcije(funkcija);
			Assert.Equal(new[] { zahtev + ":" + funkcija }, zahtevi);
			// Once windowsKomunikacija's object is hidden, a second call reaches no recorder.
			scena.windowsKomunikacija.gameObject.SetActive(false);
			scena.komunikacija.RazneFunkcije(funkcija);
			Assert.Single(zahtevi);
		}
	}
}
