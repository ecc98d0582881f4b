using UnityEngine;
using System.Collections;

public class CoinsKontroler : MonoBehaviour {
	
	// The same balance that the flappy game's game over adds to.
	public void PovecajBrojKoina (int koliko) {
		PlayerPrefs.SetInt("brojKoina", PlayerPrefs.GetInt("brojKoina") + koliko);
		Debug.Log("Broj koina: " + PlayerPrefs.GetInt("brojKoina"));
	}
}
