/*
 * Unit tests for the shared core, run without a device: store-list loading against the local feed
 * and a folder cache, distance sorting, hearing result bands, form checks and range scaling. The
 * store-list test runs one load at a time and brings the feed up or down between loads to choose
 * which source answers.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using BelleVo;
using Xunit;
using Status = BelleVo.SSListStoreViewModel.ReadyEventsArgs.StatusStoresRequest;

namespace BelleVo.Tests
{
	public class CoreTests
	{
		/// <summary>
		/// Runs InitListStores once on a fresh view model and returns the status from its Ready
		/// event along with the stores; status.Value throws if Ready was not raised before the task
		/// completed.
		/// </summary>
		static async Task<(Status, List<SSStore>)> Load (FolderFileManager files, bool online)
		{
			var vm = new SSListStoreViewModel ();
			Status? status = null;
			vm.Ready += (s, e) => status = ((SSListStoreViewModel.ReadyEventsArgs)e).Status;
			await vm.InitListStores (new Connection { Online = online }, SSDataManager.Initialize (files));
			return (status.Value, vm.Stores);
		}

		[Fact]
		public async Task StoreListLoadsFromServerOrCache ()
		{
			// Another test may have left the feed down. The first online load downloads 13 stores,
			// writes the cache once and records an md5.
			Feed.Up ();
			var files = new FolderFileManager (Feed.NewDir ());
			var (status, stores) = await Load (files, true);
			Assert.Equal (Status.OK, status);
			Assert.Equal (13, stores.Count);
			Assert.Equal (1, files.Writes);
			Assert.NotEqual (string.Empty, SSDataManager.GetInstance ().ReadMD5Stores ());

			// The cached md5 goes in the path: the server answers 304 and the cache is not written.
			(status, stores) = await Load (files, true);
			Assert.Equal (Status.OK, status);
			Assert.Equal (1, files.Writes);
			Assert.Equal (13, stores.Count);

			(status, stores) = await Load (files, false);
			Assert.Equal (Status.OK, status);
			Assert.Equal (13, stores.Count);

			// With the server down, an online load falls back to the cached 13 stores. An empty
			// folder yields null stores, and offline with no file has its own status. The finally
			// block restarts the feed for later tests.
			Feed.Down ();
			try {
				(status, stores) = await Load (files, true);
				Assert.Equal (Status.ERROR_FAILED_DOWNLOAD_FILE_EXISTS, status);
				Assert.Equal (13, stores.Count);

				var empty = new FolderFileManager (Feed.NewDir ());
				(status, stores) = await Load (empty, true);
				Assert.Equal (Status.ERROR_FAILED_DOWNLOAD_NOFILE, status);
				Assert.Null (stores);

				(status, stores) = await Load (empty, false);
				Assert.Equal (Status.ERROR_NOFILE_NOCONNECTION, status);
			} finally {
				Feed.Up ();
			}
		}

		[Fact]
		public void UpdateLocationSortsNearestFirstInMilesOrKilometres ()
		{
			var stores = new List<SSStore> {
				new SSStore { StoreName = "Manchester", Latitude = 534808, Longitude = -22426 },
				new SSStore { StoreName = "London", Latitude = 515074, Longitude = -1278 },
			};
			// 515074 reads back as 51.5074, so the property scales the integer down by 10,000.
			Assert.Equal (51.5074, stores [1].Latitude, 4);
			var vm = new SSListStoreViewModel { Stores = stores };
			bool changed = false;
			vm.Changed += (s, e) => changed = true;

			// From (51.75, -1.26), London sorts first at 50 to 53 in the default unit and 81 to 85
			// in kilometres, about 1.6 times as many.
			vm.UpdateLocation (51.75, -1.26);
			Assert.True (changed);
			Assert.Equal (new[] { "London", "Manchester" }, vm.Stores.Select (s => s.StoreName));
			Assert.InRange (vm.Stores [0].DistanceFromUser, 50, 53);

			vm.UpdateLocation (51.75, -1.26, SSConstants.Kilometres);
			Assert.InRange (vm.Stores [0].DistanceFromUser, 81, 85);
		}

		[Theory]
		[InlineData (0.16f, SSHearingTestResulViewModel.HearingTestResults.Normal)]
		[InlineData (0.17f, SSHearingTestResulViewModel.HearingTestResults.Slight)]
		[InlineData (0.39f, SSHearingTestResulViewModel.HearingTestResults.Medium)]
		[InlineData (0.83f, SSHearingTestResulViewModel.HearingTestResults.Significat)]
		public void HearingResultBandsStartAtTheirLowerBound (float speech, SSHearingTestResulViewModel.HearingTestResults expected)
		{
			// Noise is 0, so speech alone picks the band: 0.16 is still Normal, while 0.17, 0.39
			// and 0.83 each start the next band.
			Assert.Equal (expected, new SSHearingTestResulViewModel (speech, 0).Result);
		}

		[Fact]
		public void FormCheckNamesEachBadField ()
		{
			Assert.Equal (string.Empty, SSUtilsCore.ValidateForm ("Mr", "Ann", "Lee", "0123", "ann@mail.example.com"));
			// Each bad field adds a newline and its label in form order, so the empty first name
			// and "ann@mail" give "\nFirst name\nEmail".
			Assert.Equal ("\nFirst name\nEmail", SSUtilsCore.ValidateForm ("Mr", "", "Lee", "0123", "ann@mail"));
			Assert.False (SSUtilsCore.IsValidEmail ("ann.example.com"));
		}

		[Fact]
		public void ChangeScaleMapsBetweenRanges ()
		{
			// 5 on 0..10 maps to 50 on 0..100, and 25 on 0..100 maps to 0.25 on 0..1.
			Assert.Equal (50f, SSUtilsCore.ChangeScale (0, 10, 0, 100, 5));
			Assert.Equal (0.25f, SSUtilsCore.ChangeScale (0, 100, 0, 1, 25));
		}
	}
}
