/*
 * Main menu screen: three buttons and the terms text each open their screen with a
 * slide-in-from-right transition. Every resume checks that Google Play services are available
 * before it records a page view. If the services are missing or out of date, a dialog that can't
 * be cancelled is shown and no page view is tracked.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Support.V4.App;
using Android.Locations;
using Android.Util;
using Android.Views;
using Java.Lang;
using Android.Widget;
using Android.Graphics;
using Android.Graphics.Drawables;
using Newtonsoft.Json;
using Android.Gms.Common;

namespace BelleVo.Droid
{
	[Activity (ClearTaskOnLaunch = true,ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
	public class MainActivity : Activity {

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate (bundle);

			// Window features must be requested before SetContentView, because Android throws once
			// content has been added.
			RequestWindowFeature(WindowFeatures.NoTitle);

			// Set our view from the "main" layout resource
			SetContentView (Resource.Layout.MainLayout);

			SSButton buttonBookYourHearingtest = FindViewById<SSButton>(Resource.Id.MainButtonBookYourHearingtest);
			buttonBookYourHearingtest.OnPressed+= delegate
			{
				StartActivity(typeof(SSTestInstructionsActivity));
				// OverridePendingTransition applies to the StartActivity call just made, so it has
				// to come after it.
				this.OverridePendingTransition(Resource.Animation.slide_in_right, Resource.Animation.slide_out_left);
			};

			SSButton buttonFindAStore= FindViewById<SSButton>(Resource.Id.MainButtonFindAStore);
			buttonFindAStore.OnPressed+= delegate
			{
				StartActivity(typeof(SSStoresListActivity));
				this.OverridePendingTransition(Resource.Animation.slide_in_right, Resource.Animation.slide_out_left);
			};

			SSButton buttonLearnMore= FindViewById<SSButton>(Resource.Id.MainButtonLearnMore);
			buttonLearnMore.OnPressed+= delegate
			{
				StartActivity(typeof(SSLearnMoreActivity));
				this.OverridePendingTransition(Resource.Animation.slide_in_right, Resource.Animation.slide_out_left);
			};

			SSTextView buttonDorriDor= (SSTextView)FindViewById(Resource.Id.MainTextTermsAndCOnditions);
			buttonDorriDor.Click += delegate
			{
				StartActivity(typeof(SSTermsAndConditionsActivity));
				this.OverridePendingTransition(Resource.Animation.slide_in_right, Resource.Animation.slide_out_left);
			};
		}

		protected override void OnResume() {
			base.OnResume ();
			// The check sits in OnResume rather than OnCreate, so it runs again whenever the user
			// comes back to this screen, for example after acting on the error dialog.
			int resultCode = GooglePlayServicesUtil.IsGooglePlayServicesAvailable (this);
			if (resultCode != ConnectionResult.Success) {
				Dialog dialog = GooglePlayServicesUtil.GetErrorDialog (resultCode, this, 1);
				dialog.SetCancelable (false);
				dialog.Show ();
			} else {
				GAService.GetGASInstance().Track_App_Page(Android.App.Application.Context, "Main");
			}
		}
	}



}
