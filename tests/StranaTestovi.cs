using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Scheduler;
using UnityEngine;
using UnityPlayer;
using Windows.ApplicationModel.Store;
using Xunit;

namespace Testovi
{
	public class StranaTestovi
	{
		private Telefon.Scena scena;
		private Slonce1_0.MainPage strana;

		/// <summary>
		/// With saProizvodima false the store has no products, which later leads to "Purchase
		/// problem".
		/// </summary>
		private void Pokreni(bool saProizvodima)
		{
			Pomoc.OcistiStatike();
			PhoneHost.Reset();
			if (saProizvodima) Telefon.Program.ListajProizvode();
			scena = new Telefon.Scena();
			strana = Telefon.Program.Pokreni();
		}

		/// <summary>
		/// The loader grid is Visible while an operation is pending and Collapsed otherwise.
		/// </summary>
		private Grid Loader { get { return (Grid)strana.FindName("moj_loader"); } }

		/// <summary>
		/// The named field must be a public Action&lt;string&gt;. Any other type makes the cast
		/// throw, and an unset field throws when it is called.
		/// </summary>
		private void Zahtev(string polje, string arg)
		{
			((Action<string>)typeof(windowsKomunikacija).GetField(polje).GetValue(scena.windowsKomunikacija))(arg);
			PhoneHost.RunUI();
		}

		// The game's own request, as a SendMessage to the Komunikacija object.
		private void Igri(string metoda, string arg)
		{
			GameObject.Find("Komunikacija").SendMessage(metoda, arg);
			PhoneHost.RunUI();
		}

		[Fact]
		public void StartPovezujeStranuIIgru()
		{
			// The UI culture is changed only around startup and restored in finally, so other
			// tests are not affected. Under pt-BR the listed prices show in euro form and the
			// language is saved as "Portugalski".
			CultureInfo jezik = CultureInfo.CurrentUICulture;
			CultureInfo.CurrentUICulture = new CultureInfo("pt-BR");
			try
			{
				Pokreni(true);
			}
			finally
			{
				CultureInfo.CurrentUICulture = jezik;
			}
			Assert.NotNull(strana.FindName("DrawingSurfaceBackground"));
			Assert.Equal(Visibility.Collapsed, Loader.Visibility);
			Assert.Equal(720, UnityApp.NativeWidth);
			Assert.Equal(1200, UnityApp.RenderHeight);
			Assert.Equal((int)PageOrientation.PortraitUp, UnityApp.Orientation);
			// Startup must assign every delegate field of the bridge.
			foreach (FieldInfo polje in typeof(windowsKomunikacija).GetFields())
			{
				if (typeof(Delegate).IsAssignableFrom(polje.FieldType)) Assert.NotNull(polje.GetValue(scena.windowsKomunikacija));
			}
			Assert.Equal("2,99 €", scena.shop.ceneInapovaTXT[0].text);
			Assert.Equal("4,99 €", scena.shop.ceneInapovaTXT[7].text);
			Assert.Equal("Portugalski", PlayerPrefs.GetString("jezik"));
		}

		/// <summary>
		/// The physical size is used only when its aspect ratio matches native 720x1200. For
		/// example, 768/1280 = 0.6 = 720/1200, so rendering uses 768x1280, while 720/1280 = 0.5625
		/// keeps 720x1200.
		/// </summary>
		[Theory]
		[InlineData(720, 1280, 720, 1200)]
		[InlineData(768, 1280, 768, 1280)]
		public void FizickaRezolucijaSamoKadSeOdnosSlaze(int sirina, int visina, int renderSirina, int renderVisina)
		{
			PhoneHost.Reset();
			new Slonce1_0.App();
			Microsoft.Phone.Info.DeviceExtendedProperties.Values["PhysicalScreenResolution"] = new Size(sirina, visina);
			PhoneHost.ShowPage(new Slonce1_0.MainPage());
			Assert.Equal(720, UnityApp.NativeWidth);
			Assert.Equal(1200, UnityApp.NativeHeight);
			Assert.Equal(renderSirina, UnityApp.RenderWidth);
			Assert.Equal(renderVisina, UnityApp.RenderHeight);
		}

		[Fact]
		public void BezSvihProizvodaPodrazumevaneCeneIEngleski()
		{
			CultureInfo jezik = CultureInfo.CurrentUICulture;
			// With only one product listed, the store price "1,99 €" is ignored and default dollar
			// prices are shown. ja-JP falls back to "Engleski".
			CultureInfo.CurrentUICulture = new CultureInfo("ja-JP");
			try
			{
				PhoneHost.Reset();
				CurrentApp.AddProduct("consumable1", ProductType.Consumable, "1,99 €");
				scena = new Telefon.Scena();
				strana = Telefon.Program.Pokreni();
			}
			finally
			{
				CultureInfo.CurrentUICulture = jezik;
			}
			Assert.Equal("$1.99", scena.shop.ceneInapovaTXT[1].text);
			Assert.Equal("$2.99", scena.shop.ceneInapovaTXT[0].text);
			Assert.Equal("Engleski", PlayerPrefs.GetString("jezik"));
		}

		[Fact]
		public void ReklamaAdMobIliVserv()
		{
			// In test mode the "Shop" request shows the AdMob interstitial, and reklamaVidljiva
			// stays true until it is dismissed.
			Pokreni(true);
			Igri("Reklame", "Shop");
			Assert.Equal("AdMob test interstitial", PhoneHost.LastShown);
			Assert.True(strana.reklamaVidljiva);
			GoogleAds.InterstitialAd.DismissShowing();
			Assert.False(strana.reklamaVidljiva);

			// GoogleTestMode is static and only off during startup, so the ad provider is chosen
			// at startup. With the other provider the loader stays visible while the ad is up,
			// back is consumed, and closing the ad hides the loader.
			Slonce1_0.App.GoogleTestMode = false;
			try
			{
				Pokreni(true);
			}
			finally
			{
				Slonce1_0.App.GoogleTestMode = true;
			}
			Igri("Reklame", "Shop");
			Assert.Equal("Vserv test ad", PhoneHost.LastShown);
			Assert.Equal(Visibility.Visible, Loader.Visibility);
			Assert.True(PhoneHost.PressBack(strana));
			vservWindowsPhone.VservAdControl.Instance.CloseAd();
			Assert.Equal(Visibility.Collapsed, Loader.Visibility);
		}

		[Fact]
		public void KupovinaIzShopaDoStora()
		{
			Pokreni(true);
			// Shop rows are 80 px apart going up from y = 1160. Row 6 buys DoubleCoins, row 1
			// consumable1 and row 2 consumable2. An unpaid purchase stores no key and fulfils
			// nothing.
			Pomoc.Tap(360, 1160 - 80 * 6);
			PhoneHost.RunUI();
			Assert.Equal("Store purchase: DoubleCoins not paid", PhoneHost.LastShown);
			Assert.Equal(Visibility.Collapsed, Loader.Visibility);
			Assert.False(PlayerPrefs.HasKey("DoubleCoins"));
			Pomoc.Tap(360, 1160 - 80 * 1);
			PhoneHost.RunUI();
			Assert.Equal("Store purchase: consumable1 not paid", PhoneHost.LastShown);
			Assert.Empty(CurrentApp.Fulfilled);
			Assert.False(PlayerPrefs.HasKey("InApp1"));

			// After payment, DoubleCoins is saved and button 10 is hidden. A paid consumable is
			// fulfilled exactly once, InApp2 is saved and button 12 is hidden.
			CurrentApp.MarkPaid("DoubleCoins");
			Pomoc.Tap(360, 1160 - 80 * 6);
			PhoneHost.RunUI();
			Assert.True(PlayerPrefs.HasKey("DoubleCoins"));
			Assert.False(scena.shop.Dugmici[10].gameObject.activeSelf);

			CurrentApp.MarkPaid("consumable2");
			Pomoc.Tap(360, 1160 - 80 * 2);
			PhoneHost.RunUI();
			Assert.Equal(new[] { "consumable2" }, CurrentApp.Fulfilled);
			Assert.True(PlayerPrefs.HasKey("InApp2"));
			Assert.False(scena.shop.Dugmici[12].gameObject.activeSelf);
		}

		[Fact]
		public void KupovinaBezMrezeNeStizeDoStora()
		{
			Pokreni(true);
			// When offline, a message box is shown and the store is never reached.
			PhoneHost.Online = false;
			scena.komunikacija.InAppKupovina("InApp1");
			PhoneHost.RunUI();
			Assert.Equal("MessageBox: No internet connection. Please try again later", PhoneHost.LastShown);
			Assert.Equal(Visibility.Collapsed, Loader.Visibility);
			Assert.DoesNotContain(PhoneHost.Shown, prikaz => prikaz.StartsWith("Store purchase"));
		}

		[Fact]
		public void DoubleCoinsVecKupljenIProizvodKogaNema()
		{
			Pokreni(true);
			CurrentApp.MarkPaid("DoubleCoins");
			scena.komunikacija.InAppKupovina("DoubleCoins");
			PhoneHost.RunUI();
			// With the key deleted but the item paid, a second purchase reports ownership and
			// saves the key again.
			PlayerPrefs.DeleteKey("DoubleCoins");
			scena.komunikacija.InAppKupovina("DoubleCoins");
			PhoneHost.RunUI();
			Assert.Equal("MessageBox: You already own this item", PhoneHost.LastShown);
			Assert.True(PlayerPrefs.HasKey("DoubleCoins"));

			Pokreni(false);
			scena.komunikacija.InAppKupovina("InApp1");
			PhoneHost.RunUI();
			Assert.Equal("MessageBox: Purchase problem. Please try again later", PhoneHost.LastShown);
			Assert.Equal(Visibility.Collapsed, Loader.Visibility);

			Pokreni(true);
			// An unreachable store gives the same error for durable and consumable items. Shown is
			// cleared first so LastShown comes from this attempt.
			CurrentApp.Reachable = false;
			foreach (string proizvod in new[] { "DoubleCoins", "InApp1" })
			{
				PhoneHost.Shown.Clear();
				scena.komunikacija.InAppKupovina(proizvod);
				PhoneHost.RunUI();
				Assert.Equal("MessageBox: Purchase problem. Please try again later", PhoneHost.LastShown);
				Assert.Equal(Visibility.Collapsed, Loader.Visibility);
			}
		}

		[Theory]
		[InlineData("vs_Rate", "", "MarketplaceReviewTask")]
		[InlineData("vs_ShareUj", "", "ShareLinkTask: My Talking Elephant - Virtual Pet | http://hyperurl.co/mytalkingelly")]
		[InlineData("vs_Lajkuj", "", "WebBrowserTask: https://www.facebook.com/Taldevo")]
		[InlineData("vs_Lajkuj_2", "", "WebBrowserTask: https://www.facebook.com/pages/Talking-Games/000000000000000")]
		[InlineData("vs_Tvitni", "", "WebBrowserTask: https://twitter.com/intent/tweet?text=My Talking Elly")]
		[InlineData("vs_Tvitni_Zaprati", "", "Launcher: https://mobile.twitter.com/Taldevo")]
		[InlineData("vs_zaprati_vk", "", "WebBrowserTask: https://vk.com/taldevo")]
		[InlineData("vs_zaprati_youtube", "", "WebBrowserTask: https://www.youtube.com/channel/YOUR_CHANNEL_ID")]
		[InlineData("vs_OtvoriLinkIgra", "12", "WebBrowserTask: http://windowsphone.com/s?appId=9fbbe945")]
		[InlineData("vs_OtvoriLinkIgra", "15", "WebBrowserTask: http://windowsphone.com/s?appId=c5edf95c")]
		[InlineData("MoreApps", "x", "Launcher: zune:search?publisher=TALDEVO D.O.O. NIŠ")]
		public void LinkoviIDeljenje(string polje, string arg, string pocetak)
		{
			Pokreni(true);
			// Names starting with "vs_" are bridge fields; anything else goes to the game object.
			// The expected text is only a prefix.
			if (polje.StartsWith("vs_")) Zahtev(polje, arg);
			else Igri(polje, arg);
			Assert.StartsWith(pocetak, PhoneHost.LastShown);
		}

		[Fact]
		public void ContactUsNosiPodatkeOUredjaju()
		{
			Pokreni(true);
			Zahtev("vs_ContactUs", "");
			Assert.Contains("\nModel: Stand-in phone\n", PhoneHost.LastShown);
		}

		[Fact]
		public void NotifikacijeSeZakazujuZamenjujuIOtkazuju()
		{
			// Scheduling id 3 creates a ResourceIntensiveTask named "3" with the given begin time
			// and stores the text under "3". Scheduling the same id again replaces the action with
			// a new instance and overwrites the text.
			Pokreni(true);
			DateTime vreme = DateTime.Now.AddHours(1);
			scena.windowsKomunikacija.vs_Zakazi_notifikaciju("Gladan sam", vreme, 3);
			PhoneHost.RunUI();
			ScheduledAction prva = ScheduledActionService.Find("3");
			Assert.IsType<ResourceIntensiveTask>(prva);
			Assert.Equal(vreme, prva.BeginTime);
			Assert.Equal("Gladan sam", System.IO.IsolatedStorage.IsolatedStorageSettings.ApplicationSettings["3"]);
			scena.windowsKomunikacija.vs_Zakazi_notifikaciju("Pospan sam", DateTime.Now.AddHours(2), 3);
			PhoneHost.RunUI();
			Assert.NotSame(prva, ScheduledActionService.Find("3"));
			Assert.Equal("Pospan sam", System.IO.IsolatedStorage.IsolatedStorageSettings.ApplicationSettings["3"]);
			Zahtev("vs_Otkazi_sve_notifikacije", "3");
			Assert.Null(ScheduledActionService.Find("3"));
			scena.windowsKomunikacija.vs_Zakazi_notifikaciju("Gladan sam", DateTime.Now.AddHours(1), 4);
			PhoneHost.RunUI();
			// Cancelling with "9" leaves action "4" in place.
			Zahtev("vs_Otkazi_sve_notifikacije", "9");
			Assert.NotNull(ScheduledActionService.Find("4"));
		}

		[Fact]
		public void SlikaPostajeJpegZaDeljenje()
		{
			Pokreni(true);
			// A 48x80 PNG is written next to the test binaries. Sharing passes a JPEG path that
			// keeps the height of 80, and the loader is hidden afterwards.
			using (SkiaSharp.SKBitmap slika = new SkiaSharp.SKBitmap(48, 80))
			using (FileStream fajl = File.Create(Path.Combine(AppContext.BaseDirectory, "slika.png")))
			{
				slika.Encode(fajl, SkiaSharp.SKEncodedImageFormat.Png, 100);
			}
			Zahtev("vs_ShareSlike_default", "slika.png");
			Assert.StartsWith("ShareMediaTask: ", PhoneHost.LastShown);
			string jpeg = PhoneHost.LastShown.Substring("ShareMediaTask: ".Length);
			using (SkiaSharp.SKCodec codec = SkiaSharp.SKCodec.Create(jpeg))
			{
				Assert.Equal(SkiaSharp.SKEncodedImageFormat.Jpeg, codec.EncodedFormat);
				Assert.Equal(80, codec.Info.Height);
			}
			Assert.Equal(Visibility.Collapsed, Loader.Visibility);
		}

		[Fact]
		public void TasterNazadIOrijentacija()
		{
			Pokreni(true);
			// A visible loader consumes back. A visible ad does not, and back clears its flag
			// instead. With the shop open, back is consumed and the shop closes after a frame.
			Loader.Visibility = Visibility.Visible;
			Assert.True(PhoneHost.PressBack(strana));
			Loader.Visibility = Visibility.Collapsed;
			strana.reklamaVidljiva = true;
			Assert.False(PhoneHost.PressBack(strana));
			Assert.False(strana.reklamaVidljiva);
			EngineHost.Step(0.02f);
			Assert.True(scena.shop.gameObject.activeSelf);
			Assert.True(PhoneHost.PressBack(strana));
			EngineHost.Step(0.02f);
			Assert.False(scena.shop.gameObject.activeSelf);

			// Rotating the page passes the new orientation on to UnityApp.
			PhoneHost.Rotate(strana, PageOrientation.LandscapeLeft);
			Assert.Equal((int)PageOrientation.LandscapeLeft, UnityApp.Orientation);
		}
	}
}
