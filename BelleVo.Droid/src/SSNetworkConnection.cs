/*
 * Reports whether the device has an active network that is connected or connecting, using the
 * system ConnectivityManager. No active network counts as offline.
 */
using Android.App;
using Android.Net;

namespace BelleVo.Droid
{
	public class SSNetworkConnection : INetworkConnection
	{
		public SSNetworkConnection ()
		{
		}

		public bool CheckNetworkConnection (){
			var connectivityManager = (ConnectivityManager)Application.Context.GetSystemService(Android.Content.Context.ConnectivityService);
			var activeConnection = connectivityManager.ActiveNetworkInfo;
			if ((activeConnection != null) && activeConnection.IsConnectedOrConnecting){
				return true;
			}
			
			return false;
		}
	}
}
