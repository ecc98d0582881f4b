/*
 * Leaves the shop: each public method hands one screen to Prebaci, which hides ShopEkran and then
 * shows that screen, so both fields must be assigned before the call. Of the three shared static
 * flags, only AnimacijaNaPauzu starts true.
 */
using UnityEngine;
using System.Collections;

public class KontrolaProtokaKrozEkrane : MonoBehaviour {
	
	public static bool AnimacijaNaPauzu = true;
	public static bool upaliPrethodniFrizider = false;
	public static bool upaljenaPKMSoba = false;
	
	public GameObject ShopEkran;
	public GameObject PrethodnaSoba;
	public GameObject Frizider;
	public GameObject PKMSoba;
	public GameObject MiniGames;
	
	public void UpaliPrethodnuSobu () {
		Prebaci(PrethodnaSoba);
	}
	
	public void UpaliPrethodniFrizider () {
		Prebaci(Frizider);
	}
	
	public void UpaliPKMSobu () {
		Prebaci(PKMSoba);
	}
	
	public void UpaliMiniGames () {
		Prebaci(MiniGames);
	}
	
	// Hides the shop screen and shows the one asked for.
	void Prebaci (GameObject ekran) {
		ShopEkran.SetActive(false);
		ekran.SetActive(true);
	}
}
