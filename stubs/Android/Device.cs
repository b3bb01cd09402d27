// The stand-in's phone: the state that Android keeps for the app (activity stack, dialogs, files,
// preferences, locale, network, headphones, volume, location, contacts, clipboard, intents sent to
// other apps, analytics hits) and the typed commands of the README's command table, which the device
// program reads from standard input and the tests call in-process.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Locations;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace StandIn
{
	public class Device
	{
		public static Device Current { get; private set; }

		internal readonly Application Application = new Application ();
		internal readonly Resources Resources = new Resources ();
		internal readonly AssetManager Assets = new AssetManager ();
		internal readonly ContentResolver ContentResolver = new ContentResolver ();
		/// <summary>
		/// Every device reports this same 1080×1920 screen at density 3 and 480 dpi, whatever the
		/// host machine; real devices differ.
		/// </summary>
		internal readonly Android.Util.DisplayMetrics Metrics = new Android.Util.DisplayMetrics { WidthPixels = 1080, HeightPixels = 1920, Xdpi = 480, Ydpi = 480, Density = 3 };
		internal readonly Looper MainThread = new Looper ();
		internal readonly Preferences Preferences = new Preferences ();
		internal readonly ContactsProvider Contacts = new ContactsProvider ();
		readonly ClipboardManager clipboard = new ClipboardManager ();
		internal readonly List<Activity> Stack = new List<Activity> ();
		internal readonly List<Dialog> Dialogs = new List<Dialog> ();
		internal readonly List<Android.Database.ContentObserver> Observers = new List<Android.Database.ContentObserver> ();
		internal readonly List<ILocationListener> LocationListeners = new List<ILocationListener> ();
		readonly List<Tuple<BroadcastReceiver, Context>> receivers = new List<Tuple<BroadcastReceiver, Context>> ();
		Intent headset = new Intent (Intent.ActionHeadsetPlug).PutExtra ("state", 0);

		public readonly List<string> Sent = new List<string> ();
		public readonly List<string> Hits = new List<string> ();
		public readonly List<string> Transitions = new List<string> ();
		public List<Exception> Crashes { get { return MainThread.Crashes; } }

		internal string FilesDir = Environment.GetEnvironmentVariable ("DEVICE_FILES_DIR");
		internal string Locale = Environment.GetEnvironmentVariable ("DEVICE_LOCALE") ?? "en-GB";
		internal bool Network = true, Gps = true;
		internal Location LastLocation;
		internal int Volume = 8;

		/// <summary>A new device: starts the app's MainLauncher activity on the main looper.</summary>
		public static Device Start (Assembly app)
		{
			if (Current != null)
				Current.MainThread.Quit ();
			var device = Current = new Device ();
			if (string.IsNullOrEmpty (device.FilesDir))
				device.FilesDir = Directory.CreateTempSubdirectory ("device").FullName;
			Directory.CreateDirectory (device.FilesDir);
			Res.Load (app.GetTypes ().First (t => t.Name == "Resource" && !t.IsNested));
			var launcher = app.GetTypes ().First (t => t.GetCustomAttributes<ActivityAttribute> ().Any (a => a.MainLauncher));
			device.OnMain (() => device.StartActivity (new Intent (device.Application, launcher), -1));
			return device;
		}

		T OnMain<T> (Func<T> func) { return MainThread.Invoke (func); }
		void OnMain (Action action) { MainThread.Invoke (() => { action (); return 0; }); }

		internal Java.Lang.Object Service (string name, Context context)
		{
			switch (name) {
			case Context.ConnectivityService: return new Android.Net.ConnectivityManager ();
			case Context.AudioService: return new Android.Media.AudioManager ();
			case Context.LocationService: return new LocationManager ();
			case Context.InputMethodService: return new Android.Views.InputMethods.InputMethodManager ();
			case Context.ClipboardService: return clipboard;
			case Context.LayoutInflaterService: return LayoutInflater.From (context);
			}
			return null;
		}

		// ---- the host's work ----

		class ExternalScreen : Activity { }

		internal void StartActivity (Intent intent, int requestCode)
		{
			var top = Stack.LastOrDefault ();
			// Intents with no component are never matched against other apps: one naming a Package
			// throws ActivityNotFoundException, any other is logged to Sent and counts as handled,
			// where Android resolves each against installed apps and throws only when none
			// matches.
			if (intent.Component == null) {
				if (intent.Package != null)
					throw new ActivityNotFoundException ("No Activity found to handle " + intent);
				Sent.Add (intent.ToString ());
				Console.WriteLine ("sent: " + intent);
				if (requestCode >= 0) {
					top.RequestCode = requestCode;
					top.PerformPause ();
					Stack.Add (new ExternalScreen { Intent = intent });
				}
				return;
			}
			var existing = Stack.LastOrDefault (a => a.GetType () == intent.Component);
			// With ClearTop the activities above the existing one are finished and the intent goes
			// nowhere: the existing one is neither recreated nor given OnNewIntent, as Android
			// would do; without ClearTop a new instance is always pushed, SingleTop included.
			if (existing != null && (intent.Flags & ActivityFlags.ClearTop) != 0) {
				while (Stack.Last () != existing)
					Finish (Stack.Last ());
				return;
			}
			var activity = (Activity)Activator.CreateInstance (intent.Component);
			activity.Intent = intent;
			if (top != null)
				top.PerformPause ();
			Stack.Add (activity);
			activity.PerformCreate ();
			if (!activity.Finished) {
				activity.PerformResume ();
				activity.OnWindowFocusChanged (true);
			}
		}

		internal void Finish (Activity activity)
		{
			if (activity.Finished)
				return;
			activity.Finished = true;
			bool wasTop = Stack.LastOrDefault () == activity;
			Stack.Remove (activity);
			Dialogs.RemoveAll (d => d.Context == activity);
			if (!wasTop)
				return;
			activity.PerformPause ();
			var top = Stack.LastOrDefault ();
			if (top == null)
				return;
			// The result, always Canceled, is delivered before OnRestart; Android calls
			// onActivityResult after onRestart and onStart, just before onResume.
			if (top.RequestCode >= 0) {
				int code = top.RequestCode;
				top.RequestCode = -1;
				top.PerformResult (code);
			}
			top.PerformRestart ();
			top.PerformResume ();
			top.OnWindowFocusChanged (true);
		}

		internal Intent RegisterReceiver (BroadcastReceiver receiver, IntentFilter filter, Context context)
		{
			var sticky = filter.Action == Intent.ActionHeadsetPlug ? headset : null;
			if (receiver != null) {
				receivers.Add (Tuple.Create (receiver, context));
				if (sticky != null)
					MainThread.Post (() => receiver.OnReceive (context, sticky), 0);
			}
			return sticky;
		}

		internal void UnregisterReceiver (BroadcastReceiver receiver)
		{
			if (receivers.RemoveAll (r => r.Item1 == receiver) == 0)
				throw new ArgumentException ("Receiver not registered: " + receiver);
		}

		internal void SetVolume (int index)
		{
			// Volume is clamped to 0..15, e.g. 20 gives 15 and -3 gives 0; on Android the maximum
			// depends on the device and stream.
			index = Math.Max (0, Math.Min (15, index));
			if (index == Volume)
				return;
			Volume = index;
			foreach (var o in Observers.ToList ())
				MainThread.Post (() => o.OnChange (false), 0);
		}

		// ---- the commands ----

		public string Run (string line)
		{
			var words = line.Trim ().Split (new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				return string.Empty;
			string arg (int i) { return words.Length > i ? words [i] : null; }
			try {
				switch (words [0]) {
				case "screen": return Screen ();
				case "tap": return Tap (arg (1), words.Length > 2 ? int.Parse (arg (2)) : 1);
				case "cancel": return Cancel (arg (1), words.Length > 2 ? int.Parse (arg (2)) : 1);
				case "row": return Row (int.Parse (arg (1)));
				case "type": return Type (arg (1), string.Join (" ", words.Skip (2)));
				case "key": return Key (arg (1));
				case "slide": return Slide (arg (1), int.Parse (arg (2)));
				case "button": return Button (arg (1));
				case "back": return Back ();
				case "wait": return Wait (int.Parse (arg (1)));
				case "headset": return Headset (arg (1) == "on");
				case "volume": return SetVolumeCommand (int.Parse (arg (1)));
				case "gps": return words.Length > 2 ? Fix (double.Parse (arg (1), CultureInfo.InvariantCulture), double.Parse (arg (2), CultureInfo.InvariantCulture)) : GpsCommand (arg (1) == "on");
				case "network": return NetworkCommand (arg (1) == "on");
				case "marker": return Marker (string.Join (" ", words.Skip (1)));
				case "sounds": return string.Join ("\n", Android.Media.MediaPlayer.All.Select (p => p.ToString ()));
				case "sent": return string.Join ("\n", Sent);
				case "contacts": return Contacts.ToString ();
				case "clipboard": return clipboard.PrimaryClip == null ? "(empty)" : clipboard.PrimaryClip.Text;
				case "quit": MainThread.Quit (); return "bye";
				}
				return "unknown command: " + words [0];
			} catch (Exception e) {
				return "error: " + e.Message;
			}
		}

		Activity Top { get { return Stack.LastOrDefault (); } }
		Dialog TopDialog { get { return Dialogs.LastOrDefault (d => d.Context == Top); } }

		static bool Shown (View v) { return v != null && v.Visibility == ViewStates.Visible; }

		/// <summary>The shown views, the open dialog's first, in tree order.</summary>
		IEnumerable<View> ShownViews ()
		{
			var roots = new List<View> ();
			if (TopDialog != null) roots.Add (TopDialog.ContentView);
			if (Top != null) {
				if (Top.ActionBar.CustomView != null) roots.Add (Top.ActionBar.CustomView);
				roots.Add (Top.ContentView);
			}
			return roots.SelectMany (Walk);
		}

		static IEnumerable<View> Walk (View v)
		{
			if (!Shown (v))
				yield break;
			yield return v;
			var children = v is ViewGroup ? ((ViewGroup)v).Children.ToList () : new List<View> ();
			var pager = v as Android.Support.V4.View.ViewPager;
			if (pager != null)
				children = pager.Pages.Where (p => p.Key == pager.CurrentItem).Select (p => p.Value).ToList ();
			foreach (var c in children)
				foreach (var d in Walk (c))
					yield return d;
		}

		View Find (string id, int n)
		{
			int value = Res.IdOf ("Id", id);
			var found = ShownViews ().Where (v => value != 0 && v.Id == value).ElementAtOrDefault (n - 1);
			if (found == null)
				throw new InvalidOperationException ("no shown view " + id + (n > 1 ? " #" + n : ""));
			return found;
		}

		public string Screen ()
		{
			return OnMain (() => {
				if (Top == null)
					return "no activity";
				var sb = new StringBuilder ();
				sb.Append (Top is ExternalScreen ? "external: " + Top.Intent.Action : "activity: " + Top.GetType ().Name);
				foreach (var v in ShownViews ()) {
					var map = v as Android.Gms.Maps.MapView;
					if (map != null)
						DescribeMap (sb, map.Map);
					var name = Res.NameOf ("Id", v.Id);
					if (name != null && v.Id != 0)
						sb.Append ("\n  ").Append (Describe (v, name));
				}
				var alert = TopDialog as AlertDialog;
				if (alert != null)
					sb.Append ("\ndialog: \"" + alert.Title + "\" \"" + alert.Message + "\"" + string.Concat (alert.Buttons.Select (b => " [" + b.Key + ": " + b.Value.Item1 + "]")));
				else if (TopDialog != null)
					sb.Append ("\ndialog shown (its views are listed first)");
				return sb.ToString ();
			});
		}

		static string Describe (View v, string name)
		{
			var s = name + " " + v.GetType ().Name;
			var text = v as TextView;
			if (text != null) {
				s += " \"" + text.Text.Replace ("\r", "\\r").Replace ("\n", "\\n") + "\"";
				var spannable = text.TextFormatted as Android.Text.SpannableString;
				if (spannable != null)
					foreach (var span in spannable.Spans)
						s += " " + (span.What is Android.Text.Style.UnderlineSpan ? "underline" : "link") + "=\"" + text.Text.Substring (span.Start, span.End - span.Start) + "\"";
				if (text.TextColor.HasValue) s += " color=" + text.TextColor;
				if (text.TextSizePx != 14 * 3) s += " size=" + text.TextSizePx + "px";
			}
			var seek = v as SeekBar;
			if (seek != null) s += " progress=" + seek.Progress;
			var image = v as ImageView;
			if (image != null && image.ImageName != null) s += " image=" + image.ImageName;
			if (v.BackgroundName != null || v.Background != null) s += " background=" + (v.BackgroundName ?? v.Background.ToString ());
			if (v is ViewGroup && v.LayoutParameters != null && v.LayoutParameters.Height >= 0) s += " height=" + v.LayoutParameters.Height;
			var pager = v as Android.Support.V4.View.ViewPager;
			if (pager != null) s += " page=" + pager.CurrentItem;
			if (v.ScaleX != 1) s += " scale=" + v.ScaleX.ToString (CultureInfo.InvariantCulture);
			if (v.ScrollY != 0) s += " scrollY=" + v.ScrollY;
			if (v.FilledAnimation != null) s += " animation=" + v.FilledAnimation;
			return s;
		}

		static void DescribeMap (StringBuilder sb, Android.Gms.Maps.GoogleMap map)
		{
			sb.Append ("\n  map camera=" + (map.Camera == null ? "none" : map.Camera.Target + " zoom " + map.Camera.Zoom) + " markers=" + map.Markers.Count);
			foreach (var m in map.Markers)
				sb.Append ("\n    " + m);
			sb.Append (InfoWindow (map, "\n    "));
		}

		static string InfoWindow (Android.Gms.Maps.GoogleMap map, string indent)
		{
			return map.InfoWindow == null ? "" : string.Concat (Walk (map.InfoWindow).Where (v => Res.NameOf ("Id", v.Id) != null).Select (v => indent + "info window: " + Describe (v, Res.NameOf ("Id", v.Id))));
		}

		static void Touch (View v, MotionEventActions end = MotionEventActions.Up)
		{
			v.DispatchTouch (new MotionEvent (MotionEventActions.Down));
			v.DispatchTouch (new MotionEvent (end));
		}

		/// <summary>Starts an activity of the app from an Intent, as another screen would.</summary>
		public string Open (Intent intent)
		{
			return OnMain (() => { Application.StartActivity (intent); return Screen (); });
		}

		public string Tap (string id, int n = 1)
		{
			return OnMain (() => { Touch (Find (id, n)); return "tapped " + id; });
		}

		/// <summary>A touch on the view that is cancelled, as when the finger slides away.</summary>
		public string Cancel (string id, int n = 1)
		{
			return OnMain (() => { Touch (Find (id, n), MotionEventActions.Cancel); return "cancelled a touch on " + id; });
		}

		public string Row (int n)
		{
			return OnMain (() => {
				var list = ShownViews ().OfType<ListView> ().First ();
				Touch (list.Rows [n - 1]);
				return "tapped row " + n;
			});
		}

		public string Type (string id, string text)
		{
			return OnMain (() => { ((EditText)Find (id, 1)).Text = text; return "typed into " + id; });
		}

		public string Key (string id)
		{
			return OnMain (() => {
				var v = Find (id, 1);
				if (v.KeyListener != null) {
					v.KeyListener.OnKey (v, Keycode.Enter, new KeyEvent (KeyEventActions.Down, Keycode.Enter));
					v.KeyListener.OnKey (v, Keycode.Enter, new KeyEvent (KeyEventActions.Up, Keycode.Enter));
				}
				return "pressed enter on " + id;
			});
		}

		public string Slide (string id, int value)
		{
			return OnMain (() => { ((SeekBar)Find (id, 1)).SetProgress (value, true); return "slid " + id + " to " + value; });
		}

		public string Button (string which)
		{
			return OnMain (() => {
				var alert = TopDialog as AlertDialog;
				if (alert == null || !alert.Buttons.ContainsKey (which))
					return "no " + which + " button";
				var handler = alert.Buttons [which].Item2;
				if (handler != null)
					handler (alert, new DialogClickEventArgs ());
				alert.Dismiss ();
				return "pressed " + which;
			});
		}

		public string Back ()
		{
			return OnMain (() => {
				if (TopDialog != null) {
					if (!TopDialog.Cancelable)
						return "the dialog can't be cancelled";
					TopDialog.Dismiss ();
					return "dialog cancelled";
				}
				if (Top == null)
					return "no activity";
				Top.OnBackPressed ();
				return "back";
			});
		}

		public string Wait (int ms)
		{
			Thread.Sleep (ms);
			return "waited " + ms + " ms";
		}

		public string Headset (bool on)
		{
			return OnMain (() => {
				headset = new Intent (Intent.ActionHeadsetPlug).PutExtra ("state", on ? 1 : 0);
				// Each registered receiver gets the headset intent whatever action its filter
				// named; Android delivers a broadcast only to receivers whose filter matches.
				foreach (var r in receivers.ToList ())
					MainThread.Post (() => r.Item1.OnReceive (r.Item2, headset), 0);
				return "headphones " + (on ? "plugged in" : "unplugged");
			});
		}

		public string SetVolumeCommand (int value)
		{
			return OnMain (() => { SetVolume (value); return "volume " + Volume; });
		}

		public string GpsCommand (bool on)
		{
			return OnMain (() => {
				Gps = on;
				foreach (var l in LocationListeners.ToList ())
					MainThread.Post (() => { if (on) l.OnProviderEnabled (LocationManager.GpsProvider); else l.OnProviderDisabled (LocationManager.GpsProvider); }, 0);
				return "location " + (on ? "on" : "off");
			});
		}

		public string Fix (double latitude, double longitude)
		{
			return OnMain (() => {
				LastLocation = new Location { Latitude = latitude, Longitude = longitude };
				if (Gps)
					foreach (var l in LocationListeners.ToList ())
						MainThread.Post (() => l.OnLocationChanged (LastLocation), 0);
				return "location fix " + latitude.ToString (CultureInfo.InvariantCulture) + "," + longitude.ToString (CultureInfo.InvariantCulture);
			});
		}

		public string NetworkCommand (bool on)
		{
			// Only the flag changes: no connectivity broadcast is sent to receivers, unlike
			// Android when the network state changes.
			Network = on;
			return "network " + (on ? "on" : "off");
		}

		public string Marker (string title)
		{
			return OnMain (() => {
				var map = ShownViews ().OfType<Android.Gms.Maps.MapView> ().First ().Map;
				var marker = map.Markers.First (m => m.Title == title);
				map.Tap (marker);
				return "tapped marker " + title + InfoWindow (map, "\n  ");
			});
		}
	}

	/// <summary>The default shared preferences, in memory.</summary>
	class Preferences : ISharedPreferences, ISharedPreferencesEditor
	{
		readonly Dictionary<string, int> ints = new Dictionary<string, int> ();
		public int GetInt (string key, int defValue) { int v; return ints.TryGetValue (key, out v) ? v : defValue; }
		public ISharedPreferencesEditor Edit () { return this; }
		/// <summary>
		/// Puts take effect at once and Apply does nothing, so a value is visible even if Apply is
		/// never called; Android keeps edits in the editor until Apply or Commit. Nothing outlives
		/// the device.
		/// </summary>
		public ISharedPreferencesEditor PutInt (string key, int value) { ints [key] = value; return this; }
		public void Apply () { }
	}

	/// <summary>The contacts provider: rows inserted by batches, back references resolved to earlier results.</summary>
	class ContactsProvider
	{
		readonly List<string> rows = new List<string> ();

		public ContentProviderResult[] Apply (IList<ContentProviderOperation> operations)
		{
			var results = new List<ContentProviderResult> ();
			foreach (var op in operations) {
				var values = op.Values.ToDictionary (v => v.Key, v => v.Value);
				foreach (var r in op.BackReferences)
					values [r.Key] = results [r.Value].Uri.ToString ().Split ('/').Last ();
				rows.Add (op.Uri.ToString ().Split ('/').Last () + " " + rows.Count + ": " + string.Join (", ", values.Select (v => v.Key + "=" + (v.Value ?? "null"))));
				results.Add (new ContentProviderResult (Android.Net.Uri.Parse (op.Uri + "/" + (rows.Count - 1))));
			}
			return results.ToArray ();
		}

		public override string ToString () { return rows.Count == 0 ? "(no contacts)" : string.Join ("\n", rows); }
	}
}
