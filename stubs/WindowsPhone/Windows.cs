// Stand-in for the Windows Phone 8 SDK's Silverlight side (System.Windows): the application and
// its host content, the page's controls built from XAML, the UI thread's dispatcher, message boxes
// and bitmaps. It shows nothing: what a phone would show is printed and kept in PhoneHost.Shown.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using SkiaSharp;

namespace System.Windows
{
	public enum Visibility
	{
		Visible,
		Collapsed
	}

	public class RoutedEventArgs : EventArgs
	{
	}

	public class ExceptionRoutedEventArgs : RoutedEventArgs
	{
	}

	public struct Size
	{
		public double Width;
		public double Height;

		public Size(double width, double height)
		{
			Width = width;
			Height = height;
		}
	}

	/// <summary>The stand-in phone's screen in logical pixels and its scale in percent.</summary>
	public sealed class Content
	{
		public double ActualWidth = 480;
		public double ActualHeight = 800;
		public int ScaleFactor = 150;
	}

	public sealed class SilverlightHost
	{
		public Content Content { get { return PhoneHost.Screen; } }
	}

	public class Application
	{
		public Application()
		{
			Current = this;
		}

		public static Application Current { get; private set; }
		public SilverlightHost Host { get; } = new SilverlightHost();

		/// <summary>
		/// Builds the component from its XAML resource ("/Assembly;component/File.xaml"): each element
		/// is made by its name, x:Name is kept for FindName, Visibility is set, and every event
		/// attribute is wired to the component's handler of that name.
		/// </summary>
		public static void LoadComponent(object component, Uri resourceLocator)
		{
			string[] delovi = resourceLocator.OriginalString.TrimStart('/').Split(";component/");
			Assembly sklop = AppDomain.CurrentDomain.GetAssemblies().First(a => a.GetName().Name == delovi[0]);
			using (Stream tok = sklop.GetManifestResourceStream(delovi[1]))
			{
				Build(XElement.Load(tok), component, (FrameworkElement)component);
			}
		}

		private static void Build(XElement xml, object element, FrameworkElement koren)
		{
			foreach (XAttribute atribut in xml.Attributes())
			{
				string ime = atribut.Name.LocalName;
				EventInfo dogadjaj = element.GetType().GetEvent(ime);
				if (atribut.IsNamespaceDeclaration || atribut.Name.NamespaceName != "" && ime != "Name")
					continue;
				if (ime == "Name")
					koren.names[atribut.Value] = element;
				else if (ime == "Visibility")
					((FrameworkElement)element).Visibility = (Visibility)Enum.Parse(typeof(Visibility), atribut.Value);
				else if (dogadjaj != null)
					dogadjaj.AddEventHandler(element, Delegate.CreateDelegate(dogadjaj.EventHandlerType, koren, atribut.Value));
			}
			foreach (XElement dete in xml.Elements())
			{
				Type tip = typeof(Application).Assembly.GetTypes().First(t => t.Name == dete.Name.LocalName);
				FrameworkElement novi = (FrameworkElement)Activator.CreateInstance(tip);
				koren.elements.Add(novi);
				Build(dete, novi, koren);
			}
		}
	}

	public class FrameworkElement
	{
		internal readonly Dictionary<string, object> names = new Dictionary<string, object>();
		internal readonly List<FrameworkElement> elements = new List<FrameworkElement>();
		public Visibility Visibility { get; set; }
		public event EventHandler<RoutedEventArgs> Loaded;

		public object FindName(string name)
		{
			object element;
			return names.TryGetValue(name, out element) ? element : null;
		}

		internal void RaiseLoaded()
		{
			if (Loaded != null) Loaded(this, new RoutedEventArgs());
			foreach (FrameworkElement dete in elements) dete.RaiseLoaded();
		}
	}

	public static class MessageBox
	{
		public static void Show(string messageBoxText)
		{
			PhoneHost.Show("MessageBox: " + messageBoxText);
		}
	}
}

namespace System.Windows.Controls
{
	public class Grid : FrameworkElement
	{
	}

	public class DrawingSurfaceBackgroundGrid : Grid
	{
		// Nothing draws or takes touches here.
		public void SetBackgroundContentProvider(object provider) { }
		public void SetBackgroundManipulationHandler(object handler) { }
	}
}

namespace System.Windows.Threading
{
	/// <summary>The UI thread's queue: BeginInvoke queues, the host runs it (PhoneHost.RunUI).</summary>
	public sealed class Dispatcher
	{
		internal static readonly Dispatcher UI = new Dispatcher();
		internal readonly Queue<Action> queue = new Queue<Action>();

		public void BeginInvoke(Action action)
		{
			queue.Enqueue(action);
		}
	}
}

namespace System.Windows.Media.Imaging
{
	public enum BitmapCreateOptions
	{
		None
	}

	public class BitmapSource
	{
		internal SKBitmap bitmap;
		public int PixelWidth { get { return bitmap.Width; } }
		public int PixelHeight { get { return bitmap.Height; } }
	}

	/// <summary>Opens its file, relative to the app's folder, once the UI queue runs; then ImageOpened.</summary>
	public class BitmapImage : BitmapSource
	{
		public BitmapCreateOptions CreateOptions { get; set; }
		public event EventHandler<RoutedEventArgs> ImageOpened;
		public event EventHandler<ExceptionRoutedEventArgs> ImageFailed;

		public BitmapImage(Uri uriSource)
		{
			Threading.Dispatcher.UI.BeginInvoke(() =>
			{
				bitmap = SKBitmap.Decode(Path.Combine(AppContext.BaseDirectory, uriSource.OriginalString));
				if (bitmap != null && ImageOpened != null) ImageOpened(this, new RoutedEventArgs());
				if (bitmap == null && ImageFailed != null) ImageFailed(this, new ExceptionRoutedEventArgs());
			});
		}
	}

	public class WriteableBitmap : BitmapSource
	{
		public WriteableBitmap(BitmapSource source)
		{
			bitmap = source.bitmap.Copy();
		}
	}

	public static class Extensions
	{
		/// <summary>Encodes the bitmap, scaled to width × height, as a JPEG of that quality.</summary>
		public static void SaveJpeg(this WriteableBitmap bitmap, Stream targetStream, int targetWidth, int targetHeight, int orientation, int quality)
		{
			using (SKBitmap velicina = bitmap.bitmap.Resize(new SKImageInfo(targetWidth, targetHeight), SKSamplingOptions.Default))
			using (SKData jpeg = velicina.Encode(SKEncodedImageFormat.Jpeg, quality))
			{
				jpeg.SaveTo(targetStream);
			}
		}
	}
}
