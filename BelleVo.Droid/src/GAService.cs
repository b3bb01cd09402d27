using Android.Content;
using Android.Gms.Analytics;

namespace BelleVo.Droid
{
	/// <summary>
	/// The app's analytics wrapper: one tracker, made by Initialize, sends the page views and the
	/// events of every screen.
	/// </summary>
	public class GAService
	{
		private static GAService instance;
		private Tracker tracker;

		public static GAService GetGASInstance ()
		{
			if (instance == null) {
				instance = new GAService ();
			}
			return instance;
		}

		public void Initialize (Context ctx)
		{
			tracker = GoogleAnalytics.GetInstance (ctx).NewTracker (SSConstants.GoogleAnalitycsID);
		}

		public void Track_App_Page (Context ctx, string page)
		{
			tracker.SetScreenName (page);
			tracker.Send (new HitBuilders.ScreenViewBuilder ().Build ());
		}

		public void Track_App_Event (Context ctx, string action, string label)
		{
			tracker.Send (new HitBuilders.EventBuilder ().SetAction (action).SetLabel (label).Build ());
		}
	}
}
