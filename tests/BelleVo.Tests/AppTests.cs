/*
 * Launch and main-menu tests each start a fresh simulated device from Phone. They read its screen
 * dump, tap or cancel views, press back, and wait with Phone.Until for a text to show up. The
 * second test opens each menu entry in turn and goes back to the menu before the next one.
 */
using System.Linq;
using Xunit;

namespace BelleVo.Tests
{
	public class AppTests
	{
		[Fact]
		public void LaunchShowsTheSplashThenTheMenu ()
		{
			var device = Phone.Start ();
			Assert.StartsWith ("activity: SplashScreen", device.Screen ());
			Assert.Equal ("analytics: page Main", device.Hits.First ());
			Phone.Until (device, "activity: MainActivity");
			device.Back ();
			Assert.Equal ("no activity", device.Screen ());
		}

		[Fact]
		public void MenuEntriesOpenTheirScreens ()
		{
			var device = Phone.Menu ();
			var menu = device.Screen ();
			Assert.Contains ("MainButtonBookYourHearingtest SSButton \"Take the hearing test\"", menu);
			Assert.Contains ("MainButtonFindAStore SSButton \"Find a store\"", menu);
			Assert.Contains ("MainButtonLearnMore SSButton \"Learn more about hearing\"", menu);
			Assert.Contains ("MainTextTermsAndCOnditions SSTextView \"Terms and conditions\" size=48px", menu);
			Assert.Equal (2, device.Hits.Count (h => h == "analytics: page Main"));
			device.Cancel ("MainButtonFindAStore");
			// A cancelled touch must not open the store list: 300 ms later the menu is still on
			// screen.
			device.Wait (300);
			Assert.StartsWith ("activity: MainActivity", device.Screen ());

			foreach (var (entry, screen) in new[] {
				("MainButtonBookYourHearingtest", "SSTestInstructionsActivity"), ("MainButtonFindAStore", "SSStoresListActivity"),
				("MainButtonLearnMore", "SSLearnMoreActivity"), ("MainTextTermsAndCOnditions", "SSTermsAndConditionsActivity") }) {
				device.Tap (entry);
				Phone.Until (device, "activity: " + screen);
				// The store list's download writes the cache of the shared data manager: it ends before the next test.
				if (screen == "SSStoresListActivity")
					Phone.Until (device, "Finding your location...");
				// Every entry is expected to open with slide_in_right and slide_out_left.
				Assert.Equal ("slide_in_right,slide_out_left", device.Transitions.Last ());
				device.Back ();
				Phone.Until (device, "activity: MainActivity");
			}
		}
	}
}
