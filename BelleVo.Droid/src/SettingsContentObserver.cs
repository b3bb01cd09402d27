/*
 * Content observer that asks the attached hearing-test activity to check the volume on each change
 * notification; if act is unset, changes are ignored.
 */
using Android.Database;
using Android.Database.Sqlite;
using Android.OS;
using Android.Provider;

namespace BelleVo.Droid
{
	public class SettingsContentObserver : ContentObserver {

		public SSHearingTestActivity act;

		public SettingsContentObserver(Handler handler) : base(handler){ }

		public override bool DeliverSelfNotifications () {
			return base.DeliverSelfNotifications ();
		}

		public override void OnChange (bool selfChange)
		{
			base.OnChange (selfChange);
			if (act != null) {
				act.CheckVolume ();
			}
		}
	}
}
