// Stand-in for the Windows Phone 8 SDK's phone side (Microsoft.Phone, isolated storage settings,
// the phone's network state and the XNA media library): the page, device info, scheduled actions
// and launcher tasks. Tasks print what they would show and keep it in PhoneHost.Shown; PhoneHost
// is the host's side of the phone.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Threading;

namespace Microsoft.Phone.Controls
{
	public enum PageOrientation
	{
		None = 0,
		Portrait = 1,
		Landscape = 2,
		PortraitUp = 5,
		PortraitDown = 9,
		LandscapeLeft = 18,
		LandscapeRight = 34
	}

	public class OrientationChangedEventArgs : EventArgs
	{
		public PageOrientation Orientation { get; internal set; }
	}

	public class PhoneApplicationPage : FrameworkElement
	{
		public Dispatcher Dispatcher { get { return Dispatcher.UI; } }
		public PageOrientation Orientation { get; internal set; } = PageOrientation.PortraitUp;
		public event EventHandler<CancelEventArgs> BackKeyPress;
		public event EventHandler<OrientationChangedEventArgs> OrientationChanged;

		internal bool RaiseBackKeyPress()
		{
			CancelEventArgs dogadjaj = new CancelEventArgs();
			if (BackKeyPress != null) BackKeyPress(this, dogadjaj);
			return dogadjaj.Cancel;
		}

		internal void RaiseOrientationChanged(PageOrientation orientation)
		{
			Orientation = orientation;
			OrientationChangedEventArgs dogadjaj = new OrientationChangedEventArgs();
			dogadjaj.Orientation = orientation;
			if (OrientationChanged != null) OrientationChanged(this, dogadjaj);
		}
	}
}

namespace Microsoft.Phone.Info
{
	public static class DeviceStatus
	{
		public static string DeviceManufacturer = "Stand-in";
		public static string DeviceName = "Stand-in phone";
		public static string DeviceHardwareVersion = "1.0";
		public static string DeviceFirmwareVersion = "1.0";
	}

	public static class DeviceExtendedProperties
	{
		public static readonly Dictionary<string, object> Values = new Dictionary<string, object>();

		public static bool TryGetValue(string propertyName, out object propertyValue)
		{
			return Values.TryGetValue(propertyName, out propertyValue);
		}
	}
}

namespace Microsoft.Phone.Scheduler
{
	public abstract class ScheduledAction
	{
		protected ScheduledAction(string name)
		{
			Name = name;
		}

		public string Name { get; private set; }
		public DateTime BeginTime { get; set; }
	}

	public sealed class ResourceIntensiveTask : ScheduledAction
	{
		public ResourceIntensiveTask(string name) : base(name)
		{
		}

		public string Description { get; set; }
	}

	/// <summary>Keeps actions by name: Add refuses a name in use or a task with no description, Remove an unknown one.</summary>
	public static class ScheduledActionService
	{
		public static readonly Dictionary<string, ScheduledAction> Actions = new Dictionary<string, ScheduledAction>();

		public static ScheduledAction Find(string name)
		{
			ScheduledAction akcija;
			return Actions.TryGetValue(name, out akcija) ? akcija : null;
		}

		public static void Add(ScheduledAction action)
		{
			if (Actions.ContainsKey(action.Name)) throw new InvalidOperationException("An action named " + action.Name + " already exists.");
			ResourceIntensiveTask zadatak = action as ResourceIntensiveTask;
			if (zadatak != null && string.IsNullOrEmpty(zadatak.Description)) throw new ArgumentException("The task's description is empty.");
			Actions.Add(action.Name, action);
		}

		public static void Remove(string name)
		{
			if (!Actions.Remove(name)) throw new InvalidOperationException("No action named " + name + ".");
		}
	}
}

namespace Microsoft.Phone.Tasks
{
	public sealed class WebBrowserTask
	{
		public Uri Uri { get; set; }

		public string URL
		{
			get { return Uri.OriginalString; }
			set { Uri = new Uri(value); }
		}

		public void Show() { PhoneHost.Show("WebBrowserTask: " + Uri.OriginalString); }
	}

	public sealed class MarketplaceReviewTask
	{
		public void Show() { PhoneHost.Show("MarketplaceReviewTask"); }
	}

	public sealed class ShareLinkTask
	{
		public string Title { get; set; }
		public Uri LinkUri { get; set; }
		public string Message { get; set; }

		public void Show() { PhoneHost.Show("ShareLinkTask: " + Title + " | " + LinkUri + " | " + Message); }
	}

	public sealed class ShareMediaTask
	{
		public string FilePath { get; set; }

		public void Show() { PhoneHost.Show("ShareMediaTask: " + FilePath); }
	}

	public sealed class EmailComposeTask
	{
		public string To { get; set; }
		public string Subject { get; set; }
		public string Body { get; set; }

		public void Show() { PhoneHost.Show("EmailComposeTask: " + To + " | " + Subject + " | " + Body); }
	}
}

namespace System.IO.IsolatedStorage
{
	/// <summary>Kept in memory for the run.</summary>
	public sealed class IsolatedStorageSettings : Dictionary<string, object>
	{
		public static readonly IsolatedStorageSettings ApplicationSettings = new IsolatedStorageSettings();

		public void Save()
		{
		}
	}
}

namespace System.Net.NetworkInformation
{
	/// <summary>The phone's network: up or down as the host side sets PhoneHost.Online.</summary>
	public static class NetworkInterface
	{
		public static bool GetIsNetworkAvailable()
		{
			return System.Windows.PhoneHost.Online;
		}
	}
}

namespace Microsoft.Xna.Framework.Media
{
	public sealed class Picture
	{
		internal string path;
	}

	/// <summary>Saves pictures as files in the stand-in's picture folder, a new file each call.</summary>
	public sealed class MediaLibrary
	{
		public static string PictureFolder = Path.Combine(Path.GetTempPath(), "MediaLibrary");

		public Picture SavePicture(string name, Stream source)
		{
			Directory.CreateDirectory(PictureFolder);
			Picture slika = new Picture();
			slika.path = Path.Combine(PictureFolder, Path.GetFileNameWithoutExtension(name) + "_" + Guid.NewGuid().ToString("N") + Path.GetExtension(name));
			using (FileStream fajl = File.Create(slika.path))
			{
				source.CopyTo(fajl);
			}
			return slika;
		}
	}
}

namespace Microsoft.Xna.Framework.Media.PhoneExtensions
{
	public static class MediaLibraryExtensions
	{
		public static string GetPath(this Picture picture)
		{
			return picture.path;
		}
	}
}

namespace System.Windows
{
	/// <summary>The host's side of the phone: the screen, the UI thread's queue, and what was shown.</summary>
	public static class PhoneHost
	{
		public static readonly List<string> Shown = new List<string>();
		public static Content Screen = new Content();
		public static bool Online = true;

		public static string LastShown { get { return Shown.Count == 0 ? null : Shown[Shown.Count - 1]; } }

		/// <summary>A fresh phone, online: nothing shown or queued, no settings, actions or pictures kept.</summary>
		public static void Reset()
		{
			Shown.Clear();
			Online = true;
			Screen = new Content();
			Dispatcher.UI.queue.Clear();
			System.IO.IsolatedStorage.IsolatedStorageSettings.ApplicationSettings.Clear();
			Microsoft.Phone.Scheduler.ScheduledActionService.Actions.Clear();
			Microsoft.Phone.Info.DeviceExtendedProperties.Values.Clear();
			Microsoft.Phone.Info.DeviceExtendedProperties.Values["PhysicalScreenResolution"] = new Size(720, 1200);
			global::Windows.ApplicationModel.Store.CurrentApp.Reset();
			GoogleAds.InterstitialAd.Showing = null;
			vservWindowsPhone.VservAdControl.Instance = new vservWindowsPhone.VservAdControl();
		}

		internal static void Show(string what)
		{
			Console.WriteLine(what);
			Shown.Add(what);
		}

		/// <summary>Runs the UI thread's queue until it is empty. An exception there is printed, as an unhandled one.</summary>
		public static void RunUI()
		{
			while (Dispatcher.UI.queue.Count > 0)
			{
				try
				{
					Dispatcher.UI.queue.Dequeue()();
				}
				catch (Exception greska)
				{
					Console.WriteLine("Unhandled exception: " + greska.Message);
				}
			}
		}

		/// <summary>The page is shown: Loaded reaches its elements.</summary>
		public static void ShowPage(Microsoft.Phone.Controls.PhoneApplicationPage page)
		{
			page.RaiseLoaded();
		}

		/// <summary>The back key: true when the page cancelled it (otherwise the app would close).</summary>
		public static bool PressBack(Microsoft.Phone.Controls.PhoneApplicationPage page)
		{
			return page.RaiseBackKeyPress();
		}

		public static void Rotate(Microsoft.Phone.Controls.PhoneApplicationPage page, Microsoft.Phone.Controls.PageOrientation orientation)
		{
			page.RaiseOrientationChanged(orientation);
		}
	}
}
