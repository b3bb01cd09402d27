using System.Linq;
using BelleVo.Droid;
using Android.Content;
using Android.Media;
using Newtonsoft.Json;
using StandIn;
using Xunit;

namespace BelleVo.Tests
{
	public class HearingTestTests
	{
		/// <summary>
		/// Uses a fresh app unless a running device is passed in. The headset state is set before
		/// the test starts, and three right-arrow taps move from page 0 to the last instruction
		/// page, where the start button is.
		/// </summary>
		static Device Test (bool headphones, Device device = null)
		{
			device = device ?? Phone.Menu ();
			device.Headset (headphones);
			device.Tap ("MainButtonBookYourHearingtest");
			Phone.Until (device, "TestInstructionPager ViewPager page=0");
			for (int i = 0; i < 3; i++)
				device.Tap ("TestInstructionNavBarRightArrow");
			Phone.Until (device, "TestInstructionButtonStartTestInstruction");
			device.Tap ("TestInstructionButtonStartTestInstruction");
			Phone.Until (device, "activity: SSHearingTestActivity");
			return device;
		}

		/// <summary>
		/// Reads the music stream volume through the app context's AudioManager. The tests expect
		/// 15 once the test screen is open, and again after a volume change is answered with
		/// positive.
		/// </summary>
		static int Volume ()
		{
			var audio = (AudioManager)Android.App.Application.Context.GetSystemService (Context.AudioService);
			return audio.GetStreamVolume (Stream.Music);
		}

		/// <summary>
		/// Returns the first line of the device's sound list that names the file; these lines carry
		/// "volume=" and end in "playing" or "paused". First throws if no line matches.
		/// </summary>
		static string Sound (Device device, string file) { return device.Run ("sounds").Split ('\n').First (l => l.Contains (file)); }

		[Fact]
		public void InstructionsPageWithArrowsAndStartTheTest ()
		{
			var device = Phone.Menu ();
			device.Tap ("MainButtonBookYourHearingtest");
			var screen = Phone.Until (device, "ActionBarTitle SSTextView \"Test instructions\"");
			Assert.Contains ("ActionBarLogo", screen);
			// Page 0 has no left arrow. One right tap adds it, a left tap removes it again, and
			// after three right taps the right arrow is gone on page 3.
			Assert.DoesNotContain ("TestInstructionNavBarLeftArrow", screen);
			device.Tap ("TestInstructionNavBarRightArrow");
			Phone.Until (device, "TestInstructionNavBarLeftArrow");
			device.Tap ("TestInstructionNavBarLeftArrow");
			Phone.Until (device, "TestInstructionNavBarLeftArrow", false);
			Assert.Contains ("page=0", device.Screen ());
			for (int i = 0; i < 3; i++)
				device.Tap ("TestInstructionNavBarRightArrow");
			screen = Phone.Until (device, "TestInstructionNavBarRightArrow", false);
			Assert.Contains ("page=3", screen);
			device.Tap ("ActionBarHomeButton");
			Phone.Until (device, "activity: MainActivity");

			// Back from the running test returns to the main menu.
			device = Test (true);
			device.Back ();
			Phone.Until (device, "activity: MainActivity");
		}

		[Fact]
		public void FourStepsPlayTheirSoundsAndOpenTheResults ()
		{
			var device = Test (true);
			var screen = Phone.Until (device, "ss_actionbar_title SSTextView \"Hearing test\"");
			Assert.Contains ("step4 SSTextView \"White noise\"", screen);
			// The slider starts at progress 50 and speech plays at volume 0.5. Sliding to 90 gives
			// 0.9, so the volume follows progress divided by 100.
			Assert.Contains ("sshearingtest_slider SSSeekBar progress=50", screen);
			Assert.Equal (15, Volume ());
			Assert.Contains ("volume=0.5 ", Sound (device, "Running_speech"));
			Assert.EndsWith ("playing", Sound (device, "Running_speech"));

			device.Slide ("sshearingtest_slider", 90);
			Assert.Contains ("volume=0.9 ", Sound (device, "Running_speech"));
			device.Tap ("sshearingtest_btn_next");
			Phone.Until (device, "check_icon1 ImageView image=tick_shape");
			Assert.EndsWith ("playing", Sound (device, "Restaurant_noise"));
			device.Slide ("sshearingtest_slider", 40);
			device.Tap ("sshearingtest_btn_next");
			// After the noise step, the restaurant noise pauses and speech plays again.
			screen = Phone.Until (device, "check_icon2 ImageView image=tick_shape");
			Assert.Contains ("traffic just covers", screen);
			Assert.EndsWith ("paused", Sound (device, "Restaurant_noise"));
			Assert.EndsWith ("playing", Sound (device, "Running_speech"));
			device.Tap ("sshearingtest_btn_next");
			Phone.Until (device, "check_icon3 ImageView image=tick_shape");
			device.Tap ("sshearingtest_btn_next");

			screen = Phone.Until (device, "activity: SSHearingTestResultsActivity");
			// The result text is read only once a view reports scale=1.4. Speech 0.9 and noise 0.4
			// give a medium loss, and the same values go to analytics.
			Assert.Contains ("main SSTextView \"You may have a medium hearing loss\"", Phone.Until (device, "scale=1.4"));
			Assert.Contains ("analytics: event Hearing Test - Result | S: 0.9, N:0.4", device.Hits);
			device.Back ();
			Phone.Until (device, "activity: MainActivity");
		}

		[Fact]
		public void HeadphonesAndVolumeDialogsPauseOrLeaveTheTest ()
		{
			// Without headphones, a dialog pauses the speech. Positive leaves the dialog up while
			// no headset is connected, and plugging one in closes it and resumes playback.
			var device = Test (false);
			Phone.Until (device, "dialog: \"Connect headphones\"");
			Assert.EndsWith ("paused", Sound (device, "Running_speech"));
			device.Button ("positive");
			Phone.Until (device, "dialog: \"Connect headphones\"");
			device.Headset (true);
			Phone.Until (device, "dialog:", false);
			Assert.EndsWith ("playing", Sound (device, "Running_speech"));

			// Volume changes raise a dialog. Positive restores the volume to 15, while neutral
			// leaves the test.
			device.SetVolumeCommand (5);
			Phone.Until (device, "dialog: \"Volume changed\"");
			device.Button ("positive");
			Phone.Until (device, "dialog:", false);
			Assert.Equal (15, Volume ());
			device.SetVolumeCommand (3);
			Phone.Until (device, "dialog: \"Volume changed\"");
			device.Button ("neutral");
			Phone.Until (device, "activity: MainActivity");

			// Reuses the running app to show that neutral on the headphones dialog also leaves the
			// test.
			Test (false, device);
			Phone.Until (device, "dialog: \"Connect headphones\"");
			device.Button ("neutral");
			Phone.Until (device, "activity: MainActivity");
		}

		static Device Results (Device device, float speech, float noise)
		{
			var intent = new Intent (Android.App.Application.Context, typeof (SSHearingTestResultsActivity));
			intent.PutExtra ("result", JsonConvert.SerializeObject (new SSHearingTestResulViewModel (speech, noise)));
			device.Open (intent);
			return device;
		}

		[Fact]
		public void NormalResultSharesOtherResultsOpenTheStores ()
		{
			// Dutch locale. 0.3 and 0.3 give a normal result, where button2 opens sharing. The
			// e-mail share sends a chooser with an rfc822 message carrying the locale's link, and
			// the other share targets report that the app is not installed.
			var device = Results (Phone.Menu ("nl-NL"), 0.3f, 0.3f);
			var screen = Phone.Until (device, "scale=1.4");
			Assert.Contains ("main SSTextView \"Your hearing is normal\"", screen);
			Assert.Contains ("issues SSTextView \"Normal hearing\" color=#ff2e7d32 scale=1.4", screen);
			Assert.Contains ("background=background_listen", screen);
			device.Tap ("button2");
			Phone.Until (device, "email_share SSButton \"E-mail\"");
			device.Tap ("email_share");
			Phone.Until (device, "android.intent.action.CHOOSER", command: "sent");
			Assert.Contains ("type=message/rfc822", device.Sent.Single ());
			Assert.Contains ("Try it too: http://www.hearing-store-nl.example/horen/app", device.Sent.Single ());
			device.Tap ("facebook_share");
			Phone.Until (device, "dialog: \"Error\" \"Facebook is not installed.\"");
			device.Button ("positive");
			device.Tap ("twitter_share");
			Phone.Until (device, "dialog: \"Error\" \"Twitter is not installed.\"");
			device.Button ("positive");
			device.Tap ("cancel_share");
			Phone.Until (device, "email_share", false);
			device.Tap ("learnMore");
			Phone.Until (device, "activity: SSLearnMoreActivity");
			device.Back ();
			device.Tap ("ss_actionbar_home");
			Phone.Until (device, "activity: MainActivity");

			// A slight result makes button2 open the store list instead. The failure message
			// passes the whole screen.
			Results (device, 0.4f, 0.2f);
			screen = Phone.Until (device, "scale=1.4");
			Assert.True (screen.Contains ("good SSTextView \"Slight hearing loss\" color=#ffc68a00 scale=1.4"), screen);
			device.Tap ("button2");
			Phone.Until (device, "activity: SSStoresListActivity");
			Phone.Until (device, "Finding your location...");
			device.Back ();
			device.Tap ("button1");
			Phone.Until (device, "activity: MainActivity");
		}
	}
}
