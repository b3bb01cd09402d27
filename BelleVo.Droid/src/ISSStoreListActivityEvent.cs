/*
 * Declares callbacks for the store list's server connection, GPS location state, and search start,
 * completion and failure.
 */
namespace BelleVo.Droid
{
	public interface ISSStoreListActivityEvent
	{
		void OnConnectServer ();
		void OnEndConnectionServer ();
		void ErrorNoConnection ();
		void GPSRequest ();
		void GPSDisable ();
		void GPSFoundLocation ();
		void NewSearch ();
		void NewSearchDone ();
		void NewSearchFailed ();
	}
}
