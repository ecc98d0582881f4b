// Stand-in for the Windows Phone store (Windows.ApplicationModel.Store) and Windows.System.Launcher.
// The store holds only what the host lists; it answers unpaid: a purchase activates a licence only
// when a test's own call marked that product as paid. The host can make the store unreachable.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Windows.ApplicationModel.Store
{
	public enum ProductType
	{
		Unknown,
		Durable,
		Consumable
	}

	public sealed class ProductListing
	{
		public string ProductId { get; internal set; }
		public ProductType ProductType { get; internal set; }
		public string FormattedPrice { get; internal set; }
	}

	public sealed class ListingInformation
	{
		public Dictionary<string, ProductListing> ProductListings { get; } = new Dictionary<string, ProductListing>();
	}

	public sealed class ProductLicense
	{
		public bool IsActive { get; internal set; }
	}

	public sealed class LicenseInformation
	{
		public Dictionary<string, ProductLicense> ProductLicenses { get; } = new Dictionary<string, ProductLicense>();
	}

	public static class CurrentApp
	{
		private static ListingInformation listing;
		private static readonly HashSet<string> paid = new HashSet<string>();
		public static readonly List<string> Fulfilled = new List<string>();
		public static LicenseInformation LicenseInformation { get; private set; }
		public static bool Reachable;

		static CurrentApp()
		{
			Reset();
		}

		internal static void Reset()
		{
			listing = new ListingInformation();
			Reachable = true;
			LicenseInformation = new LicenseInformation();
			paid.Clear();
			Fulfilled.Clear();
		}

		/// <summary>Host side: lists a product, its licence inactive.</summary>
		public static void AddProduct(string productId, ProductType type, string formattedPrice)
		{
			ProductListing proizvod = new ProductListing();
			proizvod.ProductId = productId;
			proizvod.ProductType = type;
			proizvod.FormattedPrice = formattedPrice;
			listing.ProductListings[productId] = proizvod;
			LicenseInformation.ProductLicenses[productId] = new ProductLicense();
		}

		/// <summary>For a test's own call only: the next purchase of this product is paid.</summary>
		public static void MarkPaid(string productId)
		{
			paid.Add(productId);
		}

		public static Task<ListingInformation> LoadListingInformationAsync()
		{
			if (!Reachable) return Task.FromException<ListingInformation>(new Exception("The store service is unreachable."));
			return Task.FromResult(listing);
		}

		public static Task<string> RequestProductPurchaseAsync(string productId, bool includeReceipt)
		{
			ProductLicense licenca = LicenseInformation.ProductLicenses[productId];
			licenca.IsActive = paid.Remove(productId);
			global::System.Windows.PhoneHost.Show("Store purchase: " + productId + (licenca.IsActive ? " paid" : " not paid"));
			return Task.FromResult(includeReceipt ? "<Receipt ProductId=\"" + productId + "\" Paid=\"" + licenca.IsActive + "\" />" : "");
		}

		/// <summary>A fulfilled consumable can be bought again.</summary>
		public static void ReportProductFulfillment(string productId)
		{
			Fulfilled.Add(productId);
			LicenseInformation.ProductLicenses[productId].IsActive = false;
		}
	}
}

namespace Windows.System
{
	public static class Launcher
	{
		public static Task<bool> LaunchUriAsync(Uri uri)
		{
			global::System.Windows.PhoneHost.Show("Launcher: " + uri.OriginalString);
			return Task.FromResult(true);
		}
	}
}
