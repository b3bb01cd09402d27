/*
 * A four-step progress bar for the hearing test, inflated from a layout. Each step has a
 * background box, a tick icon and a title, found by index through three parallel id arrays. Next
 * advances one step: it clears the previous box and shows its tick, fills the new box, and when
 * the fill ends it whitens the new title and swaps the previous title for a tick image, raising
 * OnAnimationStarted and OnAnimationEnded around this. JumpTo resets the bar and replays the steps
 * up to a given index with zero-length animations.
 */
using System;

using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.Util;
using Android.Views.Animations;


namespace BelleVo.Droid
{
	public class SSHearingTestNavBar : LinearLayout
	{
		/// <summary>
		/// Parallel arrays indexed by step 0 to 3; the same index must mean the same step in all
		/// three.
		/// </summary>
		private int[] backgroundViews = { Resource.Id.step1_box, Resource.Id.step2_box, Resource.Id.step3_box, Resource.Id.step4_box }; 
		private int[] tickViews = { Resource.Id.check_icon1, Resource.Id.check_icon2, Resource.Id.check_icon3, Resource.Id.check_icon4 }; 
		private int[] titles = { Resource.Id.step1, Resource.Id.step2, Resource.Id.step3, Resource.Id.step4 }; 
		/// <summary>
		/// -1 means no step is active yet; the first Next moves it to 0.
		/// </summary>
		public int CurrentStep = -1;
		/// <summary>
		/// Animation length in milliseconds, used by the public Next.
		/// </summary>
		public int Duration = 300;
		public  EventHandler OnAnimationEnded;
		public EventHandler OnAnimationStarted; 

		public SSHearingTestNavBar (Context context)
			: base (context)
		{
			View v = View.Inflate(context,Resource.Layout.SSHearingTestNavBar,this);

			InitAnimation (v);
		}
		public SSHearingTestNavBar(Context context, IAttributeSet attrs): base (context, attrs)
		{
			View v = View.Inflate(context,Resource.Layout.SSHearingTestNavBar,this);

			InitAnimation (v);
		}

		public SSHearingTestNavBar (Context context, IAttributeSet attrs, int defStyle):base (context, attrs, defStyle)
		{
			View v = View.Inflate(context,Resource.Layout.SSHearingTestNavBar,this);

			InitAnimation (v);
		}

		/// <summary>
		/// Resets the look: hides every tick and clears boxes 2 to 4 at once, leaving box 1 as the
		/// layout draws it. JumpTo calls it on the bar itself.
		/// </summary>
		void InitAnimation(View v){
			var animation = AnimationUtils.LoadAnimation (this.Context, Resource.Animation.AnimationClearBackground);
			animation.Duration = 0;
			v.FindViewById<ImageView> (tickViews [0]).Visibility = ViewStates.Invisible;
			v.FindViewById<ImageView> (tickViews [1]).Visibility = ViewStates.Invisible;
			v.FindViewById<ImageView> (tickViews [2]).Visibility = ViewStates.Invisible;
			v.FindViewById<ImageView> (tickViews [3]).Visibility = ViewStates.Invisible;
			v.FindViewById (backgroundViews [1]).StartAnimation (animation);
			v.FindViewById (backgroundViews [2]).StartAnimation (animation);
			v.FindViewById (backgroundViews [3]).StartAnimation (animation);
		}

		/// <summary>
		/// Example: JumpTo(2) loops three times and CurrentStep goes 0, 1, 2. Each pass clears and
		/// ticks the step before it, so steps 0 and 1 end ticked and step 2 is filled with a white
		/// title. current must be below 4, because titles[CurrentStep] is indexed on every pass.
		/// </summary>
		public void JumpTo(int current){
			
			InitAnimation (this);
			CurrentStep = -1;
			for (int i = 0; i <= current; i++) {
				CurrentStep = CurrentStep + 1;
				AnimatePreviousBox (CurrentStep - 1, 0);
				ChangeColorTitleFromGrayToWhite ();
				TickBoxPrevious (CurrentStep - 1);
			}
			var animation = AnimationUtils.LoadAnimation (this.Context, Resource.Animation.AnimationFillBackground);
			animation.Duration = 0;
			var box = FindViewById(backgroundViews [CurrentStep]);
			box.StartAnimation (animation);
		}

		public void Next(){
			Next (Duration);
		}

		private void Next(long duration){
			// The step is tracked before CurrentStep is incremented.
			GAService.GetGASInstance ().Track_App_Page (Application.Context, "Hearing Test - Step:" + CurrentStep);
			CurrentStep = CurrentStep + 1;
            if (OnAnimationStarted != null)
            {
                OnAnimationStarted(this, null);
            }
			AnimatePreviousBox (CurrentStep - 1, duration);
			// Past the last step (CurrentStep equals 4) there is no box to fill, so only the
			// previous step is ticked and OnAnimationEnded fires at once.
			if (CurrentStep < backgroundViews.Length) {
				var animation = AnimationUtils.LoadAnimation (this.Context, Resource.Animation.AnimationFillBackground);
				animation.Duration = duration;
				// Title and tick changes wait for the fill to end. The handler reads CurrentStep
				// when it runs, not when it was attached.
				animation.AnimationEnd += delegate {
					ChangeColorTitleFromGrayToWhite ();
					TickBoxPrevious (CurrentStep - 1);
                    if (OnAnimationEnded != null)
                    {
                        OnAnimationEnded(this, null);
                    }
				};
				var box = FindViewById(backgroundViews [CurrentStep]);
				box.StartAnimation (animation);			
			}else {
				TickBoxPrevious (CurrentStep - 1);
                if (OnAnimationEnded != null)
                {
                    OnAnimationEnded(this, null);
                }
			}

		}

		/// <summary>
		/// A negative index (before the first step) does nothing; otherwise the tick becomes
		/// visible and the box is cleared over duration.
		/// </summary>
		private void AnimatePreviousBox(int previousStep, long duration){
			if (previousStep >= 0) {
				var animation = AnimationUtils.LoadAnimation (this.Context, Resource.Animation.AnimationClearBackground);
				animation.Duration = duration;
				var tick = FindViewById<ImageView> (tickViews [previousStep]);
				tick.Visibility = ViewStates.Visible;
				var box = FindViewById (backgroundViews [previousStep]);
				box.StartAnimation (animation);
			}
		}

		private void ChangeColorTitleFromGrayToWhite(){
			var title = FindViewById<SSTextView> (titles [CurrentStep]);
			title.SetTextColor (this.Resources.GetColor (Resource.Color.white));
		}

		/// <summary>
		/// Hides the previous step's title and shows the tick image in its place.
		/// </summary>
		private void TickBoxPrevious(int previousStep){
			if (previousStep >= 0) {
				var title = FindViewById<SSTextView> (titles [previousStep]);
				title.Visibility = ViewStates.Invisible;
				var image = FindViewById<ImageView> (tickViews [previousStep]);
				image.SetImageResource(Resource.Mipmap.tick_shape);
			}
		}
	}
}
