/*
 * Plays or stops the AudioSource at an index into zvuci, and an index outside the array throws.
 * poslednjiZvuk stays -1 until the first PustiZvuk.
 */
using UnityEngine;
using System.Collections;

public class ZvuciSve : MonoBehaviour {
	
	public AudioSource[] zvuci;
	private int poslednjiZvuk = -1;
	
	public void PustiZvuk (int koji) {
		zvuci[koji].Play();
		poslednjiZvuk = koji;
	}
	
	public void ZaustaviLoop (int koji) {
		zvuci[koji].Stop();
	}
	
	// Stops the sound PustiZvuk started last.
	public void PrekiniDrugiZvukZaMazenje () {
		if (poslednjiZvuk >= 0)
		{
			zvuci[poslednjiZvuk].Stop();
		}
	}
}
