using UnityEngine;
using System.Collections;

/// <summary>
/// The meeting point with the phone page, which finds this script in the scene and subscribes to
/// the requests below. The page calls back the public methods with store prices, the language and
/// purchases.
/// </summary>
public class windowsKomunikacija : MonoBehaviour {
	
	public System.Action<string> vs_ContactUs;
	public System.Action<string> vs_Rate;
	public System.Action<string> vs_ShareUj;
	public System.Action<string> vs_More_Apps;
	public System.Action<string> vs_Reklame;
	public System.Action<string> vs_Kupi_Double_Coins;
	public System.Action<string> vs_Kupi_InApp1;
	public System.Action<string> vs_Kupi_InApp2;
	public System.Action<string> vs_Kupi_InApp3;
	public System.Action<string> vs_Kupi_InApp4;
	public System.Action<string> vs_Kupi_InApp5;
	public System.Action<string> vs_Kupi_InApp6;
	public System.Action<string> vs_Kupi_InApp7;
	public System.Action<string> vs_Lajkuj;
	public System.Action<string> vs_Lajkuj_2;
	public System.Action<string> vs_Tvitni;
	public System.Action<string> vs_Tvitni_Zaprati;
	public System.Action<string> vs_zaprati_vk;
	public System.Action<string> vs_Flurry_Event;
	public System.Action<string> vs_zaprati_youtube;
	public System.Action<string> vs_Otkazi_sve_notifikacije;
	public System.Action<string> vs_OtvoriLinkIgra;
	public System.Action<string> vs_ShareSlike_default;
	public System.Action<string, System.DateTime, int> vs_Zakazi_notifikaciju;
	
	// Store prices as received: 0 is Double Coins, 1 to 7 the items.
	public string[] ceneSaStora = new string[8];
	
	public void Hvata_Cene_Sa_StoraDouble (string cena) { PrimiCenu(0, cena); }
	public void Hvata_Cene_Sa_Stora1 (string cena) { PrimiCenu(1, cena); }
	public void Hvata_Cene_Sa_Stora2 (string cena) { PrimiCenu(2, cena); }
	public void Hvata_Cene_Sa_Stora3 (string cena) { PrimiCenu(3, cena); }
	public void Hvata_Cene_Sa_Stora4 (string cena) { PrimiCenu(4, cena); }
	public void Hvata_Cene_Sa_Stora5 (string cena) { PrimiCenu(5, cena); }
	public void Hvata_Cene_Sa_Stora6 (string cena) { PrimiCenu(6, cena); }
	public void Hvata_Cene_Sa_Stora7 (string cena) { PrimiCenu(7, cena); }
	
	void PrimiCenu (int redniBroj, string cena) {
		ceneSaStora[redniBroj] = cena;
		if (GameObject.Find("Komunikacija") != null)
		{
			GameObject.Find("Komunikacija").GetComponent<Komunikacija>().ProveriCene(cena);
		}
	}
	
	// The shop places its coin icon by this language.
	public void PodesiJezik (string jezik) {
		PlayerPrefs.SetString("jezik", jezik);
	}
	
	/// <summary>
	/// Records the purchase under the key the shop reads ("Double Coins" as DoubleCoins,
	/// "consumableN" as InAppN) and has an open shop lay out its offers again.
	/// </summary>
	public void KupljenInApp (string imeInApp) {
		string kljuc = imeInApp == "Double Coins" ? "DoubleCoins" : imeInApp.Replace("consumable", "InApp");
		PlayerPrefs.SetString(kljuc, "kupljeno");
		ShopZaCoinsEkran shop = FindObjectOfType<ShopZaCoinsEkran>();
		if (shop != null)
		{
			shop.PodesiDugmicePosleProvere();
		}
	}
}
