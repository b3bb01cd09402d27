/*
 * Keeps one JSON text file, data.json, in the app's private files directory, and keeps a per-day
 * count of sent mails in the default shared preferences. WriteFile and ReadFile hold the lock
 * object the caller passes in, so they only exclude each other when callers pass the same object.
 * UpdateCounterMails adds one to today's count, and CanSendEmail compares that count with the
 * daily limit.
 */
using System;
using System.IO;
using Android.Content;
using Android.Preferences;



namespace BelleVo.Droid
{
	public class SSFileManager : ISSFileManager
	{
		/// <summary>
		/// CanSendEmail allows a send while today's count plus one stays at or below this value, so
		/// ten recorded mails in one day block the eleventh.
		/// </summary>
		private static int LimitMailsForDay = 10;
		public SSFileManager ()
		{
		}

		public void WriteFile(string content, Object lck){
			lock (lck) {
				var context = Android.App.Application.Context;
				var documentsPath = context.FilesDir.Path;
				var filePath = System.IO.Path.Combine (documentsPath, "data.json");
				File.WriteAllText (filePath, content);
			}

		}

		public string ReadFile(Object lck){
			lock (lck) {
				var context = Android.App.Application.Context;
				var documentsPath = context.FilesDir.Path;
				var filePath = System.IO.Path.Combine (documentsPath, "data.json");
				if (File.Exists(filePath)) {
					return File.ReadAllText(filePath);
				} else {
					// Returns null, not an empty string, when nothing has been written yet.
					return null;
				}
			}

		}

		/// <summary>
		/// Counts are stored under the year and day-of-year as the key, for example "2026-348";
		/// old keys are never removed.
		/// </summary>
		public static void UpdateCounterMails(Android.Content.Context ctx){
			var sp = PreferenceManager.GetDefaultSharedPreferences (ctx);
			var spe = sp.Edit ();

			var date = Java.Util.Calendar.GetInstance (Java.Util.TimeZone.Default);
			var mailsSent = sp.GetInt (date.Get (Java.Util.CalendarField.Year) + "-" + date.Get (Java.Util.CalendarField.DayOfYear), 0);
			mailsSent++;
			spe.PutInt (date.Get (Java.Util.CalendarField.Year) + "-" + date.Get (Java.Util.CalendarField.DayOfYear), mailsSent);

			// Apply updates the in-memory preferences at once and writes them to disk in the
			// background.
			spe.Apply ();
		}

		public static Boolean CanSendEmail(Android.Content.Context ctx){

			var sp = PreferenceManager.GetDefaultSharedPreferences (ctx);
			var date = Java.Util.Calendar.GetInstance (Java.Util.TimeZone.Default);

			var canSend = false;
			var mailsSent = sp.GetInt (date.Get (Java.Util.CalendarField.Year) + "-" + date.Get (Java.Util.CalendarField.DayOfYear), 0);
			// Example: with 9 counted today, 9 + 1 = 10 passes; with 10 counted, 11 fails. A new
			// day gives a new key, which starts at 0.
			if (mailsSent + 1 <= LimitMailsForDay) {
				canSend = true;
			}


			return canSend;

		}
	}
}
