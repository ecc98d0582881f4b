/*
 * A single static flag, false at start, shared across scripts.
 */
using UnityEngine;
using System.Collections;

public class KupatiloSoba : MonoBehaviour {
	
	public static bool pisaTrenutnoZbogOnResume = false;
}
