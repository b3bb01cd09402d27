// Stand-in for Android.App, Android.Content and Android.OS of Mono.Android: activities, dialogs,
// intents, contexts and the main looper, driven by StandIn.Device.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Views;
using StandIn;

namespace Android.App
{
	[AttributeUsage (AttributeTargets.Class)]
	public class ActivityAttribute : Attribute
	{
		public string Label { get; set; }
		public bool MainLauncher { get; set; }
		public bool ClearTaskOnLaunch { get; set; }
		public ConfigChanges ConfigurationChanges { get; set; }
		public SoftInput WindowSoftInputMode { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class)]
	public class IntentFilterAttribute : Attribute
	{
		public IntentFilterAttribute (string[] actions) { }
		public string[] Categories { get; set; }
	}

	/// <summary>
	/// Only Canceled exists in this stub; Android's Result also has Ok (-1) and FirstUser (1).
	/// </summary>
	public enum Result { Canceled = 0 }

	[Flags]
	public enum ActionBarDisplayOptions { ShowCustom = 16 }

	public class Application : Context
	{
		public static Context Context { get { return Device.Current.Application; } }
	}

	public class ActionBar : Java.Lang.Object
	{
		readonly Context context;
		internal ActionBar (Context context) { this.context = context; }
		public ActionBarDisplayOptions DisplayOptions { get; set; }
		public View CustomView { get; private set; }
		public void SetCustomView (int layoutResId) { CustomView = Res.Inflate (layoutResId, context, null, false); }
	}

	public class Activity : Context
	{
		ActionBar actionBar;
		internal View ContentView;
		internal readonly List<Android.Support.V4.App.Fragment> Fragments = new List<Android.Support.V4.App.Fragment> ();
		internal bool Finished;
		internal int RequestCode = -1;

		public Intent Intent { get; set; }
		public ActionBar ActionBar { get { return actionBar ?? (actionBar = new ActionBar (this)); } }
		public override Context ApplicationContext { get { return Device.Current.Application; } }

		protected virtual void OnCreate (Bundle savedInstanceState) { }
		protected virtual void OnResume () { }
		protected virtual void OnPause () { }
		protected virtual void OnRestart () { }
		protected virtual void OnSaveInstanceState (Bundle outState) { }
		protected virtual void OnActivityResult (int requestCode, Result resultCode, Intent data) { }
		public virtual void OnWindowFocusChanged (bool hasFocus) { }
		public virtual void OnBackPressed () { Finish (); }

		internal void PerformCreate () { OnCreate (null); }
		internal void PerformResume ()
		{
			OnResume ();
			foreach (var fragment in Fragments.ToList ())
				fragment.OnResume ();
		}
		internal void PerformPause () { OnPause (); }
		internal void PerformRestart () { OnRestart (); }
		/// <summary>
		/// Every result arrives as Canceled with null data, whatever the finished activity did;
		/// Android passes on the code and Intent that activity gave to SetResult.
		/// </summary>
		internal void PerformResult (int requestCode) { OnActivityResult (requestCode, Result.Canceled, null); }

		public void Finish () { Device.Current.Finish (this); }
		/// <summary>
		/// Always true and changes nothing here; on Android the call returns whether the feature is
		/// supported and must come before the content is set.
		/// </summary>
		public bool RequestWindowFeature (WindowFeatures feature) { return true; }
		public void SetContentView (int layoutResId) { ContentView = Res.Inflate (layoutResId, this, null, false); }
		public View FindViewById (int id) { return ContentView == null ? null : ContentView.FindViewById (id); }
		public T FindViewById<T> (int id) where T : View { return (T)FindViewById (id); }
		public void OverridePendingTransition (int enterAnim, int exitAnim)
		{
			// No animation runs: the two animation resource names are only appended, joined by a
			// comma, to Device.Transitions.
			Device.Current.Transitions.Add (Res.NameOf ("Animation", enterAnim) + "," + Res.NameOf ("Animation", exitAnim));
		}
		public void StartActivityForResult (Intent intent, int requestCode) { Device.Current.StartActivity (intent, requestCode); }
	}

	public class Dialog : Java.Lang.Object
	{
		internal readonly Context Context;
		internal View ContentView;
		internal bool Cancelable = true;

		public Dialog (Context context) { Context = context; Window = new Window (); }
		public Window Window { get; private set; }
		public bool IsShowing { get { return Device.Current.Dialogs.Contains (this); } }
		public void SetCancelable (bool flag) { Cancelable = flag; }
		public void SetContentView (int layoutResId) { ContentView = Res.Inflate (layoutResId, Context, null, false); }
		public View FindViewById (int id) { return ContentView == null ? null : ContentView.FindViewById (id); }
		public T FindViewById<T> (int id) where T : View { return (T)FindViewById (id); }
		public void Show ()
		{
			Device.Current.Dialogs.Remove (this);
			Device.Current.Dialogs.Add (this);
		}
		public void Dismiss () { Device.Current.Dialogs.Remove (this); }
	}

	public class AlertDialog : Dialog
	{
		internal string Title, Message;
		internal readonly Dictionary<string, Tuple<string, EventHandler<DialogClickEventArgs>>> Buttons = new Dictionary<string, Tuple<string, EventHandler<DialogClickEventArgs>>> ();

		AlertDialog (Context context) : base (context) { }

		public class Builder : Java.Lang.Object
		{
			readonly AlertDialog dialog;
			public Builder (Context context) { dialog = new AlertDialog (context); }
			string Text (int resId) { return dialog.Context.GetString (resId); }
			public Builder SetTitle (int resId) { return SetTitle (Text (resId)); }
			public Builder SetTitle (string title) { dialog.Title = title; return this; }
			public Builder SetMessage (int resId) { return SetMessage (Text (resId)); }
			public Builder SetMessage (string message) { dialog.Message = message; return this; }
			public Builder SetCancelable (bool flag) { dialog.Cancelable = flag; return this; }
			Builder SetButton (string which, string text, EventHandler<DialogClickEventArgs> handler)
			{
				dialog.Buttons [which] = Tuple.Create (text, handler);
				return this;
			}
			public Builder SetPositiveButton (int resId, EventHandler<DialogClickEventArgs> handler) { return SetButton ("positive", Text (resId), handler); }
			public Builder SetPositiveButton (string text, EventHandler<DialogClickEventArgs> handler) { return SetButton ("positive", text, handler); }
			public Builder SetNegativeButton (string text, EventHandler<DialogClickEventArgs> handler) { return SetButton ("negative", text, handler); }
			public Builder SetNeutralButton (int resId, EventHandler<DialogClickEventArgs> handler) { return SetButton ("neutral", Text (resId), handler); }
			/// <summary>
			/// Create and Show hand back the same dialog on every call, so later Builder calls keep
			/// changing it; Android's builder makes a new AlertDialog each time Create is called.
			/// </summary>
			public AlertDialog Create () { return dialog; }
			public AlertDialog Show () { dialog.Show (); return dialog; }
		}
	}
}

namespace Android.Content.PM
{
	[Flags]
	public enum ConfigChanges { Orientation = 128, ScreenSize = 1024 }
}

namespace Android.Content
{
	[AttributeUsage (AttributeTargets.Class)]
	public class BroadcastReceiverAttribute : Attribute
	{
		public bool Enabled { get; set; }
	}

	[Flags]
	public enum ActivityFlags { ClearTop = 0x4000000, SingleTop = 0x20000000 }

	public class DialogClickEventArgs : EventArgs { }

	public class ActivityNotFoundException : Exception
	{
		public ActivityNotFoundException (string message) : base (message) { }
	}

	public class Context : Java.Lang.Object
	{
		public const string ConnectivityService = "connectivity";
		public const string AudioService = "audio";
		public const string LocationService = "location";
		public const string InputMethodService = "input_method";
		public const string ClipboardService = "clipboard";
		public const string LayoutInflaterService = "layout_inflater";

		public Resources Resources { get { return Device.Current.Resources; } }
		public AssetManager Assets { get { return Device.Current.Assets; } }
		public Java.IO.File FilesDir { get { return new Java.IO.File (Device.Current.FilesDir); } }
		public virtual Context ApplicationContext { get { return this; } }
		public ContentResolver ContentResolver { get { return Device.Current.ContentResolver; } }
		public string GetString (int resId) { return Resources.GetString (resId); }
		public Java.Lang.Object GetSystemService (string name) { return Device.Current.Service (name, this); }
		public TypedArray ObtainStyledAttributes (Android.Util.IAttributeSet set, int[] attrs) { return new TypedArray (set, attrs); }
		public void StartActivity (Type type) { StartActivity (new Intent (this, type)); }
		public void StartActivity (Intent intent) { Device.Current.StartActivity (intent, -1); }
		public Intent RegisterReceiver (BroadcastReceiver receiver, IntentFilter filter) { return Device.Current.RegisterReceiver (receiver, filter, this); }
		public void UnregisterReceiver (BroadcastReceiver receiver) { Device.Current.UnregisterReceiver (receiver); }
	}

	public class Intent : Java.Lang.Object
	{
		public const string ActionSend = "android.intent.action.SEND";
		public const string ActionCall = "android.intent.action.CALL";
		public const string ActionView = "android.intent.action.VIEW";
		public const string ActionHeadsetPlug = "android.intent.action.HEADSET_PLUG";
		public const string ExtraSubject = "android.intent.extra.SUBJECT";
		public const string ExtraText = "android.intent.extra.TEXT";

		internal Type Component;
		internal ActivityFlags Flags;
		internal string MimeType, Package;
		internal Android.Net.Uri Data;
		internal readonly Dictionary<string, object> Extras = new Dictionary<string, object> ();

		public Intent () { }
		public Intent (string action) { Action = action; }
		public Intent (Context context, Type type) { Component = type; }
		public string Action { get; private set; }
		public Intent SetFlags (ActivityFlags flags) { Flags = flags; return this; }
		public Intent PutExtra (string name, string value) { Extras [name] = value; return this; }
		public Intent PutExtra (string name, int value) { Extras [name] = value; return this; }
		public string GetStringExtra (string name) { object v; return Extras.TryGetValue (name, out v) ? v as string : null; }
		public int GetIntExtra (string name, int defaultValue) { object v; return Extras.TryGetValue (name, out v) && v is int ? (int)v : defaultValue; }
		public Intent SetType (string type) { MimeType = type; return this; }
		public Intent SetData (Android.Net.Uri data) { Data = data; return this; }
		public Intent SetPackage (string packageName) { Package = packageName; return this; }
		public static Intent CreateChooser (Intent target, string title)
		{
			var chooser = new Intent ("android.intent.action.CHOOSER");
			chooser.Extras ["android.intent.extra.INTENT"] = target;
			chooser.Extras ["android.intent.extra.TITLE"] = title;
			return chooser;
		}

		public override string ToString ()
		{
			var parts = new List<string> { Action };
			if (Data != null) parts.Add ("data=" + Data);
			if (MimeType != null) parts.Add ("type=" + MimeType);
			if (Package != null) parts.Add ("package=" + Package);
			parts.AddRange (Extras.Select (e => e.Key + "=" + (e.Value is Intent ? "{" + e.Value + "}" : e.Value)));
			return string.Join (" ", parts);
		}
	}

	public class IntentFilter : Java.Lang.Object
	{
		internal readonly string Action;
		public IntentFilter (string action) { Action = action; }
	}

	public abstract class BroadcastReceiver : Java.Lang.Object
	{
		public abstract void OnReceive (Context context, Intent intent);
	}

	public interface ISharedPreferences
	{
		int GetInt (string key, int defValue);
		ISharedPreferencesEditor Edit ();
	}

	public interface ISharedPreferencesEditor
	{
		ISharedPreferencesEditor PutInt (string key, int value);
		void Apply ();
	}

	public class ContentValues : Java.Lang.Object { }

	public class ContentProviderResult : Java.Lang.Object
	{
		internal ContentProviderResult (Android.Net.Uri uri) { Uri = uri; }
		public Android.Net.Uri Uri { get; private set; }
	}

	public class ContentProviderOperation : Java.Lang.Object
	{
		internal Android.Net.Uri Uri;
		internal readonly Dictionary<string, object> Values = new Dictionary<string, object> ();
		internal readonly Dictionary<string, int> BackReferences = new Dictionary<string, int> ();

		public static Builder NewInsert (Android.Net.Uri uri) { return new Builder (new ContentProviderOperation { Uri = uri }); }

		public class Builder : Java.Lang.Object
		{
			readonly ContentProviderOperation op;
			internal Builder (ContentProviderOperation op) { this.op = op; }
			public Builder WithValue (string key, object value) { op.Values [key] = value; return this; }
			public Builder WithValueBackReference (string key, int previousResult) { op.BackReferences [key] = previousResult; return this; }
			public ContentProviderOperation Build () { return op; }
		}
	}

	public class ContentResolver : Java.Lang.Object
	{
		/// <summary>
		/// The uri and notifyForDescendants are ignored, so every observer hears every change the
		/// device reports (volume changes, see SetVolume); Android notifies only observers whose
		/// URI matches.
		/// </summary>
		public void RegisterContentObserver (Android.Net.Uri uri, bool notifyForDescendants, Android.Database.ContentObserver observer) { Device.Current.Observers.Add (observer); }
		public void UnregisterContentObserver (Android.Database.ContentObserver observer) { Device.Current.Observers.Remove (observer); }
		/// <summary>
		/// The authority is ignored: every batch goes to the device's contacts rows.
		/// </summary>
		public ContentProviderResult[] ApplyBatch (string authority, IList<ContentProviderOperation> operations) { return Device.Current.Contacts.Apply (operations); }
	}

	public class ClipData : Java.Lang.Object
	{
		internal string Text;
		public static ClipData NewPlainText (string label, string text) { return new ClipData { Text = text }; }
	}

	public class ClipboardManager : Java.Lang.Object
	{
		public ClipData PrimaryClip { get; set; }
	}
}

namespace Android.Content.Res
{
	public class AssetFileDescriptor : Java.Lang.Object
	{
		public Java.IO.FileDescriptor FileDescriptor { get; internal set; }
		/// <summary>
		/// Always 0 in this stub, as the descriptor names the asset by path; on Android an asset's
		/// descriptor can point into the package file at a nonzero offset.
		/// </summary>
		public long StartOffset { get { return 0; } }
		public long Length { get; internal set; }
		public void Close () { }
	}

	public class AssetManager : Java.Lang.Object
	{
		internal string Path (string name)
		{
			var path = System.IO.Path.Combine (StandIn.Res.Root, "Assets", name);
			// A missing asset throws Java.IO.IOException carrying the name; Android throws
			// FileNotFoundException, a subclass, so handlers for IOException behave the same.
			if (!System.IO.File.Exists (path))
				throw new Java.IO.IOException (name);
			return path;
		}

		public AssetFileDescriptor OpenFd (string fileName)
		{
			var path = Path (fileName);
			return new AssetFileDescriptor { FileDescriptor = new Java.IO.FileDescriptor { Path = fileName }, Length = new System.IO.FileInfo (path).Length };
		}
	}

	public class TypedArray : Java.Lang.Object
	{
		readonly Android.Util.IAttributeSet set;
		readonly int[] attrs;
		internal TypedArray (Android.Util.IAttributeSet set, int[] attrs) { this.set = set; this.attrs = attrs; }
		string Value (int index) { return set == null ? null : ((AttributeSet)set).Get (StandIn.Res.NameOf ("Attribute", attrs [index])); }
		public int GetInt (int index, int defValue) { var v = Value (index); return v == null ? defValue : int.Parse (v); }
		public bool GetBoolean (int index, bool defValue) { var v = Value (index); return v == null ? defValue : bool.Parse (v); }
		public int GetResourceId (int index, int defValue) { var v = Value (index); return v == null ? defValue : StandIn.Res.Reference (v); }
		public void Recycle () { }
	}

	public partial class Resources : Java.Lang.Object
	{
		public Android.Util.DisplayMetrics DisplayMetrics { get { return Device.Current.Metrics; } }
		public string GetString (int id) { return StandIn.Res.Value ("string", StandIn.Res.NameOf ("String", id)); }
		public Android.Graphics.Color GetColor (int id) { return Android.Graphics.Color.Parse (StandIn.Res.Value ("color", StandIn.Res.NameOf ("Color", id))); }
		public float GetDimension (int id) { return StandIn.Res.Dimension (StandIn.Res.Value ("dimen", StandIn.Res.NameOf ("Dimension", id))); }
		public Android.Graphics.Drawables.Drawable GetDrawable (int id) { return StandIn.Res.Drawable (id); }
	}
}

namespace Android.OS
{
	public interface IBinder { }

	public class Bundle : Java.Lang.Object
	{
		readonly Dictionary<string, object> values = new Dictionary<string, object> ();
		public void PutString (string key, string value) { values [key] = value; }
		public string GetString (string key) { object v; return values.TryGetValue (key, out v) ? v as string : null; }
		public void PutInt (string key, int value) { values [key] = value; }
		/// <summary>
		/// A key holding a non-int value throws InvalidCastException here, where Android's Bundle
		/// returns 0; an absent key gives 0 in both.
		/// </summary>
		public int GetInt (string key) { object v; return values.TryGetValue (key, out v) ? (int)v : 0; }
	}

	public class Handler : Java.Lang.Object
	{
		public Handler () { }
		/// <summary>
		/// The looper is ignored: every Handler posts to the device's main looper.
		/// </summary>
		public Handler (Looper looper) { }
		public bool Post (Action action) { Looper.MainLooper.Post (action, 0); return true; }
		public bool PostDelayed (Action action, long delayMillis) { Looper.MainLooper.Post (action, delayMillis); return true; }
	}

	/// <summary>
	/// The device's main thread: runs posted actions in order, and delayed ones when due (real
	/// time). An action that throws is the app crashing: it is printed and kept in Crashes.
	/// </summary>
	public class Looper : Java.Lang.Object
	{
		public static Looper MainLooper { get { return Device.Current.MainThread; } }

		readonly object gate = new object ();
		readonly SortedDictionary<Tuple<long, long>, Action> queue = new SortedDictionary<Tuple<long, long>, Action> ();
		readonly Stopwatch clock = Stopwatch.StartNew ();
		readonly Thread thread;
		long sequence;
		bool running = true;
		internal readonly List<Exception> Crashes = new List<Exception> ();

		internal Looper ()
		{
			thread = new Thread (Loop) { IsBackground = true, Name = "main" };
			thread.Start ();
		}

		internal void Post (Action action, long delayMillis)
		{
			lock (gate) {
				queue.Add (Tuple.Create (clock.ElapsedMilliseconds + delayMillis, sequence++), action);
				Monitor.PulseAll (gate);
			}
		}

		internal T Invoke<T> (Func<T> func)
		{
			if (Thread.CurrentThread == thread)
				return func ();
			T result = default (T);
			Exception error = null;
			using (var done = new ManualResetEventSlim ()) {
				Post (() => {
					try { result = func (); } catch (Exception e) { error = e; }
					done.Set ();
				}, 0);
				done.Wait ();
			}
			if (error != null)
				throw error;
			return result;
		}

		internal void Quit () { lock (gate) { running = false; Monitor.PulseAll (gate); } }

		void Loop ()
		{
			SynchronizationContext.SetSynchronizationContext (new LooperContext (this));
			while (true) {
				Action action;
				lock (gate) {
					while (true) {
						if (!running)
							return;
						if (queue.Count > 0) {
							var first = queue.First ();
							long wait = first.Key.Item1 - clock.ElapsedMilliseconds;
							if (wait <= 0) {
								queue.Remove (first.Key);
								action = first.Value;
								break;
							}
							Monitor.Wait (gate, (int)wait);
						} else {
							Monitor.Wait (gate);
						}
					}
				}
				// An exception here does not end the app as on Android's main thread: it is kept
				// in Crashes, printed, and the next action runs.
				try {
					action ();
				} catch (Exception e) {
					lock (Crashes)
						Crashes.Add (e);
					Console.WriteLine ("crash: " + e);
				}
			}
		}

		class LooperContext : SynchronizationContext
		{
			readonly Looper looper;
			public LooperContext (Looper looper) { this.looper = looper; }
			public override void Post (SendOrPostCallback d, object state) { looper.Post (() => d (state), 0); }
			public override void Send (SendOrPostCallback d, object state) { looper.Invoke (() => { d (state); return 0; }); }
		}
	}
}
