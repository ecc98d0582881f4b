using UnityEngine;
using System.Collections;

public class Komunikacija : MonoBehaviour {
	
	// The phone page has no Chartboost, no video ads and no listening block, so these stay false.
	public static bool Chartboost = false;
	public static bool blokirajSlusanje = false;
	public static bool imaVideoReklame = false;
	
	public void SkloniChartboost () {
		Chartboost = false;
	}
	
	// There is no Facebook SDK on the page, so its events are only logged.
	public void LogujFBDogadjaj (string dogadjaj) {
		Debug.Log("FB dogadjaj: " + dogadjaj);
	}
	
	public void LogujFBDogadjajSaParametrom (string dogadjaj, int vrednost) {
		Debug.Log("FB dogadjaj: " + dogadjaj + " = " + vrednost);
	}
	
	public void LogujFlurryDogadjaj (string dogadjaj) {
		windowsKomunikacija wk = FindObjectOfType<windowsKomunikacija>();
		if (wk != null)
		{
			Posalji(wk.vs_Flurry_Event, dogadjaj);
		}
	}
	
	public void ScoreZaFlappy (int skor) {
		Debug.Log("Skor za flappy za slanje JE " + skor);
	}
	
	public void PustiVideoReklame () {
		Debug.Log("Trazi video reklame");
	}
	
	/// <summary>
	/// Hands the shop's social requests on to the page. Invite goes out as a share, the page's way
	/// to send the game to friends.
	/// </summary>
	public void RazneFunkcije (string funkcija) {
		windowsKomunikacija wk = FindObjectOfType<windowsKomunikacija>();
		if (wk == null)
		{
			return;
		}
		if (funkcija == "LikeCompany")
			Posalji(wk.vs_Lajkuj, funkcija);
		else if (funkcija == "LikeGame")
			Posalji(wk.vs_Lajkuj_2, funkcija);
		else if (funkcija == "FollowOnTwitter")
			Posalji(wk.vs_Tvitni_Zaprati, funkcija);
		else if (funkcija == "Tweet")
			Posalji(wk.vs_Tvitni, funkcija);
		else if (funkcija == "Share" || funkcija == "Invite")
			Posalji(wk.vs_ShareUj, funkcija);
		else if (funkcija == "FollowOnVK")
			Posalji(wk.vs_zaprati_vk, funkcija);
		else if (funkcija == "YouTube")
			Posalji(wk.vs_zaprati_youtube, funkcija);
	}
	
	public void InAppKupovina (string koji) {
		windowsKomunikacija wk = FindObjectOfType<windowsKomunikacija>();
		if (wk == null)
		{
			return;
		}
		if (koji == "DoubleCoins")
			Posalji(wk.vs_Kupi_Double_Coins, koji);
		else if (koji == "InApp1")
			Posalji(wk.vs_Kupi_InApp1, koji);
		else if (koji == "InApp2")
			Posalji(wk.vs_Kupi_InApp2, koji);
		else if (koji == "InApp3")
			Posalji(wk.vs_Kupi_InApp3, koji);
		else if (koji == "InApp4")
			Posalji(wk.vs_Kupi_InApp4, koji);
		else if (koji == "InApp5")
			Posalji(wk.vs_Kupi_InApp5, koji);
	}
	
	// The page opens Facebook, Twitter, VK and YouTube in the browser, so all four are offered.
	public void PodesiShopInstalirane () {
		PlayerPrefs.SetString("ImaFacebook", "da");
		PlayerPrefs.SetString("ImaTwitter", "da");
		PlayerPrefs.SetString("ImaVK", "da");
		PlayerPrefs.SetString("ImaYoutube", "da");
	}
	
	/// <summary>
	/// Puts the store prices that windowsKomunikacija holds into the open shop: 0 is Double Coins,
	/// 1 to 7 the items. Prices not received yet are skipped.
	/// </summary>
	public void ProveriCene (string bilo) {
		windowsKomunikacija wk = FindObjectOfType<windowsKomunikacija>();
		ShopZaCoinsEkran shop = FindObjectOfType<ShopZaCoinsEkran>();
		if (wk == null || shop == null)
		{
			return;
		}
		for (int i = 0; i < wk.ceneSaStora.Length; i++)
		{
			if (wk.ceneSaStora[i] != null)
			{
				shop.PodesiCenu(wk.ceneSaStora[i], i);
			}
		}
	}
	
	void Posalji (System.Action<string> zahtev, string arg) {
		if (zahtev != null)
		{
			zahtev(arg);
		}
	}
}
