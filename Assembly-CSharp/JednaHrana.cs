using UnityEngine;

public struct JednaHrana
{
	public int tipHrane;
	public int redniBrojHrane;

	public int kolicinaHrane;

	public int idHrane;

	public bool JednakiSu(JednaHrana pom2)
	{
		// Quantity and id are ignored when comparing.
		if(tipHrane == pom2.tipHrane && redniBrojHrane == pom2.redniBrojHrane) return true;
		return false;
	}

	public void SmanjiKolicinuZaJedan()
	{
		// Not clamped, so quantity can drop below zero.
		kolicinaHrane--;
	}
}
