/*
 * Hosts a two-page store locator, with a list page and a map page that share one view model and
 * are switched by two tab labels instead of swiping. After both pages report they are attached,
 * the activity subscribes to the view model's Ready event and tells both pages a server load is
 * starting. It then loads the stores on a background task. A successful load ends both pages'
 * loading state and starts a device location lookup. An address typed into the search box is
 * geocoded on a separate thread instead. Location results go into the view model with a distance
 * unit, and each page hears of progress through paired calls such as GPSRequest and
 * GPSFoundLocation.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Net.Http;
using System.Text;
using Android.Content;
using Android.Locations;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Android.OS;
using BelleVo;
using AlertDialog = Android.App.AlertDialog;
using Android.App;
using Newtonsoft.Json;


namespace BelleVo.Droid
{
	/// <summary>
	/// Orientation and screen size changes are handled by the running activity, so rotating does
	/// not recreate it, and its fragments and view model stay in place.
	/// </summary>
	[Activity(Label = "SSStoresListActivity", ConfigurationChanges=Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]			
	public class SSStoresListActivity: FragmentActivity, ILocationListener, View.IOnKeyListener
	{
		/// <summary>
		/// True between OnResume and OnPause; the Ready handlers here and in the list fragment do
		/// nothing while it is false.
		/// </summary>
		public bool IsInFront = false;
		/// <summary>
		/// The same instance is passed to both fragments, so a load result or location update
		/// reaches both pages.
		/// </summary>
		private SSListStoreViewModel vm = new SSListStoreViewModel();

		private SSNonSwipeableViewPager mPager;
		private ScreenSlidePagerAdapter mPagerAdapter;
		private SStoresListFragment listFragment;
		private SStoresMapFragment mapFragment;
		private LocationManager locMgr;
		private ImageView dismissButton;

		public bool IsInit;

		private bool InitializedActivity = false;
		/// <summary>
		/// Counts OnFragmentAttacched calls; the load starts the first time the count reaches 2,
		/// and InitializedActivity keeps it from starting again.
		/// </summary>
		private int InitializedFragment = 0;

		protected override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
			SetContentView( Resource.Layout.StoreMainLayout );

			ActionBar.DisplayOptions = ActionBarDisplayOptions.ShowCustom;
			ActionBar.SetCustomView (Resource.Layout.ToolBarTitle);

			TextView title = ActionBar.CustomView.FindViewById<TextView>(Resource.Id.cs_tb_title);
			title.Text = GetString(Resource.String.findstores);

			ImageView homeButton = ActionBar.CustomView.FindViewById<ImageView> (Resource.Id.cs_tb_home);
			homeButton.Click += GoHome;

			// init ViewPager
			mPager = FindViewById<SSNonSwipeableViewPager>(Resource.Id.pager);
			// The adapter is given the instances created here, so GetItem returns the same
			// fragments the activity later calls into.
			mPagerAdapter = new ScreenSlidePagerAdapter(SupportFragmentManager);
			listFragment = new SStoresListFragment (vm);
			mapFragment = new SStoresMapFragment (vm);
			mPagerAdapter.InitFragments (listFragment, mapFragment);
			mPager.Adapter = mPagerAdapter;

			// init tabs manually, else ugly
			TextView tab1 = FindViewById<TextView> (Resource.Id.tab1);
			TextView tab2 = FindViewById<TextView> (Resource.Id.tab2);

			// Switches page without animation; SetStyleOnTouch restyles only on a Down event, so
			// Move and Up just select the same page again.
			tab1.Touch += (object sender, View.TouchEventArgs e) => {
				mPager.SetCurrentItem(0, false);
				SetStyleOnTouch (tab1, tab2, e.Event.Action);
			};

			tab2.Touch += (object sender, View.TouchEventArgs e) => {
				mPager.SetCurrentItem(1, false);
				SetStyleOnTouch (tab2, tab1, e.Event.Action);
			};

			// Paints the starting state with the list tab selected, matching page 0.
			SetStyleOnTouch (tab1, tab2, MotionEventActions.Down);

			// Init location manager
			locMgr = GetSystemService (Context.LocationService) as LocationManager;

			dismissButton = FindViewById<ImageView>(Resource.Id.dismissAdrressEditText);
			// Hides the keyboard, then RemoveDismissIcon clears the address and fades the icon
			// out.
			dismissButton.Click += (sender, e) => {
				EditText et = FindViewById<EditText>(Resource.Id.addressEditText);
				InputMethodManager inputMethodManager = (InputMethodManager)GetSystemService (Context.InputMethodService);
				inputMethodManager.HideSoftInputFromWindow(et.WindowToken, HideSoftInputFlags.None);
				RemoveDismissIcon();
			};

			EditText address = FindViewById<EditText>(Resource.Id.addressEditText);
			address.SetOnKeyListener(this);
			// The first text change fades the dismiss icon in over 100 ms; while it is visible,
			// later changes leave it alone.
			address.TextChanged += (sender, e) => {
				if (dismissButton.Visibility != ViewStates.Visible) {
					dismissButton.Alpha = 0;
					dismissButton.Visibility = ViewStates.Visible;
					dismissButton.Animate().SetDuration(100).Alpha(1).WithEndAction(new Java.Lang.Runnable( () =>  { 
						dismissButton.Alpha = 1; 
					}
					));
				}
			};

			// Starts the same device location lookup that a successful store load starts.
			ImageView gpsImage = FindViewById<ImageView>(Resource.Id.gpsAddressIcon);
			gpsImage.Click += (sender, e) => {
				RegisterForLocationUpdates();
			};

		}

		/// <summary>
		/// This is needed to simulate Tabhost " styleOnTouch" value
		/// </summary>
		private void SetStyleOnTouch (TextView TSelected, TextView TUnselected, MotionEventActions e) {
			// Other actions leave the styling set by the Down that began the touch.
			if (e == MotionEventActions.Down) {
				TSelected.SetBackgroundResource(Resource.Drawable.ic_tab_btn);
				TSelected.SetTextColor (Resources.GetColor (Resource.Color.color_accent));

				TUnselected.SetBackgroundResource(Resource.Drawable.ic_tab_selected_btn);
				TUnselected.SetTextColor (Resources.GetColor (Resource.Color.color_primary));
			}
		}

		/// <summary>
		/// This is rather ugly switch, but we need to enforce that the VM is initialized - hence the call to InitList in the new thread //
		/// </summary>
		public void OnFragmentAttacched() {
			InitializedFragment++;
			// Example: the list attaches (count 1, nothing happens), then the map attaches (count
			// 2), and the subscription and load begin; a later re-attach makes the count 3 and is
			// ignored.
			if (!InitializedActivity && InitializedFragment == 2 /* map AND list fragments */) {
				InitializedActivity = true;
				// The handler may run off the UI thread, so its UI work is posted to the main
				// looper; a result that arrives while the activity is not in front is dropped.
				vm.Ready += (object sender, EventArgs e) => {
					if (IsInFront) {
						Handler h = new Handler(Looper.MainLooper);
						var status = ((SSListStoreViewModel.ReadyEventsArgs)e).Status;
						// ERROR_FAILED_DOWNLOAD_FILE_EXISTS is handled like OK; any other status
						// shows the network error dialog.
						if (status == SSListStoreViewModel.ReadyEventsArgs.StatusStoresRequest.ERROR_FAILED_DOWNLOAD_FILE_EXISTS || status == SSListStoreViewModel.ReadyEventsArgs.StatusStoresRequest.OK) {
							h.Post (new Action( () => {
								Console.WriteLine (SSConstants.TAG + "Stores in vm ready, update the UI");
								listFragment.OnEndConnectionServer ();
								mapFragment.OnEndConnectionServer ();

								RegisterForLocationUpdates ();
							}));
						} else {
							// The dialog cannot be cancelled, and its only button leaves the
							// activity through OnBackPressed.
							AlertDialog.Builder alert = new AlertDialog.Builder(this);
							alert.SetTitle(Resource.String.network_error_title);
							alert.SetCancelable (false);
							alert.SetMessage(Resource.String.network_error_no_connection);
							alert.SetPositiveButton ("OK", delegate (object s, DialogClickEventArgs ev) {
								OnBackPressed();
							});

							h.Post (new Action( () => {
								listFragment.ErrorNoConnection ();
								mapFragment.ErrorNoConnection ();
								alert.Show();
							}));
						}
					}
				};
				// These run before the load task starts, so their posted loading message is queued
				// ahead of any Ready result.
				listFragment.OnConnectServer ();
				mapFragment.OnConnectServer ();
				// The outcome is reported only through the Ready event subscribed above.
				Task.Run( async () => { await vm.InitListStores(new SSNetworkConnection(), SSDataManager.GetInstance()); });
			}
		}

		protected override void OnResume() {
			base.OnResume ();
			// The page view is tracked on the first resume only.
			if (!IsInit) {
				IsInit = true;
				GAService.GetGASInstance ().Track_App_Page (Application.Context, "Store Section");
			}
			IsInFront = true;
		}

        public bool OnKey(View v, Keycode code, KeyEvent e)
        {    
            // Only Enter or Search, and only on key Down, so one press starts one search rather
            // than one on Down and another on Up.
            if ((e != null) && ((e.KeyCode == Keycode.Enter)|(e.KeyCode == Keycode.Search)))
            {
                if (e.Action == KeyEventActions.Down)
                {
                    InputMethodManager imm = (InputMethodManager)GetSystemService(Context.InputMethodService); 
                    imm.HideSoftInputFromWindow(v.ApplicationWindowToken, HideSoftInputFlags.NotAlways);

                    EditText address = FindViewById<EditText>(Resource.Id.addressEditText);
                    UpdateUserAddress (address.Text);

                    listFragment.NewSearch();
                    mapFragment.NewSearch();
                }
            }

            // Returning false leaves the key to the text field's normal handling.
            return false;
        }

		/// <summary>
		/// The fade-out ends at Invisible with alpha 0, so the next typed character fades the icon
		/// in again.
		/// </summary>
		private void RemoveDismissIcon () {
			EditText address = FindViewById<EditText>(Resource.Id.addressEditText);
			address.Text = String.Empty;
			dismissButton.Animate().SetDuration(100).Alpha(0).WithEndAction(new Java.Lang.Runnable(() => { 
				dismissButton.Visibility = ViewStates.Invisible; 
				dismissButton.Alpha = 0;
			}));
		}
		
		/// <summary>
		/// The Geocoder lookup blocks, so it runs on a new thread. An IOException, a null result or
		/// an empty result all show the no-address dialog and mark the search failed on both pages.
		/// </summary>
		public void UpdateUserAddress(String addressText) {
			new System.Threading.Thread (new System.Threading.ThreadStart (delegate {
				Geocoder geo = new Geocoder(this);
				IList<Address> result;
				try {
					result = geo.GetFromLocationName(addressText, 1);
				} catch (Java.IO.IOException) {
					showErrorNoAddressFound ();
					listFragment.NewSearchFailed();
					mapFragment.NewSearchFailed();
					return;
				}
				if (result != null && result.Count > 0) {
					// Only the first match is asked for and used; its coordinates replace the user
					// position in the view model.
					Address returnedAddress = result[0];
					// Dutch uses kilometres and all other languages miles, matching the unit label
					// in SStoresListAdapter.
					vm.UpdateLocation (returnedAddress.Latitude, returnedAddress.Longitude, SSUtils.CurrentLanguage == Language.Dutch ? SSConstants.Kilometres : SSConstants.Miles);
					listFragment.NewSearchDone();
					mapFragment.NewSearchDone();
				} else {
					showErrorNoAddressFound ();
					listFragment.NewSearchFailed();
					mapFragment.NewSearchFailed();
				}
			})).Start ();
		}

		protected void showErrorNoAddressFound () {
			AlertDialog.Builder alert = new AlertDialog.Builder(this);
			alert.SetTitle("Error");
			alert.SetCancelable (false);
			SSNetworkConnection network= new SSNetworkConnection();
			// The message is chosen by connectivity at the time of the error: connected means the
			// address was not found, otherwise no connection.
			if (network.CheckNetworkConnection())
				alert.SetMessage(Resource.String.network_error_no_address_found_message);
			else {
				alert.SetMessage(Resource.String.network_error_no_connection_message);
			}
			alert.SetPositiveButton ("OK", delegate (object s, DialogClickEventArgs e) {
				return ;
			});

			Handler h = new Handler(Looper.MainLooper);
			// Showing is posted to the main looper, so this can be called from the geocoding
			// thread.
			h.Post (new Action( () => {
				alert.Show();
			}));
		}

		protected override void OnPause() {
			base.OnPause ();
			IsInFront = false;
			// Location updates stop while paused; RegisterForLocationUpdates starts them again.
			if (locMgr != null)
				locMgr.RemoveUpdates (this);
		}

		/// <summary>
		/// Both pages enter the locating state first, even if no provider is enabled; the Cancel
		/// button of the settings dialog then switches them to the GPS-disabled message.
		/// </summary>
		private void RegisterForLocationUpdates () {
			listFragment.GPSRequest ();
			mapFragment.GPSRequest ();
			if (locMgr.IsProviderEnabled(LocationManager.GpsProvider) || locMgr.IsProviderEnabled(LocationManager.NetworkProvider)) {
				// Clears this listener's earlier registration before registering again.
				locMgr.RemoveUpdates (this);
				Criteria locationCriteria = new Criteria ();
				locationCriteria.Accuracy = Accuracy.Coarse;
				locationCriteria.PowerRequirement = Power.Medium;
				// Picks the best coarse, medium-power provider, and the true argument limits the
				// choice to enabled providers.
				string locationProvider = locMgr.GetBestProvider(locationCriteria, true);
				
				// With no last known fix, the pages stay in the locating state until
				// OnLocationChanged.
				if (locMgr.GetLastKnownLocation (locationProvider) != null) {
					vm.UpdateLocation (locMgr.GetLastKnownLocation (locationProvider).Latitude, locMgr.GetLastKnownLocation (locationProvider).Longitude, SSUtils.CurrentLanguage == Language.Dutch ? SSConstants.Kilometres : SSConstants.Miles);
					listFragment.GPSFoundLocation ();
					mapFragment.GPSFoundLocation ();
				}
				// Zero minimum time and distance request every update; OnLocationChanged removes
				// them after the first fix it applies.
				locMgr.RequestLocationUpdates (locationProvider, 0, 0, this);
			} else {
				AlertDialog.Builder dialog = new AlertDialog.Builder (this);
				dialog.SetMessage (this.Resources.GetString (Resource.String.enable_gps_in_settings_message));
				dialog.SetPositiveButton ("Settings", (object e, DialogClickEventArgs h) => {
					// On return, OnActivityResult tries registration again whatever the request
					// and result codes.
					this.StartActivityForResult (new Intent (Android.Provider.Settings.ActionLocationSourceSettings), 0);
				});
				dialog.SetNegativeButton ("Cancel", (object e, DialogClickEventArgs h) => {
					listFragment.GPSDisable();
					mapFragment.GPSDisable();
				});
				Handler hand = new Handler (Looper.MainLooper);
				hand.Post (new Action (() => {
					dialog.Show ();
				}));
			}
		}

		protected override void OnActivityResult(int requestCode, Android.App.Result resultCode, Android.Content.Intent data) {
			base.OnActivityResult(requestCode, resultCode, data);
			Handler hand = new Handler ();
			// Posting defers the new registration until this callback has returned.
			hand.Post (() => {
				RegisterForLocationUpdates ();
			});
		}

		public void OnLocationChanged(Location location)
		{
			listFragment.GPSFoundLocation ();
			mapFragment.GPSFoundLocation ();
			// Both pages leave the locating state on any fix, but the position is applied and
			// updates stopped only once the view model has stores; otherwise updates continue and
			// a later fix is tried.
			if (vm.Stores != null && vm.Stores.Count > 0) {
				locMgr.RemoveUpdates (this);
				vm.UpdateLocation (location.Latitude, location.Longitude, SSUtils.CurrentLanguage == Language.Dutch ? SSConstants.Kilometres : SSConstants.Miles);
				Console.WriteLine("Latitude: " + location.Latitude);
				Console.WriteLine("Longitude: " + location.Longitude);
			}
		}

		public void OnProviderEnabled(string provider)
		{
			// Restarts the lookup, which shows the locating message again on both pages.
			RegisterForLocationUpdates();
		}

		public void OnProviderDisabled(string provider)
		{
			// Stops all updates for this listener, even if another provider is still enabled.
			locMgr.RemoveUpdates(this);
		}

		public void OnStatusChanged(string provider, Availability status, Bundle extras)
		{
			Console.WriteLine("status changed");
		}
		// This is required because MainActivity is not on top of it
		private void GoHome(object sender, EventArgs e) {
			Intent intent = new Intent(this, typeof (MainActivity));
			// ClearTop with SingleTop returns to an existing MainActivity in the task and closes
			// the activities above it, instead of stacking a new one.
			intent.SetFlags (ActivityFlags.SingleTop | ActivityFlags.ClearTop);
			StartActivity (intent);
		}

		// private class for tabs handling
		class ScreenSlidePagerAdapter: FragmentStatePagerAdapter
		{
			private SStoresListFragment listFragment;
			private SStoresMapFragment mapFragment;

			public ScreenSlidePagerAdapter( Android.Support.V4.App.FragmentManager fm ) : base( fm ) {
			}

			public void InitFragments(SStoresListFragment listFragment, SStoresMapFragment mapFragment) {
				this.listFragment = listFragment;
				this.mapFragment = mapFragment;
			}

			public override Android.Support.V4.App.Fragment GetItem(int position) {
				// Position 0 is the list, and any other position is the map; the prebuilt
				// instances are returned rather than new fragments.
				return position == 0 ? (Android.Support.V4.App.Fragment)listFragment : (Android.Support.V4.App.Fragment)mapFragment;
			}

			public override int Count
			{
				get { return 2; }
			}
		}
	}
}
