/*
 * Shows the hearing-test outcome, read from the JSON in the intent extra "result" as
 * SSHearingTestResulViewModel. OnCreate picks, for each result level, the heading, the result
 * label to highlight, its color and a scroll background. It also wires the buttons: for a Normal
 * result the second button opens a share popup, otherwise it opens the store list. The scroll view
 * ignores user touches. On the first focus gain, ScrollResults animates the scroll to center the
 * chosen label, colors it and pulses its scale. The popup shares a language-specific link by
 * e-mail, Facebook or Twitter.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Animation;
using Newtonsoft.Json;


namespace BelleVo.Droid
{
	[Activity (Label = "SSHearingTestResultsActivity")]			
	public class SSHearingTestResultsActivity : Activity
	{
		private ScrollView scroll;
		private Drawable scrollBackground;
		private SSTextView result;
		private Color colorResult;
		private SSButton contactUs;
		private Dialog popup;
		/// <summary>
		/// Scroll duration in milliseconds, set in ScrollResults from the result level.
		/// </summary>
		private long timeAnimation;
		/// <summary>
		/// After the scroll, the label shrinks to 95% over 50 ms, then grows to 140% over 200 ms
		/// and stays at 140%.
		/// </summary>
		private long TimeGrowDown = 50;
		private float ScaleGrowDown = 0.95f;
		private long TimeGrowUp = 200;
		private float ScaleUp =1.4f;
		/// <summary>
		/// True until the first focus gain, so the scroll animation runs once for each activity
		/// instance.
		/// </summary>
		private bool init = true;
		private SSHearingTestResulViewModel vm;

		protected override void OnCreate (Bundle bundle)
		{
			Console.WriteLine(SSConstants.TAG + "SSHearingTestResultsActivity - Started.");	
			base.OnCreate (bundle);
			SetContentView (Resource.Layout.SSHearingTestResultsActivity);
			scroll = FindViewById<ScrollView> (Resource.Id.scrollView);

			// The extra carries the view model as JSON, and every later step reads vm.
			string res = Intent.GetStringExtra ("result");
			this.vm = JsonConvert.DeserializeObject<SSHearingTestResulViewModel>(res);

			GAService.GetGASInstance ().Track_App_Page (Application.Context, "Hearing Test - Result");
			GAService.GetGASInstance ().Track_App_Event (Application.Context, "Hearing Test - Result", "S: " + vm.SpeechSelected + ", N:" + vm.NoiseSelected);
            Console.WriteLine(SSConstants.TAG + "SSHearingTestResultsActivity - Deserialize vm Result:" + res);	

			init = true;
			ActionBar.DisplayOptions = ActionBarDisplayOptions.ShowCustom;
			ActionBar.SetCustomView (Resource.Layout.SSActionBar);
			TextView title = ActionBar.CustomView.FindViewById<TextView> (Resource.Id.ss_actionbar_title);
			title.Text = GetString (Resource.String.hearingAid_title);
			ImageView home = ActionBar.CustomView.FindViewById<ImageView> (Resource.Id.ss_actionbar_home);
			home.Click += GoHome;

			var resultTitle = FindViewById<SSTextView> (Resource.Id.main);
			contactUs = FindViewById<SSButton> (Resource.Id.button2);

			// ScrollResults later reads result, colorResult and scrollBackground, so each branch
			// sets all three. Only the Normal branch relabels the second button.
			if (vm.Result == SSHearingTestResulViewModel.HearingTestResults.Normal) {
				resultTitle.Text = GetString (Resource.String.tht_results_share_title);
				result = FindViewById<SSTextView> (Resource.Id.issues);
				contactUs.Text = GetString (Resource.String.tht_results_email_button);
				colorResult = this.Resources.GetColor (Resource.Color.greenDark);
				scrollBackground = this.Resources.GetDrawable (Resource.Mipmap.background_listen);
			} else  if (vm.Result == SSHearingTestResulViewModel.HearingTestResults.Slight) {
				resultTitle.Text = GetString (Resource.String.tht_results_clinic_title);
				result = FindViewById<SSTextView> (Resource.Id.good);
				colorResult = this.Resources.GetColor (Resource.Color.ocherDark);
				scrollBackground = this.Resources.GetDrawable (Resource.Mipmap.background_shutGood);
			} else  if (vm.Result == SSHearingTestResulViewModel.HearingTestResults.Medium) {
				resultTitle.Text = GetString (Resource.String.tht_results_thank_title);
				result = FindViewById<SSTextView> (Resource.Id.gReat);
				colorResult = this.Resources.GetColor (Resource.Color.greenLight);
				scrollBackground = this.Resources.GetDrawable (Resource.Mipmap.background_great);
			} else  if (vm.Result == SSHearingTestResulViewModel.HearingTestResults.Significat) {
				resultTitle.Text = GetString (Resource.String.tht_results_shut_title);
				result = FindViewById <SSTextView>(Resource.Id.shut);
				colorResult = this.Resources.GetColor (Resource.Color.orangeDark);
				scrollBackground = this.Resources.GetDrawable (Resource.Mipmap.background_shutdown);
			}

			var learnMore = FindViewById<SSButton> (Resource.Id.learnMore);
			learnMore.OnPressed += delegate {
				Console.WriteLine(SSConstants.TAG + "SSHearingTestResultsActivity - Learn More button pressed.");	
				StartActivity (typeof(SSLearnMoreActivity));				
				OverridePendingTransition (Resource.Animation.slide_in_left, Resource.Animation.slide_out_left);
			};

			// Only the Normal result turns this button into a share popup; every other result
			// opens the store list.
			if (vm.Result == SSHearingTestResulViewModel.HearingTestResults.Normal) {
				Console.WriteLine(SSConstants.TAG + "SSHearingTestResultsActivity - Contact Us changed to Shared button.");	
				contactUs.OnPressed += delegate {
					Console.WriteLine(SSConstants.TAG + "SSHearingTestResultsActivity - Shared button pressed.");	
					// A new popup is built only when none exists or the last one is no longer
					// showing, so repeated presses do not stack dialogs.
					if((popup == null) || (!popup.IsShowing)){
						this.AddPopup ();
					}
				};
			} else {
				contactUs.OnPressed += delegate {
					Console.WriteLine(SSConstants.TAG + "SSHearingTestResultsActivity - Contact us pressed.");	
					StartActivity (typeof(SSStoresListActivity));
				};
			}


			var goHome = FindViewById<SSButton> (Resource.Id.button1);
			goHome.OnPressed += delegate {
				// This button acts like the back key, unlike the action-bar home icon, which
				// starts MainActivity.
				OnBackPressed();
			};


			// Marking every touch handled stops the user from scrolling; only the animation moves
			// the view.
			scroll.Touch += (sender, e) => {
				e.Handled= true;
			};



		}


		/// <summary>
		/// Builds and shows a cancelable share dialog. Each call creates a new Dialog and stores it
		/// in popup.
		/// </summary>
		public void AddPopup(){
			
			// The Dutch link is used only when the language is Dutch; every other language gets
			// the English link.
			String SharableLink = SSConstants.SharableLinkEN;
			if (SSUtils.CurrentLanguage == Language.Dutch) {
				SharableLink = SSConstants.SharableLinkNL;
			}
			this.popup = new Dialog(this);
			popup.SetCancelable(true);
			popup.Window.RequestFeature(WindowFeatures.NoTitle);
			
			popup.SetContentView (Resource.Layout.SSSharePopup);
			
			
			var resourceText = Resources.GetString(Resource.String.popup_content);
			// The @link@ placeholder in popup_content is replaced with the chosen link to form the
			// mail body.
			var contentMail =	resourceText.Replace ("@link@", SharableLink);
			
			var mailButton = popup.FindViewById<SSButton>(Resource.Id.email_share);
			mailButton.Text = "E-mail";
			mailButton.OnPressed+= delegate {
				var mailIntent = new Intent (Intent.ActionSend);
				mailIntent.PutExtra (Intent.ExtraSubject, Resources.GetString (Resource.String.mail_subject));
				mailIntent.PutExtra (Intent.ExtraText, contentMail);
				// The message/rfc822 type makes the chooser offer e-mail apps.
				mailIntent.SetType ("message/rfc822");		
				StartActivity (Intent.CreateChooser (mailIntent, "Choose an Email client:"));	
				GAService.GetGASInstance().Track_App_Event(Application.Context, "Share Content", "Email");

			};
			
			var facebookButton = popup.FindViewById<SSButton>(Resource.Id.facebook_share);
			facebookButton.Text = "Facebook";
			facebookButton.OnPressed += delegate {
				// Setting the Facebook app's package makes StartActivity throw when that app is
				// not installed, and the catch turns this into an error alert.
				try{
					var intent = new Intent(Intent.ActionSend);
					intent.SetType("text/plain");
					intent.PutExtra(Intent.ExtraSubject, "Sharing");
					intent.PutExtra(Intent.ExtraText, SharableLink);
					intent.SetPackage("com.facebook.katana");
					StartActivity(intent);
					GAService.GetGASInstance().Track_App_Event(Application.Context, "Share Content", "Facebook");
				}catch(Exception){
					ShowErrorNoShareAvailable(Resources.GetString(Resource.String.error_mesage_no_facebook));
				}
			};
			
			var twitterButton = popup.FindViewById<SSButton>(Resource.Id.twitter_share);
			twitterButton.Text = "Twitter";
			twitterButton.OnPressed += delegate {
				try{
					var intent = new Intent(Intent.ActionSend);
					intent.SetType("text/plain");
					intent.PutExtra(Intent.ExtraSubject, "Sharing");
					// The tweet text is popup_content_twitter followed directly by the link; no
					// separator is added here.
					intent.PutExtra(Intent.ExtraText, Resources.GetString(Resource.String.popup_content_twitter) + SharableLink);
					intent.SetPackage("com.twitter.android");
					StartActivity(intent);
					GAService.GetGASInstance().Track_App_Event(Application.Context, "Share Content", "Twitter");
				}catch(Exception){
					ShowErrorNoShareAvailable(Resources.GetString(Resource.String.error_mesage_no_twitter));
				}
			};
			
			var cancelShareButton = popup.FindViewById<SSButton>(Resource.Id.cancel_share);
			cancelShareButton.OnPressed += delegate {				
				popup.Dismiss();
				contactUs.Enabled = true;				
			};
			
			popup.Show ();
		}
		
		
		/// <summary>
		/// Shows a non-cancelable alert whose OK button only closes it. The show is posted to the
		/// main looper, so it runs on the UI thread.
		/// </summary>
		protected void ShowErrorNoShareAvailable(String msg)
		{
			var alert = new AlertDialog.Builder (this);
			alert.SetTitle ("Error");
			alert.SetCancelable (false);
			alert.SetMessage (msg);
			
			alert.SetPositiveButton ("OK", (e, h) => {
				
			});
			
			var handler = new Handler (Looper.MainLooper);
			
			handler.Post(() => alert.Show());			
			
		}


		protected override void OnResume ()
		{
			base.OnResume ();
		}

		/// <summary>
		/// Runs ScrollResults on the first focus gain only. By then the views are laid out, so the
		/// Top and Height values ScrollResults reads are measured ones.
		/// </summary>
		public override void OnWindowFocusChanged(bool hasFocus)
		{
			base.OnWindowFocusChanged(hasFocus);
			if (hasFocus && init) {
				init = false;
				// This relies on the enum order: results after Slight scroll from the top, the
				// rest from the bottom.
				if (vm.Result > SSHearingTestResulViewModel.HearingTestResults.Slight) {
					ScrollResults (FocusSearchDirection.Up);
				} else {
					ScrollResults (FocusSearchDirection.Down);				
				}
			}
		}

		/// <summary>
		/// Animates scrollY from a start position to the offset that centers the result label, then
		/// pulses the label.
		/// </summary>
		private void ScrollResults(FocusSearchDirection start){
			// Normal and Significat scroll for 1200 ms; Slight and Medium scroll for 900 ms.
			if ((vm.Result == SSHearingTestResulViewModel.HearingTestResults.Normal) || (vm.Result == SSHearingTestResulViewModel.HearingTestResults.Significat)) {
				timeAnimation = 1200;
			} else if ((vm.Result == SSHearingTestResulViewModel.HearingTestResults.Slight) || (vm.Result == SSHearingTestResulViewModel.HearingTestResults.Medium)){
				timeAnimation = 900;
			}

			// The target centers the label. For example, a label with Top 1500 and Height 100 in a
			// scroll view 600 high gives 1500 - (600 - 100) / 2 = 1250. Up starts at scrollY 0;
			// Down starts at the scroll view's Bottom.
			var scrollAnimation = ObjectAnimator.OfInt(this.scroll, "scrollY", new int[] {start == FocusSearchDirection.Up ? 0 : this.scroll.Bottom, this.result.Top - (this.scroll.Height - this.result.Height)/2 });
			scrollAnimation.SetDuration (timeAnimation);
			// When the scroll ends, both axes shrink together, then both grow together, one set
			// after the other.
			var listener = new SSAnimatorListener() {
				OnAnimationEndAction = (animation1) => {
					var resultAnimation = new AnimatorSet();
					var sx1 = ObjectAnimator.OfFloat(this.result, "scaleX", new float[] {ScaleGrowDown});
					sx1.SetDuration(TimeGrowDown);
					var sy1 = ObjectAnimator.OfFloat(this.result, "scaleY", new float[] {ScaleGrowDown});
					sy1.SetDuration(TimeGrowDown);
					resultAnimation.PlayTogether(sx1, sy1);
					var resultAnimation2 = new AnimatorSet();
					var sx2 = ObjectAnimator.OfFloat(this.result, "scaleX", new float[] {ScaleUp});
					sx2.SetDuration(TimeGrowUp);
					var sy2 = ObjectAnimator.OfFloat(this.result, "scaleY", new float[] {ScaleUp});
					sy2.SetDuration(TimeGrowUp);
					resultAnimation2.PlayTogether(sx2, sy2);
					var set = new AnimatorSet ();
					set.PlaySequentially (resultAnimation, resultAnimation2);
					set.Start ();					
				}
			};	
			scrollAnimation.AddListener (listener);
			// The color and background change as the scroll starts, not when it ends.
			result.SetTextColor(colorResult);
			this.scroll.Background = scrollBackground;
			scrollAnimation.Start ();
		}


	
		private void GoHome(object sender, EventArgs e) {
			var intent = new Intent (this, typeof(MainActivity));
			// ClearTop with SingleTop returns to an existing MainActivity in the task and finishes
			// the activities above it, instead of stacking a new one.
			intent.SetFlags (ActivityFlags.ClearTop | ActivityFlags.SingleTop);
			this.StartActivity(intent);
		}
	}

}
