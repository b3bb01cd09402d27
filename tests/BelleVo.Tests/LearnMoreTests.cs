/*
 * UI tests for the Learn more screen, with its expandable rows and their links, and for the Legal
 * screen, where part of the terms text is underlined.
 */
using Xunit;

namespace BelleVo.Tests
{
	public class LearnMoreTests
	{
		[Fact]
		public void LearnMoreRowsOpenCloseAndFollowTheirLink ()
		{
			var device = Phone.Menu ();
			device.Tap ("MainButtonLearnMore");
			var screen = Phone.Until (device, "ss_actionbar_title SSTextView \"Learn more\"");
			Assert.Contains ("headerText SSTextView \"What causes hearing loss?\"", screen);
			Assert.Contains ("headerText SSTextView \"Signs of hearing loss\"", screen);
			// Both page names, differing only in case, are expected among the analytics hits.
			Assert.Contains ("analytics: page Learn More", device.Hits);
			Assert.Contains ("analytics: page Learn more", device.Hits);

			// Three lines of the stand-in's 50 px text, and twice the 24 px padding.
			device.Tap ("header", 2);
			screen = Phone.Until (device, "content RelativeLayout height=199");
			Assert.Contains ("headerArrow ImageView animation=rotate_down", screen);
			Phone.Until (device, "scrollView_content ScrollView scrollY=");
			device.Tap ("content_text", 2);
			// A tap on an open row's text sends a VIEW intent for its link and logs it to
			// analytics.
			Phone.Until (device, "android.intent.action.VIEW data=http://www.hearing-store.example/hearing/causes", command: "sent");
			Assert.Contains ("analytics: event Learn More - Open Link | http://www.hearing-store.example/hearing/causes", device.Hits);
			device.Tap ("header", 2);
			// A second tap on the header turns the arrow back and collapses the content.
			screen = Phone.Until (device, "animation=rotate_front");
			Assert.DoesNotContain ("height=199", screen);

			device.Tap ("header", 4);
			Phone.Until (device, "content RelativeLayout height=198");
			device.Tap ("ss_actionbar_home");
			Phone.Until (device, "activity: MainActivity");
		}

		[Fact]
		public void TermsUnderlineTheirLinkText ()
		{
			var device = Phone.Menu ();
			device.Tap ("MainTextTermsAndCOnditions");
			var screen = Phone.Until (device, "ActionBarTitle SSTextView \"Legal\"");
			// The underline attribute names the span within the text that is drawn underlined.
			Assert.Contains ("TermsAndConditionsTextViewModalClinic SSTextView \"This hearing check is not a medical diagnosis. By using the app you accept the terms and conditions of Belle Vo.\" underline=\"terms and conditions\"", screen);
			Assert.Contains ("analytics: page Legal", device.Hits);
			device.Tap ("ActionBarHomeButton");
			Phone.Until (device, "activity: MainActivity");
		}
	}
}
