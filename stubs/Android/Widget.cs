// Stand-in for Android.Widget, Android.Text, Android.Util and Android.Graphics of Mono.Android:
// the widgets the app's layouts and code use, keeping text, progress, rows, spans and web links;
// text height is measured from a plain character width.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Android.Content;
using Android.Text;
using Android.Views;
using StandIn;

namespace Android.Widget
{
	public class TextView : View
	{
		Java.Lang.ICharSequence text = new SpannableString (string.Empty);
		internal float TextSizePx = 14 * 3;
		internal Android.Graphics.Color? TextColor;
		internal bool AutoLinkWeb;

		public TextView (Context context) : base (context) { }
		public TextView (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		public TextView (Context context, Android.Util.IAttributeSet attrs, int defStyle) : base (context, attrs, defStyle) { }

		public event EventHandler<TextChangedEventArgs> TextChanged;

		public string Text {
			get { return text.ToString (); }
			set { TextFormatted = new SpannableString (value ?? string.Empty); }
		}

		public Java.Lang.ICharSequence TextFormatted {
			get { return text; }
			set {
				// A null value throws here; Android's setText(null) shows an empty text.
				bool changed = text.ToString () != value.ToString ();
				text = AutoLinkWeb ? Linkify (value) : value;
				// Raised only when the text differs; Android notifies text watchers on every
				// setText.
				if (changed && TextChanged != null)
					TextChanged (this, new TextChangedEventArgs ());
			}
		}

		/// <summary>autoLink="web": a URL span over each web URL, then LinkMovementMethod if there was one.
		/// A Spannable gets the spans itself, as on Android.</summary>
		Java.Lang.ICharSequence Linkify (Java.Lang.ICharSequence value)
		{
			var urls = Android.Util.Patterns.WebUrl.regex.Matches (value.ToString ());
			if (urls.Count == 0)
				return value;
			var spannable = value as SpannableString ?? new SpannableString (value.ToString ());
			foreach (Match url in urls)
				spannable.SetSpan (new Android.Text.Style.URLSpan (url.Value), url.Index, url.Index + url.Length, SpanTypes.ExclusiveExclusive);
			MovementMethod = new Android.Text.Method.LinkMovementMethod ();
			return spannable;
		}

		public Android.Text.Method.IMovementMethod MovementMethod { get; set; }
		public void SetTextColor (Android.Graphics.Color color) { TextColor = color; }
		/// <summary>
		/// Sp is scaled by Density alone here; Android also applies the font scale (scaledDensity).
		/// </summary>
		public void SetTextSize (Android.Util.ComplexUnitType unit, float size) { TextSizePx = unit == Android.Util.ComplexUnitType.Px ? size : size * Device.Current.Metrics.Density; }
		/// <summary>
		/// Ignored: the typeface is not kept.
		/// </summary>
		public void SetTypeface (Android.Graphics.Typeface tf, Android.Graphics.TypefaceStyle style) { }

		/// <summary>Lines of half-em characters at the given width, 1.2 em each.</summary>
		internal override int NaturalHeight (int width)
		{
			int perLine = Math.Max (1, (int)(width / (TextSizePx / 2)));
			int lines = Text.Split ('\n').Sum (p => Math.Max (1, (p.Length + perLine - 1) / perLine));
			return (int)(lines * TextSizePx * 1.2f);
		}

		/// <summary>A tap on a text with a movement method clicks its first clickable span.</summary>
		public override bool OnTouchEvent (MotionEvent e)
		{
			var spannable = text as SpannableString;
			// The touch position isn't used: the first clickable span is clicked wherever the tap
			// lands, where Android's LinkMovementMethod clicks the span under the finger.
			var span = spannable == null || MovementMethod == null ? null : spannable.Spans.Select (s => s.What).OfType<Android.Text.Style.ClickableSpan> ().FirstOrDefault ();
			if (span != null && e.Action == MotionEventActions.Up) {
				span.OnClick (this);
				return true;
			}
			return base.OnTouchEvent (e);
		}
	}

	public class Button : TextView
	{
		public Button (Context context) : base (context) { }
		public Button (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		public Button (Context context, Android.Util.IAttributeSet attrs, int defStyle) : base (context, attrs, defStyle) { }
	}

	public class EditText : TextView
	{
		public EditText (Context context) : base (context) { }
		public EditText (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		public EditText (Context context, Android.Util.IAttributeSet attrs, int defStyle) : base (context, attrs, defStyle) { }
	}

	public class ImageView : View
	{
		internal string ImageName;
		public ImageView (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		public void SetImageResource (int resId) { ImageName = Res.NameOf ("Mipmap", resId) ?? Res.NameOf ("Drawable", resId); }
	}

	public class ProgressBar : View
	{
		public ProgressBar (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
	}

	public class SeekBar : ProgressBar
	{
		public class ProgressChangedEventArgs : EventArgs
		{
			public ProgressChangedEventArgs (SeekBar seekBar, int progress, bool fromUser) { Progress = progress; FromUser = fromUser; }
			public int Progress { get; private set; }
			public bool FromUser { get; private set; }
		}
		public class StartTrackingTouchEventArgs : EventArgs { }
		public class StopTrackingTouchEventArgs : EventArgs { }

		int progress;
		public SeekBar (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		public event EventHandler<ProgressChangedEventArgs> ProgressChanged;
		public int Progress {
			get { return progress; }
			set { SetProgress (value, false); }
		}

		internal void SetProgress (int value, bool fromUser)
		{
			// Max is fixed at 100 here; Android clamps to the bar's settable Max.
			value = Math.Max (0, Math.Min (100, value));
			if (value == progress)
				return;
			progress = value;
			if (ProgressChanged != null)
				ProgressChanged (this, new ProgressChangedEventArgs (this, value, fromUser));
		}
	}

	public class LinearLayout : ViewGroup
	{
		public LinearLayout (Context context) : base (context) { }
		public LinearLayout (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		public LinearLayout (Context context, Android.Util.IAttributeSet attrs, int defStyle) : base (context, attrs, defStyle) { }
	}

	public class RelativeLayout : ViewGroup
	{
		public class LayoutParams : ViewGroup.LayoutParams
		{
			public LayoutParams (int width, int height) : base (width, height) { }
		}

		public RelativeLayout (Context context) : base (context) { }
		public RelativeLayout (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		public RelativeLayout (Context context, Android.Util.IAttributeSet attrs, int defStyle) : base (context, attrs, defStyle) { }
		public RelativeLayout (IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	public class ScrollView : ViewGroup
	{
		public ScrollView (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
	}

	public interface IListAdapter
	{
		int Count { get; }
		View GetView (int position, View convertView, ViewGroup parent);
	}

	public abstract class BaseAdapter : Java.Lang.Object, IListAdapter
	{
		public abstract int Count { get; }
		public abstract long GetItemId (int position);
		public abstract View GetView (int position, View convertView, ViewGroup parent);
	}

	public abstract class BaseAdapter<T> : BaseAdapter
	{
		public abstract T this [int position] { get; }
	}

	public class AbsListView : ViewGroup
	{
		public class LayoutParams : ViewGroup.LayoutParams
		{
			public LayoutParams (int width, int height) : base (width, height) { }
		}

		public AbsListView (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
	}

	/// <summary>Asks its adapter for every row, then adds the footers.</summary>
	public class ListView : AbsListView
	{
		IListAdapter adapter;
		readonly List<View> footers = new List<View> ();
		internal List<View> Rows = new List<View> ();

		public ListView (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }

		public IListAdapter Adapter {
			get { return adapter; }
			set {
				adapter = value;
				// A null adapter throws here, and rows are built once with no view recycling or
				// refresh on data changes; Android accepts null.
				Rows = Enumerable.Range (0, adapter.Count).Select (i => adapter.GetView (i, null, this)).ToList ();
				RemoveAllViews ();
				foreach (var v in Rows.Concat (footers))
					AddView (v);
			}
		}

		public void AddFooterView (View v) { footers.Add (v); AddView (v); }
	}
}

namespace Android.Text
{
	public enum SpanTypes { ExclusiveExclusive = 33 }

	public class TextChangedEventArgs : EventArgs { }

	public class SpannableString : Java.Lang.Object, Java.Lang.ICharSequence
	{
		readonly string text;
		internal readonly List<(object What, int Start, int End)> Spans = new List<(object, int, int)> ();

		public SpannableString (string source) { text = source; }
		public void SetSpan (Java.Lang.Object what, int start, int end, SpanTypes flags)
		{
			if (start < 0 || end > text.Length || start > end)
				throw new IndexOutOfRangeException ("setSpan (" + start + " ... " + end + ") ends beyond length " + text.Length);
			Spans.Add ((what, start, end));
		}
		public override string ToString () { return text; }
	}
}

namespace Android.Text.Style
{
	public class UnderlineSpan : Java.Lang.Object { }

	public abstract class ClickableSpan : Java.Lang.Object
	{
		public abstract void OnClick (View widget);
	}

	/// <summary>Opens its URL with ACTION_VIEW from the tapped view's context.</summary>
	public class URLSpan : ClickableSpan
	{
		readonly string url;
		public URLSpan (string url) { this.url = url; }
		public override void OnClick (View widget)
		{
			var intent = new Intent (Intent.ActionView);
			intent.SetData (Android.Net.Uri.Parse (url));
			widget.Context.StartActivity (intent);
		}
	}
}

namespace Android.Text.Method
{
	public interface IMovementMethod { }
	public class LinkMovementMethod : Java.Lang.Object, IMovementMethod { }
}

namespace Android.Util
{
	public interface IAttributeSet { }

	public enum ComplexUnitType { Px = 0, Dip = 1, Sp = 2 }

	public class DisplayMetrics : Java.Lang.Object
	{
		public int WidthPixels { get; internal set; }
		public int HeightPixels { get; internal set; }
		public float Xdpi { get; internal set; }
		public float Ydpi { get; internal set; }
		public float Density { get; internal set; }
	}

	public static class Log
	{
		/// <summary>
		/// Writes to standard error and returns 0; Android returns the number of bytes written to
		/// the log.
		/// </summary>
		public static int Error (string tag, string msg) { Console.Error.WriteLine (tag + ": " + msg); return 0; }
	}

	public static class Patterns
	{
		public static readonly Java.Util.Regex.Pattern WebUrl = new Java.Util.Regex.Pattern { regex = new Regex (@"(https?://|www\.)[^\s]*[^\s.,;:)]") };
	}
}

namespace Android.Graphics
{
	public enum TypefaceStyle { Normal = 0, Bold = 1 }

	public class Typeface : Java.Lang.Object
	{
		public static Typeface CreateFromAsset (Android.Content.Res.AssetManager mgr, string path)
		{
			mgr.Path (path);
			return new Typeface ();
		}
	}

	public struct Color
	{
		readonly uint argb;
		Color (uint argb) { this.argb = argb; }
		internal static Color Parse (string hex)
		{
			var v = Convert.ToUInt32 (hex.TrimStart ('#'), 16);
			return new Color (hex.Length <= 7 ? v | 0xFF000000 : v);
		}
		public override string ToString () { return "#" + argb.ToString ("x8"); }
	}
}

namespace Android.Graphics.Drawables
{
	public class Drawable : Java.Lang.Object
	{
		internal string Name;
		public override string ToString () { return Name; }
	}
}
