/*
 * Value type for one food entry; its equality check compares only type and ordinal number,
 * ignoring quantity and id.
 */
using UnityEngine;

public struct JednaHrana
{
	public int tipHrane;
	public int redniBrojHrane;

	public int kolicinaHrane;

	public int idHrane;

	public bool JednakiSu(JednaHrana drugaHrana)
	{
		if(tipHrane == drugaHrana.tipHrane && redniBrojHrane == drugaHrana.redniBrojHrane) return true;
		return false;
	}

	public void SmanjiKolicinuZaJedan()
	{
		// Because this is a struct, calling this on a copy leaves the original's quantity
		// unchanged.
		kolicinaHrane--;
	}
}
