using System.Net.Http;

using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.App;
using Android.Content.PM;
using Android.Gms.Maps;
using Android.Gms.Common;

namespace BelleVo.Droid {
	/// <summary>
	/// Orientation and screen-size changes do not recreate this activity, so the delayed start
	/// below is posted once per launch.
	/// </summary>
	[Activity (MainLauncher = true,ConfigurationChanges = ConfigChanges.Orientation | 
		ConfigChanges.ScreenSize,ClearTaskOnLaunch = true)]
	public class SplashScreen : Activity {



		protected override void OnCreate (Bundle bundle) {

			base.OnCreate (bundle);

			RequestWindowFeature(WindowFeatures.NoTitle);

			// This is the launcher activity, so the data manager is set up here before any other
			// screen opens.
			SSDataManager.Initialize(new SSFileManager());

			SetContentView (Resource.Layout.SplashScreenLayout);

			GAService.GetGASInstance().Initialize(this);
			GAService.GetGASInstance().Track_App_Page(Android.App.Application.Context, "Main");

			//Set a timmer for the splash screen transition
			// After 1.5 s the main menu opens. The splash then finishes so Back does not return to
			// it.
			new Handler().PostDelayed(() => {
				this.StartActivity(typeof(MainActivity));
				this.Finish();
			}, 1500);

		}
	}
}
