/*
 * The constructor calls EngineHost.Reset before creating anything, then builds each object, adds
 * its script and fills the script's fields by hand. ZvuciSve holds all sixty AudioSource objects,
 * and slonce and flappy keep direct references to some of the same ones. Screens made by Ekran
 * start hidden, so scripts added to them get no OnEnable until shown. That lets the shop be wired
 * fully before the last line activates it.
 */
using UnityEngine;

namespace Telefon
{
	/// <summary>
	/// The game's scene, built in code as the Unity player would load it (engine scenes are not
	/// written). Screens have no children here, so each screen is one object that holds its
	/// script. The flappy game sits 100 units to the right, under its own main camera, so that the
	/// shop's taps never reach it. The shop is the first screen shown.
	/// </summary>
	public class Scena
	{
		/// <summary>
		/// Button names by index into shop.Dugmici. The number in a name is not always its index:
		/// item5FollowTwitter sits at 4, item4Tweet at 5 and item12InApp1 at 11.
		/// </summary>
		public static readonly string[] imenaDugmica = {
			"item0Video", "item1InviteFriends", "item2LikeCompany", "item3LikeGame", "item5FollowTwitter", "item4Tweet",
			"item6Share", "item7FollowVK", "item8YouTube", "item9PlayGames", "item10DoubleCoins", "item12InApp1",
			"item13InApp2", "item14InApp3", "item15InApp4", "item16InApp5", "Special1", "Special2" };

		public Komunikacija komunikacija;
		public windowsKomunikacija windowsKomunikacija;
		public ZvuciSve zvuci;
		public KontrolaAnimacijaAvatara slonce;
		public ShopZaCoinsEkran shop;
		public Kontrola flappy;
		public GameObject dnevnaSoba;
		public GameObject miniGames;

		public Scena () {
			EngineHost.Reset();
			GameObject komunikacijaObjekat = new GameObject("Komunikacija");
			komunikacija = komunikacijaObjekat.AddComponent<Komunikacija>();
			komunikacijaObjekat.AddComponent<SkriptaZaKomunikaciju>();
			windowsKomunikacija = new GameObject("windowsKomunikacija").AddComponent<windowsKomunikacija>();
			zvuci = new GameObject("ZvuciSve").AddComponent<ZvuciSve>();
			// Sixty sources, each on its own object. Index 59 goes to slonce below, and 1 to 4 go
			// to flappy.
			zvuci.zvuci = new AudioSource[60];
			for (int i = 0; i < zvuci.zvuci.Length; i++)
			{
				zvuci.zvuci[i] = new GameObject("Zvuk" + i).AddComponent<AudioSource>();
			}
			CoinsKontroler novcici = new GameObject("CoinsKontroler").AddComponent<CoinsKontroler>();
			dnevnaSoba = Ekran("DnevnaSoba");
			GameObject shopEkran = Ekran("ShopEkran");
			miniGames = Ekran("MiniGames");
			KontrolaProtokaKrozEkrane protok = new GameObject("KontrolaProtokaKrozEkrane").AddComponent<KontrolaProtokaKrozEkrane>();
			protok.ShopEkran = shopEkran;
			protok.PrethodnaSoba = dnevnaSoba;
			protok.Frizider = Ekran("Frizider");
			protok.PKMSoba = Ekran("PKMSoba");
			protok.MiniGames = miniGames;

			GameObject slonceObjekat = new GameObject("Slonce");
			slonce = slonceObjekat.AddComponent<KontrolaAnimacijaAvatara>();
			// Fifty-eight animations, each 2 seconds long. Animation i names sound i, but only 1
			// to 17 are marked as having sound.
			slonce.niz_animacija = new KontrolaAnimacijaAvatara.Animacija[58];
			for (int i = 0; i < slonce.niz_animacija.Length; i++)
			{
				KontrolaAnimacijaAvatara.Animacija animacija = new KontrolaAnimacijaAvatara.Animacija();
				animacija.ime_animacije = "Animacija" + i;
				animacija.brojka_animacije = i;
				animacija.duzina_animacije = 2f;
				animacija.ima_zvuk = i > 0 && i < 18;
				animacija.broj_zvuka = i;
				slonce.niz_animacija[i] = animacija;
			}
			slonce.avatarAnimator = slonceObjekat.AddComponent<Animator>();
			slonce.pustiZvuk = zvuci;
			slonce.slonce = slonceObjekat;
			slonce.dnevnaSobaProvera = dnevnaSoba;
			slonce.zvukKojiTrebaSmanjiti = zvuci.zvuci[59];
			slonce.objekatZaSlushanje = Ekran("Slusanje");
			slonce.viljuska = Ekran("Viljuska");
			slonce.noz = Ekran("Noz");
			slonce.BalonciciEfekat = Ekran("Baloncici");
			slonce.PustaVoduKadSeKupa = Ekran("Voda");
			slonce.PrskaEkranEfekat = Ekran("PrskaEkran");
			slonce.KadJeCistTreseSeKapljice = Ekran("Kapljice");
			slonce.senka = new GameObject("Senka");

			// At (0, 0, -10), the stub camera maps screen (360, 600) to world (0, 0), and the
			// shop's slots and buttons use this space.
			Camera hudKamera = Objekat("OrtografskaKamera", 0, 0).AddComponent<Camera>();
			hudKamera.transform.position = new Vector3(0, 0, -10);
			shop = shopEkran.AddComponent<ShopZaCoinsEkran>();
			shop.HudCamera = hudKamera;
			shop.sliderHolder = new GameObject("SliderHolder").transform;
			shop.kontrolaNovcica = novcici;
			shop.kojiZvuk = zvuci;
			shop.coin = new GameObject("Coin");
			shop.brojacInvajtaTXT = new GameObject("BrojacInvajta").AddComponent<TextMesh>();
			shop.PozicijeDugmica = new Vector3[18];
			shop.Dugmici = new Transform[18];
			// Slot i sits at y = 5.6 - 0.8i, from 5.6 for slot 0 down to -8 for slot 17. Each
			// button starts at x = -20, far outside the -3.6 to 3.6 this camera spans, so no tap
			// hits it until it is moved.
			for (int i = 0; i < 18; i++)
			{
				shop.PozicijeDugmica[i] = new Vector3(0, 5.6f - 0.8f * i, 0);
				shop.Dugmici[i] = Dugme(imenaDugmica[i], -20, 0, 4).transform;
			}
			// The close button is not stored, so tests find it by name. At (3.1, 5.6) it lies at
			// screen (670, 1160), level with slot 0.
			Dugme("xDugme", 3.1f, 5.6f, 0.7f);
			shop.ceneInapovaTXT = new TextMesh[8];
			for (int i = 0; i < 8; i++)
			{
				shop.ceneInapovaTXT[i] = new GameObject("Cena" + i).AddComponent<TextMesh>();
			}

			// Flappy's camera spans world x 96.4 to 103.6. The bird at 98 is in view, while the
			// poles and candies at x = 105 + 3.5i (105 to 136.5) all start to its right.
			Camera glavna = Objekat("KameraFlappy", 100, 0).AddComponent<Camera>();
			glavna.transform.position = new Vector3(100, 0, -10);
			Camera.main = glavna;
			flappy = miniGames.AddComponent<Kontrola>();
			flappy.KameraSve = glavna.transform;
			flappy.KlikZvuk = zvuci.zvuci[1];
			flappy.GameOverZvuk = zvuci.zvuci[2];
			flappy.BonusZvuk = zvuci.zvuci[3];
			flappy.dugme = zvuci.zvuci[4];
			flappy.Pozadina = new GameObject("Pozadina").AddComponent<Animator>();
			flappy.Pozadina2 = new GameObject("Pozadina2").AddComponent<Animator>();
			flappy.Ptica = Objekat("Ptica", 98, 2);
			// The bird starts kinematic, and the tests expect the first tap to clear this.
			flappy.Ptica.AddComponent<Rigidbody>().isKinematic = true;
			flappy.MajmunCol = flappy.Ptica.AddComponent<Collider>();
			flappy.MajmunSlika = new GameObject("MajmunSlika");
			flappy.Bandere = new GameObject[10];
			flappy.Bombone = new GameObject[10];
			for (int i = 0; i < 10; i++)
			{
				flappy.Bandere[i] = Objekat("Bandera" + i, 105 + 3.5f * i, 0);
				flappy.Bombone[i] = Objekat("Bombona" + i, 105 + 3.5f * i, 0);
			}
			flappy.Broj = new GameObject("Broj").AddComponent<TextMesh>();
			flappy.Broj2 = new GameObject("Broj2").AddComponent<TextMesh>();
			flappy.ScoreText = new GameObject("ScoreText").AddComponent<TextMesh>();
			flappy.HighScoreText = new GameObject("HighScoreText").AddComponent<TextMesh>();
			flappy.coinsWon = new GameObject("CoinsWon").AddComponent<TextMesh>();
			flappy.PauzaMeni = Ekran("PauzaMeni");
			flappy.KrajEkran = Ekran("KrajEkran");
			flappy.HUD = new GameObject("HUD");
			flappy.Objashnjenje = new GameObject("Objashnjenje");
			// The pause button at (103, 5.5) shows at screen (660, 1150) under flappy's camera,
			// and its Animator holds the pressed state.
			Dugme("PauzaDugme", 103, 5.5f, 0.8f).AddComponent<Animator>();

			// Activated last, so any OnEnable of the shop runs with every field above already set.
			shopEkran.SetActive(true);
		}

		static GameObject Objekat (string ime, float x, float y) {
			GameObject objekat = new GameObject(ime);
			objekat.transform.position = new Vector3(x, y, 0);
			return objekat;
		}

		// A screen or effect that starts hidden.
		static GameObject Ekran (string ime) {
			GameObject ekran = new GameObject(ime);
			ekran.SetActive(false);
			return ekran;
		}

		/// <summary>
		/// Each box is 0.7 high and slots are 0.8 apart, so boxes in neighbouring slots never
		/// overlap and leave a 0.1 gap.
		/// </summary>
		static GameObject Dugme (string ime, float x, float y, float sirina) {
			GameObject dugme = Objekat(ime, x, y);
			dugme.AddComponent<Collider>().size = new Vector3(sirina, 0.7f, 1);
			return dugme;
		}
	}
}
