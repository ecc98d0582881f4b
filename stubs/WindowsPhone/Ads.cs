// Stand-in for the two ad SDKs the page uses, AdMob (GoogleAds) and Vserv. There is no ad network
// here: only test ads are shown, and the host closes them.
using System;
using System.Windows;

namespace GoogleAds
{
	public class AdEventArgs : EventArgs
	{
	}

	public class AdErrorEventArgs : EventArgs
	{
	}

	public sealed class AdRequest
	{
		public bool ForceTesting { get; set; }
	}

	public sealed class InterstitialAd
	{
		internal static InterstitialAd Showing;
		public event EventHandler<AdEventArgs> ReceivedAd;
		public event EventHandler<AdErrorEventArgs> FailedToReceiveAd;
		public event EventHandler<AdEventArgs> ShowingOverlay;
		public event EventHandler<AdEventArgs> DismissingOverlay;

		public InterstitialAd(string adUnitID)
		{
		}

		/// <summary>A test request receives a test ad; any other fails, with no network to ask.</summary>
		public void LoadAd(AdRequest request)
		{
			if (request.ForceTesting)
			{
				if (ReceivedAd != null) ReceivedAd(this, new AdEventArgs());
			}
			else if (FailedToReceiveAd != null)
			{
				FailedToReceiveAd(this, new AdErrorEventArgs());
			}
		}

		public void ShowAd()
		{
			Showing = this;
			PhoneHost.Show("AdMob test interstitial");
			if (ShowingOverlay != null) ShowingOverlay(this, new AdEventArgs());
		}

		/// <summary>Host side: the user closes the interstitial that is showing.</summary>
		public static void DismissShowing()
		{
			InterstitialAd reklama = Showing;
			Showing = null;
			if (reklama != null && reklama.DismissingOverlay != null) reklama.DismissingOverlay(reklama, new AdEventArgs());
		}
	}
}

namespace vservWindowsPhone
{
	public sealed class VservAdControl
	{
		public static VservAdControl Instance { get; internal set; } = new VservAdControl();
		private bool testMode;
		public bool Showing { get; private set; }
		public event EventHandler VservAdClosed;
#pragma warning disable CS0067 // no network here, so no network error
		public event EventHandler VservAdError;
#pragma warning restore CS0067
		public event EventHandler VservAdNoFill;

		public void SetTestMode(bool isTestMode)
		{
			testMode = isTestMode;
		}

		/// <summary>In test mode a test ad shows until the host closes it; otherwise there is no fill.</summary>
		public void DisplayAd(string zoneId, FrameworkElement container)
		{
			if (testMode)
			{
				Showing = true;
				PhoneHost.Show("Vserv test ad");
			}
			else if (VservAdNoFill != null)
			{
				VservAdNoFill(this, EventArgs.Empty);
			}
		}

		/// <summary>Host side: the user closes the ad.</summary>
		public void CloseAd()
		{
			if (!Showing) return;
			Showing = false;
			if (VservAdClosed != null) VservAdClosed(this, EventArgs.Empty);
		}

		public void Release()
		{
			Showing = false;
		}
	}
}
