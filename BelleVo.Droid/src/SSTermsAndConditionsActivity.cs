/*
 * Legal screen with a custom action bar that takes its title from resources and has a home button.
 * Its text underlines the second resource string inside the first. The page view is tracked under
 * the header title.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Net;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Text.Style;
using Android.Text;
using Android.Text.Method;

namespace BelleVo.Droid {
	[Activity(ConfigurationChanges=ConfigChanges.Orientation | 
		ConfigChanges.ScreenSize,Label="SSTermsAndConditionsActivity")]
	public class SSTermsAndConditionsActivity : Activity {

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate (bundle);

			SetContentView(Resource.Layout.TermsAndConditionsLayout);

			ActionBar.DisplayOptions=ActionBarDisplayOptions.ShowCustom;
			ActionBar.SetCustomView (Resource.Layout.ActionBar);

			// Override the title that will be shown in our custom action bar.
			TextView headerTitle=ActionBar.CustomView.FindViewById<TextView>(Resource.Id.ActionBarTitle);
			headerTitle.Text= GetString(Resource.String.ActionBarTitleTextOfLegal);

			ImageView headerHomeButton=ActionBar.CustomView.FindViewById<ImageView>(Resource.Id.ActionBarHomeButton);
			headerHomeButton.Click+=GoHome;

			SSTextView textViewModalClinic=base.FindViewById<SSTextView>(Resource.Id.TermsAndConditionsTextViewModalClinic);
			// Literal <u> tags are stripped so they don't show as text; the underline is added as
			// a span instead.
			string fullText = GetString (Resource.String.TermsAndConditionsTextViewModalClinic1English).Replace("<u>", "").Replace("</u>", "");
			string appendedText = GetString (Resource.String.TermsAndConditionsTextViewModalClinic2English);
			var termsString = new Android.Text.SpannableString(fullText);
			// The span covers the first occurrence of appendedText. For "Read the terms here" and
			// "terms", IndexOf gives 9 and the span runs from 9 to 14. fullText must contain
			// appendedText, because a result of -1 puts the start out of range.
			termsString.SetSpan(new UnderlineSpan(), fullText.IndexOf(appendedText), fullText.IndexOf(appendedText) + appendedText.Length, (SpanTypes) 0);
			textViewModalClinic.TextFormatted = termsString;
			GAService.GetGASInstance().Track_App_Page(Android.App.Application.Context, headerTitle.Text);

		}

		private void GoHome (object sender, EventArgs e) {
			Intent intent = new Intent(this, typeof(MainActivity));
			// ClearTop with SingleTop returns to the running main menu and closes the screens
			// above it, rather than stacking a new one.
			intent.SetFlags(ActivityFlags.ClearTop | ActivityFlags.SingleTop);
			StartActivity(intent);
		}

	}

}
