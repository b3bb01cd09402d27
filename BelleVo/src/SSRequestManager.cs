/*
 * Downloads the store list JSON, saves it through SSDataManager, and then raises RequestEnd with
 * OK or ERROR. The hash of the cached list is appended to the URL. A 304 Not Modified reply keeps
 * the existing file and still counts as OK. Any exception, timeout or other status ends as ERROR.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace BelleVo
{
	public class RequestEndEventArgs : EventArgs
	{
		public SSRequestManager.RequestResult Result;
		public string Error;

		public RequestEndEventArgs (SSRequestManager.RequestResult r, string e)
		{
			Result = r;
			Error = e;
		}
	}






	public class SSRequestManager
	{
		public EventHandler RequestEnd;
		private static SSRequestManager instance = null;
		private bool isShopListDownloading;

		public enum RequestResult
		{
			OK,
			ERROR
		}

		public SSRequestManager ()
		{
		}


		public bool IsDataDownloading {
			set{ isShopListDownloading = value; }
			get{ return isShopListDownloading; }
		}


		public async Task DownloadShopList (SSDataManager dataManager)
		{
			isShopListDownloading = true;

			try {


                string md5_old = dataManager.ReadMD5Stores();
                // An empty hash leaves the bare base URL, while a hash such as abc becomes "/abc".
                md5_old = md5_old == string.Empty ? md5_old : "/" + md5_old;
				using var httpClient = new HttpClient ();
				// After seven seconds HttpClient cancels the request, so the awaited task throws
				// and the catch below handles it.
				httpClient.Timeout = TimeSpan.FromSeconds (7);
                using var request = new HttpRequestMessage (HttpMethod.Get, SSConstants.UrlStoreList + md5_old);
				HttpResponseMessage response = null;
                var task = httpClient.SendAsync (request);
                await task;
                if (await Task.WhenAny(new Task[]{task, Task.Delay(TimeSpan.FromSeconds(8))})!= task || task.IsFaulted)
                {
                    throw new Exception ();
                }
                response = task.Result;
				if (response != null && response.StatusCode == System.Net.HttpStatusCode.OK) {
					// Get the response
					var jsonResponse = await response.Content.ReadAsStringAsync ();
					dataManager.WriteFile (jsonResponse);
				}
				else if (response != null && response.StatusCode == System.Net.HttpStatusCode.NotModified)
				{
					// do nothing
				}
				else {
					throw new Exception ();
				}



			} catch (Exception) {
				isShopListDownloading = false;
				if (RequestEnd != null) {
					RequestEnd (this, new RequestEndEventArgs (RequestResult.ERROR, string.Empty));
					// RequestEnd is cleared after it is raised, so subscribers hear about a
					// download at most once and a later download needs new handlers.
					RequestEnd = null;
				}

				return;
			}

			isShopListDownloading = false;
			if (RequestEnd != null) {
				RequestEnd (this, new RequestEndEventArgs (RequestResult.OK, string.Empty));
				RequestEnd = null;
			}
		}


	}

}
