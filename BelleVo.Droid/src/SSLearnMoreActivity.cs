/*
 * Builds the Learn More screen as a scrollable stack of collapsible rows. Each SSLearnMoreRow
 * inflates its own header and content area. Tapping the header animates the content height open or
 * shut with ResizeAnimation and rotates the arrow. When an opening animation ends, the row raises
 * OpenEvent, and the activity answers by scrolling so that the row's top is in view. By default a
 * row shows text whose first web link is tappable and opens through an ActionView intent with an
 * analytics event. SSLearnMoreRowSigns swaps in its own layout and measures that instead.
 * SSAnimatorListener adapts Java animator callbacks to optional C# delegates.
 */
using System;
using Android.App;
using Android.Widget;
using Android.OS;
using Android.Views;
using Android.Views.Animations;
using Android.Graphics;
using Android.Content;
using Android.Content.Res;
using System.Net.Http;
using System.Collections.Generic;
using Android.Content.PM;
using Android.Animation;

using System.Text;


using Android.Media;

using Android.Net;
using Android.Util;
using Android.Text;
using Android.Text.Method;
using Android.Text.Style;
using Java.Util.Regex;

namespace BelleVo.Droid {
	/// <summary>
	/// Rotation does not recreate the activity, so expanded rows and the scroll position survive
	/// it.
	/// </summary>
	[Activity (Label = "SSContactUsActivity", WindowSoftInputMode = SoftInput.StateHidden, ConfigurationChanges= ConfigChanges.Orientation | ConfigChanges.ScreenSize)]

	public class SSLearnMoreActivity : Activity {

		public SSLearnMoreActivity ()
		{
		}

		protected override void OnCreate(Bundle bundle) {
			base.OnCreate (bundle);

			SetContentView(Resource.Layout.SSLearnMoreActivity);

			GAService.GetGASInstance().Track_App_Page(Android.App.Application.Context, "Learn More");

			// Custom drawed Action Bar. 
			// Action bar title
			ActionBar.DisplayOptions = ActionBarDisplayOptions.ShowCustom;
			ActionBar.SetCustomView(Resource.Layout.SSActionBar);

			TextView titleView = (TextView) ActionBar.CustomView.FindViewById(Resource.Id.ss_actionbar_title);
			titleView.Text = GetString(Resource.String.learn_more);
			// Actionbar Home button
			ImageView homeButton = (ImageView) ActionBar.CustomView.FindViewById(Resource.Id.ss_actionbar_home);
			homeButton.Click += GoHome;

			var scrollContent = (ScrollView)FindViewById (Resource.Id.scrollView_content);
			// A ScrollView holds a single direct child; the rows are that child's children.
			LinearLayout content = (LinearLayout)scrollContent.GetChildAt (0);

			// Every child is cast to SSLearnMoreRow, so the layout may contain only rows; any
			// other view type throws InvalidCastException here.
			for (var i = 0; i < content.ChildCount; i++) {
				SSLearnMoreRow rowItem = (SSLearnMoreRow)content.GetChildAt (i);
				rowItem.OpenEvent += (sender, e) => {
					var handler = new Handler (Looper.MainLooper);
					// Queues the scroll as a separate message on the UI thread. GetY is the row's
					// offset inside the content layout, which is also the scrollY that puts its
					// top at the top of the view. Example: a row at y=480 scrolls to 480 over 300
					// ms.
					handler.Post(() => {
						ObjectAnimator animation = ObjectAnimator.OfInt(scrollContent, "scrollY", (int)((View)sender).GetY());
						animation.SetDuration (300);
						animation.Start();
						}
					);
				};
			}
			// Records a second page view under the localized title text, after the fixed "Learn
			// More" one.
			GAService.GetGASInstance().Track_App_Page(Android.App.Application.Context, titleView.Text);
		}

		private void GoHome(object sender, EventArgs e) {
			Intent intent = new Intent(this, typeof(MainActivity));
			intent.SetFlags(ActivityFlags.ClearTop | ActivityFlags.SingleTop);
			StartActivity(intent);
		}
	}

	public class SSLearnMoreRow : RelativeLayout {

		/// <summary>
		/// Raised with the row as sender and null arguments, only when an opening animation
		/// finishes.
		/// </summary>
		public EventHandler OpenEvent;

		RelativeLayout header;
		RelativeLayout content;
		RelativeLayout root;
		SSTextView contentText;
		SSTextView headerText;
		ImageView headerArrow;
		/// <summary>
		/// True while expanded. It flips at the start of a tap, not when the animation ends.
		/// </summary>
		bool open;

		/// <summary>
		/// Used when the runtime wraps an existing Java instance; InitView is not run.
		/// </summary>
		protected SSLearnMoreRow (IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) {
		}

		public SSLearnMoreRow (Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) {
			InitView (context, attrs);
		}

		public SSLearnMoreRow (Context context, Android.Util.IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) {
			InitView (context, attrs);
		}

		/// <summary>
		/// This constructor skips InitView, so the header, content and text fields stay null and
		/// the row stays empty.
		/// </summary>
		public SSLearnMoreRow (Context context) : base(context) {

		}

		/// <summary>
		/// Inflates the row layout, reads the header and content string ids from the XML
		/// attributes, and calls the virtual InitContent, which reaches a subclass override from
		/// inside the base constructor. It then hooks the header tap that toggles the row.
		/// </summary>
		private void InitView(Context ctx, IAttributeSet attrs){
			LayoutInflater inflater = (LayoutInflater) ctx.GetSystemService (Context.LayoutInflaterService);
			root = (RelativeLayout)inflater.Inflate (Resource.Layout.SSLearnMoreRow, null);
			this.AddView (root);

			// Attribute values are read by index in the styleable array; an absent attribute gives
			// id 0, and GetString(0) throws Resources.NotFoundException. Recycle must come after
			// the reads.
			TypedArray styledAttributes = ctx.ObtainStyledAttributes (attrs, Resource.Styleable.SSLearnMoreRow);
			var contentStringId = styledAttributes.GetResourceId (0, 0);
			var headerStringId = styledAttributes.GetResourceId (2, 0);
			styledAttributes.Recycle ();


			header = (RelativeLayout)root.FindViewById (Resource.Id.header);
			content = (RelativeLayout)root.FindViewById (Resource.Id.content);
			headerText = (SSTextView)root.FindViewById (Resource.Id.headerText);
			headerText.Text = ctx.Resources.GetString (headerStringId);
			headerArrow = (ImageView)header.FindViewById (Resource.Id.headerArrow);

			// overriden in subclass
			InitContent (content, ctx, contentStringId);

			content.RequestLayout ();
			header.Click += (sender, e) => {
				// Screen width is passed as both the start and end width, so only the height
				// animates.
				int width = ctx.Resources.DisplayMetrics.WidthPixels;
				if (!open) {
					// Measured content height plus vertical padding on both sides; a 300 px height
					// with 16 px padding opens to 332 px.
					float toHeight = GetHeightContent(ctx) + 2 * this.Resources.GetDimension(Resource.Dimension.ss_learn_more_content_padding_vertical);
					ResizeAnimation resizeAnimation = new ResizeAnimation (content, width, 0, width, toHeight); 
					// Raising OpenEvent after the animation means the row has its final size when
					// the activity scrolls to it.
					resizeAnimation.AnimationEnd += (object sender2, Animation.AnimationEndEventArgs e2) => {
						this.OpenEvent(this, null);
					};
					content.StartAnimation(resizeAnimation);
					var rotateAnimation = AnimationUtils.LoadAnimation(ctx, Resource.Animation.rotate_down);
					// FillAfter keeps the arrow in its rotated position instead of snapping it
					// back.
					rotateAnimation.FillAfter = true;
					headerArrow.StartAnimation(rotateAnimation);
				} else { 
					RelativeLayout.LayoutParams lp = (RelativeLayout.LayoutParams)content.LayoutParameters;
					// Collapses from the height currently set in the layout parameters, which the
					// last animation frame wrote.
					ResizeAnimation resizeAnimation = new ResizeAnimation (content, width, lp.Height, width, 0);
					content.StartAnimation(resizeAnimation);

					var rotateAnimation = AnimationUtils.LoadAnimation(ctx, Resource.Animation.rotate_front);
					rotateAnimation.FillAfter = true;
					headerArrow.StartAnimation(rotateAnimation);
				}

				// Because this flips at tap time, a second tap during an animation reverses from
				// whatever height lp holds at that moment.
				open = !open;
				((View)content.Parent).Invalidate ();
			};
		}

		/// <summary>
		/// Default content: puts the string into the content text view and makes its first web URL
		/// clickable. The URL is also stored in the view's Tag, which the span's click handler
		/// reads back.
		/// </summary>
		public virtual void InitContent(ViewGroup contentView, Context ctx, int stringIdContent) {
			contentText = (SSTextView)contentView.FindViewById (Resource.Id.content_text);

			SpannableString contentString = new SpannableString (Context.GetString (stringIdContent));
			// The newline-doubled copy is used only to search for links. A URL's characters are
			// the same in both copies, so the match can be found again in the original text.
			string multiLinestring = ctx.Resources.GetString (stringIdContent).Replace ("\n", "\n\n");
			if (extractLinks (multiLinestring) != null && extractLinks (multiLinestring).Count > 0) {
				makeLinkClickable (contentString, extractLinks (multiLinestring) [0]);
				contentText.Tag = extractLinks (multiLinestring) [0];
			}
			contentText.TextFormatted = contentString;
			contentView.RequestLayout ();

		}


		protected void makeLinkClickable(SpannableString ss, String span) {
			int startIndexOfURL = ss.ToString ().IndexOf (span);
			int endIndexOfURL = startIndexOfURL + span.Length;
			SSClickableSpan clickableSpan = new SSClickableSpan ();
			clickableSpan.Click += (View v) => {
				TrackEventOpenURL(v.Tag.ToString());
			};
			ss.SetSpan (clickableSpan, startIndexOfURL, endIndexOfURL, Android.Text.SpanTypes.ExclusiveExclusive);
		}

		/// <summary>
		/// Logs the URL as an analytics event, then opens it with an ActionView intent from the
		/// row's context.
		/// </summary>
		private void TrackEventOpenURL(string urlString){
				GAService.GetGASInstance().Track_App_Event(Android.App.Application.Context, "Learn More - Open Link", urlString);
				Intent intent = new Intent(Intent.ActionView);
				intent.SetData(Android.Net.Uri.Parse(urlString));
				Context.StartActivity(intent);
		}

		/// <summary>
		/// Forwards a tap on the span to the optional Click delegate with the tapped widget;
		/// nothing happens when no delegate is set.
		/// </summary>
		private class SSClickableSpan : ClickableSpan {

			public Action<View> Click;

			public SSClickableSpan() : base() {

			}
			public override void OnClick(View widget) {
				if (Click != null) {
					Click (widget);
				}
			}
		}

		/// <summary>
		/// Returns every WebUrl pattern match in text order; when there are none the list is empty,
		/// never null.
		/// </summary>
		public List<string> extractLinks(string text) {

			var links = new List<string> ();
			Matcher matcher = Android.Util.Patterns.WebUrl.Matcher(text);

			while (matcher.Find()) {
				var url = matcher.Group();
				links.Add(url);

			}

			return links;
		}

		/// <summary>
		/// Height the row opens to before padding, measured from contentText at its current
		/// measured width; subclasses override this when they replace the text view.
		/// </summary>
		public virtual int GetHeightContent(Context ctx) {
			return SSFontsUtils.GetHeight (ctx, contentText, contentText.MeasuredWidth);
		}

		public class OpenEventArgs : EventArgs {
			public float ScrollTo;

			public OpenEventArgs(float ScrollTo) {
				this.ScrollTo = ScrollTo;
			}
		}

		/// <summary>
		/// Animates a view's size by writing its layout parameters on each frame, rather than
		/// transforming the drawing.
		/// </summary>
		public class ResizeAnimation : Animation {
			private View mView;
			private float mToHeight;
			private float mFromHeight;
			private float mToWidth;
			private float mFromWidth;

			public ResizeAnimation(View v, float fromWidth, float fromHeight, float toWidth, float toHeight) {
				mToHeight = toHeight;
				mToWidth = toWidth;
				mFromHeight = fromHeight;
				mFromWidth = fromWidth;
				mView = v;
				Duration = 300; 
			}

			protected override void ApplyTransformation(float interpolatedTime, Transformation t) {
				// Linear interpolation between the start and end size: from 0 to 200 at
				// interpolatedTime 0.25 gives 50.
				float height = (mToHeight - mFromHeight) * interpolatedTime + mFromHeight;
				float width = (mToWidth - mFromWidth) * interpolatedTime + mFromWidth;
				// The view must be laid out in a RelativeLayout, since its parameters are cast to
				// RelativeLayout.LayoutParams.
				RelativeLayout.LayoutParams p = (RelativeLayout.LayoutParams)mView.LayoutParameters;
				p.Height = (int)height;
				p.Width = (int)width;
				mView.RequestLayout();
			}

			/// <summary>
			/// Tells the framework that this animation changes the view's bounds.
			/// </summary>
			public override bool WillChangeBounds() {
				return true;
			}
		}
	}

	/// <summary>
	/// Row variant that replaces the default text content with a separate inflated layout.
	/// </summary>
	public class SSLearnMoreRowSigns : SSLearnMoreRow {

		LinearLayout signsContent;

		protected SSLearnMoreRowSigns (IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) {
		}

		public SSLearnMoreRowSigns (Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) {
		}

		public SSLearnMoreRowSigns (Context context, Android.Util.IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) {
		}

		public SSLearnMoreRowSigns (Context context) : base(context) {
		}

		/// <summary>
		/// Clears the default content and adds the signs layout. contentText is never set for this
		/// row, which is why GetHeightContent is also overridden.
		/// </summary>
		public override void InitContent(ViewGroup content, Context ctx, int stringIdContent) {
			content.RemoveAllViews ();
			LayoutInflater inflater = (LayoutInflater) ctx.GetSystemService (Context.LayoutInflaterService);
			signsContent = (LinearLayout)inflater.Inflate (Resource.Layout.SSLearnMoreActivitySigns, null);
			content.AddView (signsContent);
			signsContent.RequestLayout ();
			content.RequestLayout ();
		}

		public override int GetHeightContent (Context ctx)
		{
			// Measures the signs layout in place of the absent contentText.
			return SSFontsUtils.GetHeight (ctx, signsContent, signsContent.MeasuredWidth);
		}
	}

	/// <summary>
	/// Derives from Java.Lang.Object so it can be handed to Java as an IAnimatorListener. Each
	/// callback runs its matching delegate, and unset delegates are skipped.
	/// </summary>
	public class SSAnimatorListener : Java.Lang.Object, Android.Animation.Animator.IAnimatorListener {

		public Action<Android.Animation.Animator> OnAnimationCancelAction;
		public Action<Android.Animation.Animator> OnAnimationEndAction;
		public Action<Android.Animation.Animator> OnAnimationRepeatAction;
		public Action<Android.Animation.Animator> OnAnimationStartAction;

		public SSAnimatorListener() : base() {}

			public void OnAnimationCancel(Android.Animation.Animator animation) {
				if (OnAnimationCancelAction != null) {
					OnAnimationCancelAction (animation);
				}
			}

			public void OnAnimationEnd(Android.Animation.Animator animation) {
				if (OnAnimationEndAction != null) {
					OnAnimationEndAction (animation);
				}
			}

			public void OnAnimationRepeat(Android.Animation.Animator animation) {
				if (OnAnimationRepeatAction != null) {
					OnAnimationRepeatAction (animation);
				}
			}

			public void OnAnimationStart(Android.Animation.Animator animation) {
				if (OnAnimationStartAction != null) {
					OnAnimationStartAction (animation);
				}
			}
	}


}
