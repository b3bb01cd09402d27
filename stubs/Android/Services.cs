// Stand-in for the system services of Mono.Android (Android.Media, Android.Locations, Android.Net,
// Android.Provider, Android.Database, Android.Preferences): each reads or changes the state that
// StandIn.Device keeps, which the device program's commands change too.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Android.Content;
using Android.OS;
using StandIn;

namespace Android.Media
{
	public enum Stream { Music = 3 }
	[Flags]
	public enum VolumeNotificationFlags { RemoveSoundAndVibrate = 8 }

	public class AudioManager : Java.Lang.Object
	{
		public void SetStreamVolume (Stream streamType, int index, VolumeNotificationFlags flags) { Device.Current.SetVolume (index); }
		public int GetStreamVolume (Stream streamType) { return Device.Current.Volume; }
	}

	/// <summary>Plays nothing: keeps its asset, looping, volume and a position that runs in real time while playing.</summary>
	public class MediaPlayer : Java.Lang.Object
	{
		internal static readonly List<MediaPlayer> All = new List<MediaPlayer> ();
		internal string Asset;
		internal float Volume = 1;
		int position;
		DateTime startedAt;

		public MediaPlayer () { lock (All) All.Add (this); }
		public bool Looping { get; set; }
		public bool IsPlaying { get; private set; }
		public int Duration { get; private set; }
		public int CurrentPosition {
			get {
				if (!IsPlaying || Duration == 0) return position;
				int p = position + (int)(DateTime.Now - startedAt).TotalMilliseconds;
				return Looping ? p % Duration : Math.Min (p, Duration);
			}
		}

		/// <summary>
		/// Does nothing: asset, position and playing state stay, where Android's Reset returns the
		/// player to its idle state with no data source.
		/// </summary>
		public void Reset () { }
		/// <summary>The duration comes from the MP3's size and the bit rate in its first frame header.</summary>
		public void SetDataSource (Java.IO.FileDescriptor fd, long offset, long length)
		{
			Asset = fd.Path;
			var header = new byte[4];
			using (var f = File.OpenRead (Device.Current.Assets.Path (fd.Path)))
				f.ReadExactly (header);
			int[] kbps = { 0, 32, 40, 48, 56, 64, 80, 96, 112, 128, 160, 192, 224, 256, 320 };
			int rate = header [0] == 0xFF ? kbps [header [2] >> 4] : 0;
			// An estimate that assumes one constant bit rate from the first header, and 0 when the
			// file does not open with 0xFF; Android's player reports the decoded duration.
			Duration = rate == 0 ? 0 : (int)(length * 8 / rate);
		}
		public void Prepare () { }
		public void SeekTo (int msec) { position = msec; startedAt = DateTime.Now; }
		public void Start () { if (!IsPlaying) { startedAt = DateTime.Now; IsPlaying = true; } }
		public void Pause () { position = CurrentPosition; IsPlaying = false; }
		/// <summary>
		/// The right volume is ignored; Android sets each channel separately.
		/// </summary>
		public void SetVolume (float leftVolume, float rightVolume) { Volume = leftVolume; }

		public override string ToString ()
		{
			return string.Format (CultureInfo.InvariantCulture, "{0} looping={1} volume={2:0.##} position={3} {4}", Asset, Looping, Volume, CurrentPosition, IsPlaying ? "playing" : "paused");
		}
	}
}

namespace Android.Locations
{
	public enum Accuracy { Coarse = 2 }
	public enum Power { Medium = 2 }
	public enum Availability { OutOfService = 0, TemporarilyUnavailable = 1, Available = 2 }

	public interface ILocationListener
	{
		void OnLocationChanged (Location location);
		void OnProviderDisabled (string provider);
		void OnProviderEnabled (string provider);
		void OnStatusChanged (string provider, Availability status, Bundle extras);
	}

	public class Location : Java.Lang.Object
	{
		public double Latitude { get; internal set; }
		public double Longitude { get; internal set; }
	}

	public class Criteria : Java.Lang.Object
	{
		public Accuracy Accuracy { get; set; }
		public Power PowerRequirement { get; set; }
	}

	public class LocationManager : Java.Lang.Object
	{
		public const string GpsProvider = "gps";
		public const string NetworkProvider = "network";

		/// <summary>
		/// The provider argument is ignored, so network follows Device.Gps too; Android reports
		/// each provider's own state.
		/// </summary>
		public bool IsProviderEnabled (string provider) { return Device.Current.Gps; }
		/// <summary>
		/// Criteria are ignored and only gps or null comes back, where Android picks the best match
		/// among its providers.
		/// </summary>
		public string GetBestProvider (Criteria criteria, bool enabledOnly) { return Device.Current.Gps || !enabledOnly ? GpsProvider : null; }
		public Location GetLastKnownLocation (string provider) { return Device.Current.Gps ? Device.Current.LastLocation : null; }
		/// <summary>
		/// minTime and minDistance are ignored; Android uses them to limit how often the listener
		/// is called.
		/// </summary>
		public void RequestLocationUpdates (string provider, long minTime, float minDistance, ILocationListener listener) { Device.Current.LocationListeners.Add (listener); }
		public void RemoveUpdates (ILocationListener listener) { Device.Current.LocationListeners.RemoveAll (l => l == listener); }
	}

	public class Address : Java.Lang.Object
	{
		public double Latitude { get; internal set; }
		public double Longitude { get; internal set; }
	}

	/// <summary>Looks names up in gazetteer.txt ("name;latitude;longitude" lines); needs the network.</summary>
	public class Geocoder : Java.Lang.Object
	{
		public Geocoder (Context context) { }

		public IList<Address> GetFromLocationName (string locationName, int maxResults)
		{
			if (!Device.Current.Network)
				throw new Java.IO.IOException ("Unable to resolve host");
			var name = locationName.Trim ();
			var found = File.ReadLines (Path.Combine (AppContext.BaseDirectory, "gazetteer.txt"))
				.Select (l => l.Split (';'))
				.Where (f => f.Length == 3 && name.Length > 0 && f [0].StartsWith (name, StringComparison.OrdinalIgnoreCase))
				.Take (maxResults)
				.Select (f => new Address { Latitude = double.Parse (f [1], CultureInfo.InvariantCulture), Longitude = double.Parse (f [2], CultureInfo.InvariantCulture) })
				.ToList ();
			// As on Android, no match can give null instead of an empty list.
			return found.Count == 0 ? null : found;
		}
	}
}

namespace Android.Net
{
	public class Uri : Java.Lang.Object
	{
		readonly string text;
		Uri (string text) { this.text = text; }
		public static Uri Parse (string uriString) { return new Uri (uriString); }
		public override string ToString () { return text; }
	}

	public class NetworkInfo : Java.Lang.Object
	{
		/// <summary>
		/// Always true; being offline shows only as a null ActiveNetworkInfo.
		/// </summary>
		public bool IsConnectedOrConnecting { get { return true; } }
	}

	public class ConnectivityManager : Java.Lang.Object
	{
		public NetworkInfo ActiveNetworkInfo { get { return Device.Current.Network ? new NetworkInfo () : null; } }
	}
}

namespace Android.Database
{
	public class ContentObserver : Java.Lang.Object
	{
		public ContentObserver (Handler handler) { }
		public virtual bool DeliverSelfNotifications () { return false; }
		public virtual void OnChange (bool selfChange) { }
	}
}

namespace Android.Preferences
{
	public static class PreferenceManager
	{
		public static ISharedPreferences GetDefaultSharedPreferences (Context context) { return Device.Current.Preferences; }
	}
}

namespace Android.Provider
{
	public static class Settings
	{
		public const string ActionLocationSourceSettings = "android.settings.LOCATION_SOURCE_SETTINGS";

		public static class System
		{
			public static readonly Android.Net.Uri ContentUri = Android.Net.Uri.Parse ("content://settings/system");
		}
	}

	public static class ContactsContract
	{
		public const string Authority = "com.android.contacts";

		public static class RawContacts
		{
			public static readonly Android.Net.Uri ContentUri = Android.Net.Uri.Parse ("content://com.android.contacts/raw_contacts");
		}

		public static class Data
		{
			public static readonly Android.Net.Uri ContentUri = Android.Net.Uri.Parse ("content://com.android.contacts/data");
		}

		public static class CommonDataKinds
		{
			public static class Organization
			{
				public const string ContentItemType = "vnd.android.cursor.item/organization";
			}

			public static class StructuredPostal
			{
				public const string ContentItemType = "vnd.android.cursor.item/postal-address_v2";
				public const string Street = "data4";
				public const string City = "data7";
				public const string Postcode = "data9";
			}

			public static class Phone
			{
				public const string ContentItemType = "vnd.android.cursor.item/phone_v2";
				public const string Number = "data1";
			}
		}
	}
}
