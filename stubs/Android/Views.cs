// Stand-in for Android.Views, Android.Views.Animations, Android.Views.InputMethods and
// Android.Animation of Mono.Android: a view tree that keeps the state the app sets, with a plain
// text measure, touches and clicks, and animations that end after their duration on the looper.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Views.Animations;
using StandIn;

namespace Android.Views
{
	public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }
	public enum WindowFeatures { NoTitle = 1, ActionBar = 8 }
	public enum MotionEventActions { Down = 0, Up = 1, Cancel = 3 }
	public enum KeyEventActions { Down = 0, Up = 1 }
	public enum Keycode { Enter = 66, Search = 84 }
	public enum FocusSearchDirection { Up = 33, Down = 130 }
	public enum MeasureSpecMode { Unspecified = 0, Exactly = 1073741824 }
	[Flags]
	public enum SoftInput { StateHidden = 2 }

	public class Window : Java.Lang.Object
	{
		/// <summary>
		/// Always true here, for any feature and at any time; Android returns whether the feature
		/// is supported and throws once content has been added.
		/// </summary>
		public bool RequestFeature (WindowFeatures featureId) { return true; }
	}

	public class MotionEvent : Java.Lang.Object
	{
		internal MotionEvent (MotionEventActions action) { Action = action; }
		public MotionEventActions Action { get; private set; }
	}

	public class KeyEvent : Java.Lang.Object
	{
		public KeyEvent (KeyEventActions action, Keycode code) { Action = action; KeyCode = code; }
		public KeyEventActions Action { get; private set; }
		public Keycode KeyCode { get; private set; }
	}

	public interface IViewParent { }

	public class LayoutInflater : Java.Lang.Object
	{
		readonly Context context;
		LayoutInflater (Context context) { this.context = context; }
		public static LayoutInflater From (Context context) { return new LayoutInflater (context); }
		public View Inflate (int resource, ViewGroup root) { return Inflate (resource, root, root != null); }
		public View Inflate (int resource, ViewGroup root, bool attachToRoot) { return Res.Inflate (resource, context, root, attachToRoot); }
	}

	public class View : Java.Lang.Object
	{
		public interface IOnTouchListener { bool OnTouch (View v, MotionEvent e); }
		public interface IOnClickListener { void OnClick (View v); }
		public interface IOnKeyListener { bool OnKey (View v, Keycode keyCode, KeyEvent e); }

		public class TouchEventArgs : EventArgs
		{
			public TouchEventArgs (bool handled, MotionEvent e) { Handled = handled; Event = e; }
			public bool Handled { get; set; }
			public MotionEvent Event { get; private set; }
		}

		public static class MeasureSpec
		{
			public static int MakeMeasureSpec (int size, MeasureSpecMode mode) { return size | (int)mode; }
		}

		IOnTouchListener touchListener;
		IOnClickListener clickListener;
		internal IOnKeyListener KeyListener;
		internal string BackgroundName, FilledAnimation;
		int measuredWidth = -1;

		public View (Context context) { Context = context; }
		public View (Context context, Android.Util.IAttributeSet attrs) : this (context) { }
		public View (Context context, Android.Util.IAttributeSet attrs, int defStyle) : this (context) { }
		public View (IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) { }

		public event EventHandler Click;
		public event EventHandler<TouchEventArgs> Touch;

		public Context Context { get; private set; }
		public Resources Resources { get { return Device.Current.Resources; } }
		public int Id { get; set; }
		public ViewStates Visibility { get; set; }
		public float Alpha { get; set; } = 1;
		public float ScaleX { get; set; } = 1;
		public float ScaleY { get; set; } = 1;
		public int ScrollY { get; set; }
		public bool Clickable { get; set; } = true;
		public bool Enabled { get; set; } = true;
		public Java.Lang.Object Tag { get; set; }
		public ViewGroup.LayoutParams LayoutParameters { get; set; }
		public IViewParent Parent { get; internal set; }
		public Android.Graphics.Drawables.Drawable Background { get; set; }
		/// <summary>
		/// Always null in this stub; on Android an attached view gives its window's token.
		/// </summary>
		public IBinder WindowToken { get { return null; } }
		public IBinder ApplicationWindowToken { get { return null; } }

		/// <summary>
		/// Before Measure this gives the screen width; Android gives 0 until the view is measured.
		/// </summary>
		public int MeasuredWidth { get { return measuredWidth < 0 ? Device.Current.Metrics.WidthPixels : measuredWidth; } }
		public int MeasuredHeight { get; private set; }
		/// <summary>
		/// Here height comes from the layout params when they are non-negative, else from the
		/// computed natural height; Android's Height is the laid-out size, 0 before layout.
		/// </summary>
		public int Height { get { return LayoutParameters != null && LayoutParameters.Height >= 0 ? LayoutParameters.Height : NaturalHeight (MeasuredWidth); } }
		public int Top { get { return (int)GetY (); } }
		public int Bottom { get { return Top + Height; } }

		/// <summary>Views stack from the top of their parent: a plain vertical layout.</summary>
		public float GetY ()
		{
			var parent = Parent as ViewGroup;
			return parent == null ? 0 : parent.Children.TakeWhile (c => c != this).Where (c => c.Visibility != ViewStates.Gone).Sum (c => c.Height);
		}

		internal virtual int NaturalHeight (int width) { return 0; }

		public void Measure (int widthMeasureSpec, int heightMeasureSpec)
		{
			// Only the size bits of the width spec are kept; the height spec and both modes are
			// ignored, unlike Android.
			measuredWidth = widthMeasureSpec & 0x3FFFFFFF;
			MeasuredHeight = NaturalHeight (measuredWidth);
		}

		public View FindViewById (int id) { return Find (v => v.Id == id); }
		public T FindViewById<T> (int id) where T : View { return (T)FindViewById (id); }
		internal virtual View Find (Func<View, bool> match) { return match (this) ? this : null; }

		public static View Inflate (Context context, int resource, ViewGroup root) { return Res.Inflate (resource, context, root, root != null); }

		public void Invalidate () { }
		public void RequestLayout () { }
		public void SetBackgroundResource (int resid) { BackgroundName = Res.NameOf ("Drawable", resid); }
		public void SetOnClickListener (IOnClickListener l) { clickListener = l; }
		public void SetOnTouchListener (IOnTouchListener l) { touchListener = l; }
		public void SetOnKeyListener (IOnKeyListener l) { KeyListener = l; }

		public bool PerformClick ()
		{
			if (Click != null) Click (this, EventArgs.Empty);
			if (clickListener != null) clickListener.OnClick (this);
			// Always true here; Android returns true only when an OnClickListener was called.
			return true;
		}

		public virtual bool OnTouchEvent (MotionEvent e)
		{
			// Clickable and Enabled aren't checked: every Up clicks, where Android clicks only an
			// enabled, clickable view.
			if (e.Action == MotionEventActions.Up)
				PerformClick ();
			return true;
		}

		internal void DispatchTouch (MotionEvent e)
		{
			if (touchListener != null && touchListener.OnTouch (this, e))
				return;
			if (Touch != null) {
				var args = new TouchEventArgs (true, e);
				Touch (this, args);
				if (args.Handled)
					return;
			}
			OnTouchEvent (e);
		}

		public void StartAnimation (Android.Views.Animations.Animation animation) { animation.Run (this); }
		public ViewPropertyAnimator Animate () { return new ViewPropertyAnimator (this); }
	}

	public class ViewGroup : View, IViewParent
	{
		public class LayoutParams : Java.Lang.Object
		{
			public LayoutParams (int width, int height) { Width = width; Height = height; }
			public int Width { get; set; }
			public int Height { get; set; }
		}

		internal readonly List<View> Children = new List<View> ();

		public ViewGroup (Context context) : base (context) { }
		public ViewGroup (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		public ViewGroup (Context context, Android.Util.IAttributeSet attrs, int defStyle) : base (context, attrs, defStyle) { }
		public ViewGroup (IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public int ChildCount { get { return Children.Count; } }
		public View GetChildAt (int index) { return index < Children.Count ? Children [index] : null; }
		/// <summary>
		/// No check that the child already has a parent, which Android rejects with
		/// IllegalStateException.
		/// </summary>
		public void AddView (View child) { Children.Add (child); child.Parent = this; }
		/// <summary>
		/// Children keep their Parent here; Android clears it.
		/// </summary>
		public void RemoveAllViews () { Children.Clear (); }
		public virtual bool OnInterceptTouchEvent (MotionEvent ev) { return false; }

		internal override int NaturalHeight (int width) { return Children.Where (c => c.Visibility != ViewStates.Gone).Sum (c => c.Height); }

		internal override View Find (Func<View, bool> match)
		{
			return base.Find (match) ?? Children.Select (c => c.Find (match)).FirstOrDefault (v => v != null);
		}
	}

	/// <summary>Ends after its duration on the looper: sets the alpha and runs the end action.</summary>
	public class ViewPropertyAnimator : Java.Lang.Object
	{
		long duration = 300;
		float? alpha;
		Java.Lang.IRunnable endAction;

		internal ViewPropertyAnimator (View view)
		{
			Looper.MainLooper.Post (() => Looper.MainLooper.Post (() => {
				if (alpha.HasValue) view.Alpha = alpha.Value;
				if (endAction != null) endAction.Run ();
			}, duration), 0);
		}

		public ViewPropertyAnimator SetDuration (long value) { duration = value; return this; }
		public ViewPropertyAnimator Alpha (float value) { alpha = value; return this; }
		public ViewPropertyAnimator WithEndAction (Java.Lang.IRunnable runnable) { endAction = runnable; return this; }
	}
}

namespace Android.Views.Animations
{
	public class Transformation : Java.Lang.Object { }

	public class Animation : Java.Lang.Object
	{
		public class AnimationEndEventArgs : EventArgs { }

		public Animation () { }
		public long Duration { get; set; }
		public bool FillAfter { get; set; }
		internal string Name;
		public event EventHandler<AnimationEndEventArgs> AnimationEnd;

		protected virtual void ApplyTransformation (float interpolatedTime, Transformation t) { }
		public virtual bool WillChangeBounds () { return false; }

		internal void Run (View view)
		{
			Looper.MainLooper.Post (() => {
				// No frames run: ApplyTransformation is called once, with 1, and only when
				// WillChangeBounds is true, where Android calls it on every frame.
				if (WillChangeBounds ())
					ApplyTransformation (1, new Transformation ());
				if (FillAfter)
					view.FilledAnimation = Name;
				if (AnimationEnd != null)
					AnimationEnd (this, new AnimationEndEventArgs ());
			}, Duration);
		}
	}

	public static class AnimationUtils
	{
		public static Animation LoadAnimation (Context context, int id)
		{
			var name = Res.NameOf ("Animation", id);
			return new Animation { Duration = Res.AnimationDuration (name), Name = name };
		}
	}
}

namespace Android.Views.InputMethods
{
	[Flags]
	public enum HideSoftInputFlags { None = 0, NotAlways = 2 }

	public class InputMethodManager : Java.Lang.Object
	{
		public bool HideSoftInputFromWindow (Android.OS.IBinder windowToken, HideSoftInputFlags flags) { return true; }
	}
}

namespace Android.Animation
{
	public class Animator : Java.Lang.Object
	{
		public interface IAnimatorListener
		{
			void OnAnimationCancel (Animator animation);
			void OnAnimationEnd (Animator animation);
			void OnAnimationRepeat (Animator animation);
			void OnAnimationStart (Animator animation);
		}

		readonly List<IAnimatorListener> listeners = new List<IAnimatorListener> ();
		public void AddListener (IAnimatorListener listener) { listeners.Add (listener); }
		public void Start () { Run (() => { }); }

		internal void Run (Action done)
		{
			foreach (var l in listeners) l.OnAnimationStart (this);
			Play (() => {
				foreach (var l in listeners) l.OnAnimationEnd (this);
				done ();
			});
		}

		internal virtual void Play (Action done) { done (); }
	}

	/// <summary>Sets its last value on the named property when its duration has passed.</summary>
	public class ObjectAnimator : Animator
	{
		object target;
		string property;
		object value;
		long duration = 300;

		/// <summary>
		/// Only the last value is kept, and it is set once the duration has passed; Android steps
		/// through all of them.
		/// </summary>
		public static ObjectAnimator OfInt (Java.Lang.Object target, string propertyName, params int[] values) { return new ObjectAnimator { target = target, property = propertyName, value = values.Last () }; }
		public static ObjectAnimator OfFloat (Java.Lang.Object target, string propertyName, params float[] values) { return new ObjectAnimator { target = target, property = propertyName, value = values.Last () }; }
		public ObjectAnimator SetDuration (long value) { duration = value; return this; }

		internal override void Play (Action done)
		{
			Android.OS.Looper.MainLooper.Post (() => {
				// The value is set by reflection on the C# property named with a capital first
				// letter, where Android calls the matching set method.
				target.GetType ().GetProperty (char.ToUpperInvariant (property [0]) + property.Substring (1)).SetValue (target, value);
				done ();
			}, duration);
		}
	}

	public class AnimatorSet : Animator
	{
		Animator[] items = new Animator[0];
		bool sequential;

		public void PlayTogether (params Animator[] items) { this.items = items; sequential = false; }
		public void PlaySequentially (params Animator[] items) { this.items = items; sequential = true; }

		internal override void Play (Action done)
		{
			if (sequential) {
				Action next = done;
				foreach (var item in items.Reverse ()) {
					var then = next;
					next = () => item.Run (then);
				}
				next ();
			} else {
				int left = items.Length;
				if (left == 0) done ();
				foreach (var item in items)
					item.Run (() => { if (--left == 0) done (); });
			}
		}
	}
}
