// Stand-in for the Java.* and Android.Runtime bindings of Mono.Android: plain .NET classes with the
// members that the app calls; nothing here talks to a Java VM.
using System;
using System.Text.RegularExpressions;

namespace Java.Lang
{
	public interface ICharSequence { }

	public class Object : IDisposable
	{
		public Object () { }
		public Object (IntPtr handle, Android.Runtime.JniHandleOwnership transfer) { }
		/// <summary>
		/// Does nothing here; in Mono.Android, Dispose releases the object's reference to its Java
		/// peer.
		/// </summary>
		public void Dispose () { }
		public static implicit operator Object (string value) { return value == null ? null : new JavaString (value); }
	}

	class JavaString : Object, ICharSequence
	{
		readonly string value;
		public JavaString (string value) { this.value = value; }
		public override string ToString () { return value; }
	}

	public interface IRunnable { void Run (); }

	public class Runnable : Object, IRunnable
	{
		readonly Action action;
		public Runnable (Action action) { this.action = action; }
		public void Run () { action (); }
	}
}

namespace Java.IO
{
	public class IOException : Exception
	{
		public IOException (string message) : base (message) { }
	}

	public class File : Java.Lang.Object
	{
		public File (string path) { Path = path; }
		public string Path { get; private set; }
	}

	public class FileDescriptor : Java.Lang.Object
	{
		internal string Path;
	}
}

namespace Java.Util
{
	public class Locale : Java.Lang.Object
	{
		public static Locale Default { get { return new Locale { Language = StandIn.Device.Current.Locale.Split ('-', '_') [0].ToLowerInvariant () }; } }
		public string Language { get; private set; }
	}

	public class TimeZone : Java.Lang.Object
	{
		public static TimeZone Default { get { return new TimeZone (); } }
	}

	public enum CalendarField { Year = 1, DayOfYear = 6 }

	public class Calendar : Java.Lang.Object
	{
		DateTime now = DateTime.Now;
		/// <summary>
		/// The zone is ignored: the calendar holds the host's local time taken at construction,
		/// where Android's Calendar uses the given zone.
		/// </summary>
		public static Calendar GetInstance (TimeZone zone) { return new Calendar (); }
		public int Get (CalendarField field) { return field == CalendarField.Year ? now.Year : now.DayOfYear; }
	}
}

namespace Java.Util.Regex
{
	public class Pattern : Java.Lang.Object
	{
		internal System.Text.RegularExpressions.Regex regex;
		public Matcher Matcher (string input) { return new Matcher { match = regex.Match (input) }; }
	}

	public class Matcher : Java.Lang.Object
	{
		internal Match match;
		Match current;
		public bool Find ()
		{
			current = current == null ? match : current.NextMatch ();
			return current.Success;
		}
		public string Group () { return current.Value; }
	}
}

namespace Android.Runtime
{
	public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1 }

	public static class ResourceIdManager
	{
		public static void UpdateIdValues () { }
	}
}

namespace Android.Hardware
{
	/// <summary>Only here so that the app's `using Android.Hardware;` compiles.</summary>
	public static class Unused { }
}

namespace Android.Database.Sqlite
{
	/// <summary>Only here so that the app's `using Android.Database.Sqlite;` compiles.</summary>
	public static class Unused { }
}
