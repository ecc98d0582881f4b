// Stand-in for the Unity player's Windows Phone side (UnityPlayer.UnityApp and the WinRT bridge):
// it keeps the resolutions and orientation that the page hands it for the host to read, and the
// host finishes the loading.
using System;

namespace UnityPlayer
{
	public static class UnityApp
	{
		private static Action loadedCallback;
		public static int NativeWidth { get; private set; }
		public static int NativeHeight { get; private set; }
		public static int RenderWidth { get; private set; }
		public static int RenderHeight { get; private set; }
		public static int Orientation { get; private set; }

		public static void SetBridge(object bridge) { }
		public static void SetLoadedCallback(Action callback) { loadedCallback = callback; }

		public static void SetNativeResolution(int width, int height)
		{
			NativeWidth = width;
			NativeHeight = height;
		}

		public static void SetRenderResolution(int width, int height)
		{
			RenderWidth = width;
			RenderHeight = height;
		}

		public static void SetOrientation(int orientation) { Orientation = orientation; }

		/// <summary>What draws the scene and takes the touches: nothing draws here.</summary>
		public static object GetBackgroundContentProvider() { return "Unity background content"; }
		public static object GetManipulationHandler() { return "Unity manipulation handler"; }

		/// <summary>The back key reaches the game as Escape in the next step; the game handles it.</summary>
		public static bool BackButtonPressed()
		{
			UnityEngine.Input.PressKey(UnityEngine.KeyCode.Escape);
			return true;
		}

		/// <summary>Host side: the scene has loaded; the loaded callback runs.</summary>
		public static void FinishLoading()
		{
			if (loadedCallback != null) loadedCallback();
		}
	}
}

namespace WinRTBridge
{
	public sealed class WinRTBridge
	{
		public object Control { get; set; }
	}
}
