using System;
using System.Diagnostics;
using System.Threading;
using StandIn;
using Xunit;

namespace BelleVo.Tests
{
	/// <summary>Starts the app on the stand-in device and waits for what its screen shows.</summary>
	static class Phone
	{
		public static Device Start (string locale = null, string files = null)
		{
			Environment.SetEnvironmentVariable ("DEVICE_LOCALE", locale);
			Environment.SetEnvironmentVariable ("DEVICE_FILES_DIR", files ?? Feed.NewDir ());
			return Device.Start (typeof (BelleVo.Droid.Resource).Assembly);
		}

		/// <summary>A started app past its splash screen.</summary>
		public static Device Menu (string locale = null, string files = null)
		{
			var device = Start (locale, files);
			Until (device, "activity: MainActivity");
			return device;
		}

		/// <summary>Repeats a device command (screen by default) until its output holds the text, or no longer does.</summary>
		public static string Until (Device device, string text, bool shown = true, string command = "screen")
		{
			var clock = Stopwatch.StartNew ();
			string screen;
			while ((screen = device.Run (command)).Contains (text) != shown && clock.ElapsedMilliseconds < 6000)
				Thread.Sleep (50);
			Assert.Empty (device.Crashes);
			Assert.True (screen.Contains (text) == shown, (shown ? "missing " : "still shown ") + text + " in\n" + screen);
			return screen;
		}
	}
}
