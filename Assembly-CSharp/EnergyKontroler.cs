/*
 * Five static flags, all false at start, that any script reads or sets without an instance.
 */
using UnityEngine;
using System.Collections;

public class EnergyKontroler : MonoBehaviour {
	
	public static bool spavaTrenutno = false;
	public static bool pishkiMuSe = false;
	public static bool gladanJe = false;
	public static bool umoranJe = false;
	public static bool smorenJe = false;
}
