/*
 * Loads the store list and reports the outcome through Ready, then sorts the list by distance from
 * the user and raises Changed. When online it starts a download with a new SSRequestManager and
 * then rereads the stores from the file, whether or not the download succeeded. When offline it
 * reads only the cached file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace BelleVo
{
	public class SSListStoreViewModel
	{
		public EventHandler Ready;
		public EventHandler Changed;

		public class ReadyEventsArgs : EventArgs
		{
			public enum StatusStoresRequest
            {
                OK, 
                ERROR_NOFILE_NOCONNECTION,
                ERROR_FAILED_DOWNLOAD_FILE_EXISTS,
                ERROR_FAILED_DOWNLOAD_NOFILE
			};
			public StatusStoresRequest Status;

			public ReadyEventsArgs(StatusStoresRequest status)
			{
				Status = status;
			}

		}

		private List<SSStore> stores;
		public List<SSStore> Stores
		{
			get{ return stores; }
			set{ stores = value; stores = value; }
		}




		public SSListStoreViewModel ()
		{
		}



		public async Task InitListStores (INetworkConnection conn, SSDataManager dataManager)
		{	
            if (conn.CheckNetworkConnection()) {
                SSRequestManager requestManager = new SSRequestManager();
                // The list is read before Ready is checked, so stores is loaded even when nobody
                // subscribes.
                requestManager.RequestEnd += (sender, e) => {
                    stores = dataManager.ReadShopsListFile();
                    if (Ready == null)
                        return;
                    if (((RequestEndEventArgs)e).Result == SSRequestManager.RequestResult.OK) {
                        Ready(this, new ReadyEventsArgs(ReadyEventsArgs.StatusStoresRequest.OK));
                    }
                    else {
                        // A failed download can still leave an earlier saved file, so a non-null
                        // list means callers get older data rather than none.
                        if (stores != null)
                            Ready(this, new ReadyEventsArgs(ReadyEventsArgs.StatusStoresRequest.ERROR_FAILED_DOWNLOAD_FILE_EXISTS));
                        else
                            Ready(this, new ReadyEventsArgs(ReadyEventsArgs.StatusStoresRequest.ERROR_FAILED_DOWNLOAD_NOFILE));
                    }
                };

                if (!requestManager.IsDataDownloading)
                    await requestManager.DownloadShopList(dataManager);
            }
            else
            {
                stores = dataManager.ReadShopsListFile();
                if (Ready != null)
                {
                    if(stores != null) Ready(this, new ReadyEventsArgs(ReadyEventsArgs.StatusStoresRequest.OK));
                    else Ready(this, new ReadyEventsArgs(ReadyEventsArgs.StatusStoresRequest.ERROR_NOFILE_NOCONNECTION));
                }
            }
            

            
		}


		public void UpdateLocation(double lat, double lon, char unit = SSConstants.Miles)
		{
			// Without a loaded list, no distances are computed and Changed is not raised.
			if (stores != null) {
				foreach (SSStore store in stores) {

					store.DistanceFromUser = SSUtilsCore.Distance (lat, lon, store.Latitude, store.Longitude, unit);

				}

				// The sort key is the rounded DistanceFromUser, so stores within 0.005 of each
				// other tie, and OrderBy's stable sort keeps them in file order.
				stores = stores.OrderBy (o => o.DistanceFromUser).ToList ();


				if (Changed != null) {
					Changed (this, null);
				}
			}
		}

	}
}
