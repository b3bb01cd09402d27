/*
 * Step-by-step tutorial shown before the hearing test: a four-page pager with three instruction
 * pages and a final page whose button starts the test. The arrow buttons move one page at a time,
 * and every page change fades out the arrow that can go no further. The final page calls
 * OnPressButtonPressed, which opens the hearing test and finishes this screen.
 */
using System;

using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Widget;
using Android.Util;
using Android.Content;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Runtime;

namespace BelleVo.Droid {


	[Activity(Label = "SSTestInstructionsActivity")]
	public class SSTestInstructionsActivity : FragmentActivity {

		protected override void OnCreate(Bundle bundle){
			base.OnCreate (bundle);


			// Requested before SetContentView, because window features can't be added after
			// content.
			RequestWindowFeature(WindowFeatures.ActionBar);

			SetContentView(Resource.Layout.TestInstructions);
			GAService.GetGASInstance().Track_App_Page(Android.App.Application.Context, "Tutorial");

			ActionBar.DisplayOptions=ActionBarDisplayOptions.ShowCustom;
			ActionBar.SetCustomView (Resource.Layout.ActionBar);

			// SSUtils.getWidth gives the width in raw pixels; below 500 the logo is removed to
			// leave room for the title.
			if(SSUtils.getWidth(this) < 500f){
				ImageView logo=ActionBar.CustomView.FindViewById<ImageView>(Resource.Id.ActionBarLogo);
				logo.Visibility= ViewStates.Gone;
			}

			// Override the title that will be shown in our custom action bar.
			TextView headerTitle=ActionBar.CustomView.FindViewById<TextView>(Resource.Id.ActionBarTitle);
			headerTitle.Text=GetString(Resource.String.ActionBarTitleTextOfTestInstructions);

			ImageView headerHomeButton=ActionBar.CustomView.FindViewById<ImageView>(Resource.Id.ActionBarHomeButton);
			headerHomeButton.Click+=GoHome;


			ViewPager pager = FindViewById<ViewPager> (Resource.Id.TestInstructionPager);
			SSTestPagerAdapter adapter = new SSTestPagerAdapter (SupportFragmentManager, this);

			// Pages are added in order, so pager indexes 0 to 2 are the instruction fragments and
			// 3 is the final page.
			SSTestInstructionsFragment frag0 = SSTestInstructionsFragment.NewInstance (0);
			adapter.AddFragment (frag0);
			SSTestInstructionsFragment frag1 = SSTestInstructionsFragment.NewInstance (1);
			adapter.AddFragment (frag1);
			SSTestInstructionsFragment frag2 = SSTestInstructionsFragment.NewInstance (2);
			adapter.AddFragment (frag2);
			SSTestInstructionsFragmentFinal frag3 = SSTestInstructionsFragmentFinal.NewInstance ();
			adapter.AddFragment (frag3);

			pager.Adapter = adapter;

			pager.AddOnPageChangeListener (new SSTestPagerAdapterListener (
				(oldIndex, index) => UpdateNavBarImages(oldIndex, index)));

			View leftArrow = FindViewById<View> (Resource.Id.TestInstructionNavBarLeftArrow);
			leftArrow.Click+= delegate {
				if(pager.CurrentItem > 0){
					pager.CurrentItem -= 1;
				}
			};

			View rightArrow = FindViewById<View> (Resource.Id.TestInstructionNavBarRightArrow);
			rightArrow.Click+= delegate {
				// 3 is the last page index, so it must change if pages are added or removed.
				if(pager.CurrentItem < 3){
					pager.CurrentItem += 1;
				}
			};
		}

		public void OnPressButtonPressed (Object sender, EventArgs e) {
			StartActivity(typeof(SSHearingTestActivity));
			this.OverridePendingTransition(Resource.Animation.slide_in_right, Resource.Animation.slide_out_left);
			// Finishing this screen means Back from the hearing test does not return to these
			// instructions.
			this.Finish();
		}

		private void UpdateNavBarImages(int oldIndex, int index){

			View leftArrow = FindViewById<View> (Resource.Id.TestInstructionNavBarLeftArrow);
			// The arrow is made visible before animating so a hidden arrow can fade back in. After
			// the 100 ms fade, the end action sets the final alpha and hides the arrow on the
			// first page.
			leftArrow.Visibility = ViewStates.Visible;
			leftArrow.Animate ().SetDuration (100).Alpha (index == 0 ? 0 : 1).WithEndAction (new Java.Lang.Runnable (() => {
				leftArrow.Alpha = index == 0 ? 0 : 1;
				leftArrow.Visibility = index == 0 ? ViewStates.Invisible : ViewStates.Visible;
			}));

			View rightArrow = FindViewById<View> (Resource.Id.TestInstructionNavBarRightArrow);
			rightArrow.Visibility = ViewStates.Visible;
			rightArrow.Animate ().SetDuration (100).Alpha (index == 3 ? 0 : 1).WithEndAction (new Java.Lang.Runnable (() => {
				rightArrow.Alpha = index == 3 ? 0 : 1;
				// At index 3 the right arrow becomes Invisible rather than Gone, so the nav bar
				// keeps its layout space.
				rightArrow.Visibility = index == 3 ? ViewStates.Invisible : ViewStates.Visible;
			}));
		}

		private void GoHome (object sender, EventArgs e) {
			Intent intent = new Intent(this, typeof(MainActivity));
			intent.SetFlags(ActivityFlags.ClearTop | ActivityFlags.SingleTop);
			StartActivity(intent);
		}
	}
}
