using System.IO;
using System.Linq;
using StandIn;
using Xunit;

namespace BelleVo.Tests
{
	public class StoreTests
	{
		/// <summary>
		/// The network state is set before the list opens, so the first load already sees it. With
		/// no files folder given, each call gets a new empty one.
		/// </summary>
		static Device Stores (string locale = null, string files = null, bool network = true)
		{
			var device = Phone.Menu (locale, files);
			device.NetworkCommand (network);
			device.Tap ("MainButtonFindAStore");
			Phone.Until (device, "activity: SSStoresListActivity");
			return device;
		}

		[Fact]
		public void StoreListLoadsFromTheServerOrTheCache ()
		{
			// The first load writes data.json into the given folder. The later loads reuse that
			// folder, so they can fall back to it with the feed down or the network off.
			Feed.Up ();
			var files = Feed.NewDir ();
			var device = Stores (files: files);
			Phone.Until (device, "message SSTextView \"Finding your location...\"");
			Assert.True (File.Exists (Path.Combine (files, "data.json")));
			device.Fix (51.75, -1.26);
			Phone.Until (device, "name TextView \"Belle Vo Oxford (0.17 mi)\"");

			Feed.Down ();
			try {
				device = Stores (files: files);
				device.Fix (51.75, -1.26);
				Phone.Until (device, "name TextView \"Belle Vo Oxford (0.17 mi)\"");

				device = Stores (files: files, network: false);
				device.Fix (51.75, -1.26);
				Phone.Until (device, "name TextView \"Belle Vo Oxford (0.17 mi)\"");

				// A new empty folder with no network gives an error dialog. The list and a map
				// with no markers still render, and positive returns to the main menu.
				device = Stores (network: false);
				Phone.Until (device, "dialog: \"Network error\" \"The stores could not be loaded. Check your connection.\"");
				Phone.Until (device, "storelist ListView");
				device.Tap ("tab2");
				Assert.Contains ("map camera=55.3631,-3.4433 zoom 5 markers=0", Phone.Until (device, "map camera"));
				device.Button ("positive");
				Phone.Until (device, "activity: MainActivity");
			} finally {
				Feed.Up ();
			}
		}

		[Fact]
		public void LocationSortsTheNearestTenOrAsksForGps ()
		{
			var device = Stores ();
			device.Fix (53.48, -2.24);
			// Ten rows at most, nearest first.
			var screen = Phone.Until (device, "index TextView \"1\"\n  name TextView \"Belle Vo Manchester (0.12 mi)\"");
			Assert.Contains ("index TextView \"10\"", screen);
			Assert.DoesNotContain ("index TextView \"11\"", screen);
			Assert.Contains ("index TextView \"2\"\n  name TextView \"Belle Vo Leeds (35.95 mi)\"", screen);

			// With GPS off, the icon asks to open settings. Positive goes to the system location
			// settings and Back brings the prompt again, while negative leaves a typed-address
			// hint.
			device.GpsCommand (false);
			device.Tap ("gpsAddressIcon");
			Phone.Until (device, "Location is off. Turn it on in the settings?");
			device.Button ("positive");
			Assert.StartsWith ("external: android.settings.LOCATION_SOURCE_SETTINGS", device.Screen ());
			device.Back ();
			Phone.Until (device, "Location is off. Turn it on in the settings?");
			device.Button ("negative");
			Phone.Until (device, "message SSTextView \"Location is off. Type an address to find stores.\"");
		}

		[Fact]
		public void AddressSearchResortsInKilometres ()
		{
			// The Dutch locale shows distances in km.
			var device = Stores ("nl-NL");
			Phone.Until (device, "Finding your location...");
			device.Type ("addressEditText", "Utrecht");
			device.Key ("addressEditText");
			Phone.Until (device, "index TextView \"1\"\n  name TextView \"Belle Vo Utrecht (0 km)\"");

			device.Type ("addressEditText", "Atlantis");
			device.Key ("addressEditText");
			// An unknown address and a lost network each get their own error. The search is resent
			// with Key, leaving the typed text as it is.
			Phone.Until (device, "dialog: \"Error\" \"No address was found.\"");
			device.Button ("positive");
			device.NetworkCommand (false);
			device.Key ("addressEditText");
			Phone.Until (device, "dialog: \"Error\" \"There is no internet connection.\"");
			device.Button ("positive");

			// Dismiss clears the field and hides its own button.
			device.Tap ("dismissAdrressEditText");
			Phone.Until (device, "addressEditText SSEditTextView \"\"");
			Phone.Until (device, "dismissAdrressEditText", false);
		}

		[Fact]
		public void MapMarkersAndRowsOpenTheStoreContactScreen ()
		{
			var device = Stores ();
			device.Fix (51.75, -1.26);
			Phone.Until (device, "Belle Vo Oxford (0.17 mi)");
			device.Tap ("tab2");
			// The map has 20 markers and centres on the nearest store. Exactly two marker lines
			// labelled "8" are expected at that position.
			var screen = Phone.Until (device, "markers=20");
			Assert.Contains ("map camera=51.752,-1.2577 zoom 11", screen);
			Assert.Equal (2, screen.Split ('\n').Count (l => l.StartsWith ("    marker \"8\" 51.752,-1.2577")));
			// Marker returns the info window. The contact screen then opens, and after Back a
			// second Marker call opens it again.
			Assert.Contains ("info window: BookTestMarkerPopupTitle TextView \"Belle Vo Oxford\"", device.Marker ("8"));
			Phone.Until (device, "ss_stores_store_name SSTextView \"Belle Vo Oxford\"");
			device.Back ();
			Phone.Until (device, "activity: SSStoresListActivity");
			device.Marker ("8");
			Phone.Until (device, "ss_stores_store_name SSTextView \"Belle Vo Oxford\"");
			device.Tap ("ss_actionbar_home");
			Phone.Until (device, "activity: MainActivity");

			device.Tap ("MainButtonFindAStore");
			Phone.Until (device, "Belle Vo Oxford (0.17 mi)");
			device.Tap ("tab1");
			// Row 2 of the list tab opens the London store.
			device.Row (2);
			Phone.Until (device, "ss_stores_store_name SSTextView \"Belle Vo London\"");
		}
	}
}
