// Stand-in for the Android Support v4 library (fragments, ViewPager) and Google Play Services
// (Common, Maps, Analytics): a pager that attaches its adapter's fragments and shows the current
// page, a map that keeps markers, camera and info window, and analytics hits printed as lines.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using StandIn;

namespace Android.Support.V4.App
{
	public class FragmentManager : Java.Lang.Object { }

	public class FragmentActivity : Activity
	{
		public FragmentManager SupportFragmentManager { get; } = new FragmentManager ();
	}

	public class Fragment : Java.Lang.Object
	{
		public Fragment () { }
		public Fragment (IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) { }

		public FragmentActivity Activity { get; private set; }
		public Bundle Arguments { get; set; }
		public bool IsAdded { get { return Activity != null; } }
		public bool RetainInstance { get; set; }
		/// <summary>
		/// Comes from Device even when the fragment is not attached; the support library's Fragment
		/// throws IllegalStateException then.
		/// </summary>
		public Android.Content.Res.Resources Resources { get { return Device.Current.Resources; } }

		public virtual void OnAttach (Android.App.Activity activity) { }
		public virtual void OnCreate (Bundle savedInstanceState) { }
		public virtual Android.Views.View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) { return null; }
		public virtual void OnResume () { }
		public virtual void OnDestroyView () { }

		/// <summary>Attach, create, create the view and resume, as the host does for a page.</summary>
		internal Android.Views.View Attach (FragmentActivity activity, ViewGroup container)
		{
			// Runs at once and skips OnViewCreated, OnActivityCreated and OnStart, which the
			// support library calls around these steps within a fragment transaction.
			Activity = activity;
			activity.Fragments.Add (this);
			OnAttach (activity);
			OnCreate (null);
			var view = OnCreateView (LayoutInflater.From (activity), container, null);
			OnResume ();
			return view;
		}
	}

	public abstract class FragmentPagerAdapter : Android.Support.V4.View.PagerAdapter
	{
		public FragmentPagerAdapter (FragmentManager fm) { }
		public abstract Fragment GetItem (int position);
		internal override Fragment Item (int position) { return GetItem (position); }
	}

	public abstract class FragmentStatePagerAdapter : Android.Support.V4.View.PagerAdapter
	{
		public FragmentStatePagerAdapter (FragmentManager fm) { }
		public abstract Fragment GetItem (int position);
		/// <summary>
		/// Same as FragmentPagerAdapter here; in the support library this adapter destroys
		/// fragments of pages out of range and keeps only their saved state.
		/// </summary>
		internal override Fragment Item (int position) { return GetItem (position); }
	}
}

namespace Android.Support.V4.View
{
	public abstract class PagerAdapter : Java.Lang.Object
	{
		public abstract int Count { get; }
		internal abstract Android.Support.V4.App.Fragment Item (int position);
	}

	/// <summary>Attaches every page's fragment on the looper once the adapter is set; shows only the current page.</summary>
	public class ViewPager : ViewGroup
	{
		public interface IOnPageChangeListener
		{
			void OnPageSelected (int position);
		}

		public class SimpleOnPageChangeListener : Java.Lang.Object, IOnPageChangeListener
		{
			public virtual void OnPageSelected (int position) { }
		}

		PagerAdapter adapter;
		int current;
		readonly List<IOnPageChangeListener> listeners = new List<IOnPageChangeListener> ();
		internal readonly Dictionary<int, Android.Views.View> Pages = new Dictionary<int, Android.Views.View> ();

		public ViewPager (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		public ViewPager (IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public PagerAdapter Adapter {
			get { return adapter; }
			set {
				adapter = value;
				// Every page is created at once, where ViewPager creates only the current page and
				// its neighbours within the offscreen limit.
				Looper.MainLooper.Post (() => {
					for (int i = 0; i < adapter.Count; i++) {
						var view = adapter.Item (i).Attach ((Android.Support.V4.App.FragmentActivity)Context, this);
						if (view != null) {
							Pages [i] = view;
							AddView (view);
						}
					}
				}, 0);
			}
		}

		public int CurrentItem {
			get { return current; }
			set { SetCurrentItem (value, true); }
		}

		public void SetCurrentItem (int item, bool smoothScroll)
		{
			// item is not clamped and smoothScroll is ignored; ViewPager clamps to the adapter's
			// range and does nothing without pages.
			if (item == current)
				return;
			current = item;
			foreach (var l in listeners.ToList ())
				l.OnPageSelected (item);
		}

		public void AddOnPageChangeListener (IOnPageChangeListener listener) { listeners.Add (listener); }
		/// <summary>
		/// All touches are consumed and none are intercepted, so swiping does not change pages;
		/// ViewPager intercepts horizontal drags.
		/// </summary>
		public override bool OnTouchEvent (MotionEvent e) { return true; }
		public override bool OnInterceptTouchEvent (MotionEvent ev) { return false; }
	}
}

namespace Android.Gms.Common
{
	public class ConnectionResult : Java.Lang.Object
	{
		public const int Success = 0;
	}

	public static class GooglePlayServicesUtil
	{
		public static int IsGooglePlayServicesAvailable (Context context) { return ConnectionResult.Success; }
		public static Dialog GetErrorDialog (int errorCode, Activity activity, int requestCode) { return new Dialog (activity); }
	}
}

namespace Android.Gms.Maps.Model
{
	public class LatLng : Java.Lang.Object
	{
		public LatLng (double latitude, double longitude) { Latitude = latitude; Longitude = longitude; }
		public double Latitude { get; private set; }
		public double Longitude { get; private set; }
		public override string ToString () { return string.Format (System.Globalization.CultureInfo.InvariantCulture, "{0:0.####},{1:0.####}", Latitude, Longitude); }
	}

	public class BitmapDescriptor : Java.Lang.Object
	{
		internal string Name;
	}

	public static class BitmapDescriptorFactory
	{
		public static BitmapDescriptor FromResource (int resourceId) { return new BitmapDescriptor { Name = Res.NameOf ("Drawable", resourceId) }; }
	}

	public class MarkerOptions : Java.Lang.Object
	{
		internal LatLng Position;
		internal BitmapDescriptor Icon;
		internal string Title;
		public MarkerOptions SetPosition (LatLng latlng) { Position = latlng; return this; }
		public MarkerOptions SetIcon (BitmapDescriptor icon) { Icon = icon; return this; }
		public MarkerOptions SetTitle (string title) { Title = title; return this; }
	}

	public class Marker : Java.Lang.Object
	{
		internal Android.Gms.Maps.GoogleMap Map;
		internal MarkerOptions Options;
		public string Title { get { return Options.Title; } }
		public void ShowInfoWindow () { Map.ShowInfoWindow (this); }
		public override string ToString () { return "marker \"" + Title + "\" " + Options.Position + " " + Options.Icon.Name; }
	}
}

namespace Android.Gms.Maps
{
	using Android.Gms.Maps.Model;

	public interface IOnMapReadyCallback
	{
		void OnMapReady (GoogleMap googleMap);
	}

	public class CameraUpdate : Java.Lang.Object
	{
		internal LatLng Target;
		internal float Zoom;
	}

	public static class CameraUpdateFactory
	{
		public static CameraUpdate NewLatLngZoom (LatLng latLng, float zoom) { return new CameraUpdate { Target = latLng, Zoom = zoom }; }
	}

	public class GoogleMap : Java.Lang.Object
	{
		public interface IInfoWindowAdapter
		{
			Android.Views.View GetInfoWindow (Marker marker);
			Android.Views.View GetInfoContents (Marker marker);
		}

		public class InfoWindowClickEventArgs : EventArgs
		{
			internal InfoWindowClickEventArgs (Marker marker) { Marker = marker; }
			public Marker Marker { get; private set; }
		}

		public class MarkerClickEventArgs : EventArgs
		{
			internal MarkerClickEventArgs (Marker marker) { Marker = marker; }
			public Marker Marker { get; private set; }
			public bool Handled { get; set; }
		}

		IInfoWindowAdapter adapter;
		internal readonly List<Marker> Markers = new List<Marker> ();
		internal CameraUpdate Camera;
		internal Android.Views.View InfoWindow;

		public event EventHandler<InfoWindowClickEventArgs> InfoWindowClick;
		public event EventHandler<MarkerClickEventArgs> MarkerClick;

		public void Clear () { Markers.Clear (); InfoWindow = null; }
		public void SetInfoWindowAdapter (IInfoWindowAdapter adapter) { this.adapter = adapter; }
		public Marker AddMarker (MarkerOptions options)
		{
			var marker = new Marker { Map = this, Options = options };
			Markers.Add (marker);
			return marker;
		}
		public void MoveCamera (CameraUpdate update) { Camera = update; }

		/// <summary>
		/// Only GetInfoWindow is asked; when it gives null, the real map falls back to
		/// GetInfoContents and then to its default window.
		/// </summary>
		internal void ShowInfoWindow (Marker marker) { InfoWindow = adapter == null ? null : adapter.GetInfoWindow (marker); }

		/// <summary>A tap on the marker, then on the info window it shows.</summary>
		internal void Tap (Marker marker)
		{
			// Handled is not read and no info window is opened here; on the real map an unhandled
			// click shows the marker's info window.
			if (MarkerClick != null)
				MarkerClick (this, new MarkerClickEventArgs (marker));
			if (InfoWindow != null && InfoWindowClick != null)
				InfoWindowClick (this, new InfoWindowClickEventArgs (marker));
		}
	}

	internal class MapView : Android.Views.View
	{
		internal readonly GoogleMap Map = new GoogleMap ();
		public MapView (Context context) : base (context) { }
	}

	public class SupportMapFragment : Android.Support.V4.App.Fragment
	{
		MapView view;

		public override Android.Views.View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			return view = new MapView (container.Context);
		}

		public void GetMapAsync (IOnMapReadyCallback callback)
		{
			Looper.MainLooper.Post (() => callback.OnMapReady (view.Map), 0);
		}
	}
}

namespace Android.Gms.Analytics
{
	public class GoogleAnalytics : Java.Lang.Object
	{
		public static GoogleAnalytics GetInstance (Context context) { return new GoogleAnalytics (); }
		public Tracker NewTracker (string trackingId) { return new Tracker (); }
	}

	/// <summary>Prints each hit as a line and keeps it in Device.Hits.</summary>
	public class Tracker : Java.Lang.Object
	{
		string screen;
		public void SetScreenName (string screenName) { screen = screenName; }
		public void Send (IDictionary<string, string> hit)
		{
			var line = "analytics: " + (hit.ContainsKey ("action") ? "event " + hit ["action"] + " | " + hit ["label"] : "page " + screen);
			Device.Current.Hits.Add (line);
			Console.WriteLine (line);
		}
	}

	public static class HitBuilders
	{
		public class ScreenViewBuilder : Java.Lang.Object
		{
			public IDictionary<string, string> Build () { return new Dictionary<string, string> (); }
		}

		public class EventBuilder : Java.Lang.Object
		{
			readonly Dictionary<string, string> hit = new Dictionary<string, string> ();
			public EventBuilder SetAction (string action) { hit ["action"] = action; return this; }
			public EventBuilder SetLabel (string label) { hit ["label"] = label; return this; }
			public IDictionary<string, string> Build () { return hit; }
		}
	}
}
