/*
 * Shows stores from a shared view model on a Google map, and opens a store's contact screen from
 * its marker popup. The view model's Ready and Changed events post GetMapAsync to the main thread.
 * Each resulting OnMapReady clears the map, adds markers for up to ten stores and moves the
 * camera. Each marker's title is the store id, which the popup adapter and the click handler use
 * to find the store again.
 */
using System;

using Android.OS;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Newtonsoft.Json;
using System.Collections.Generic;
using Android.Gms.Common;

namespace BelleVo.Droid {

	public class SStoresMapFragment : SupportMapFragment, IOnMapReadyCallback {

		SSListStoreViewModel vm;
		GoogleMap map;
		bool listenersAttached;

		public SStoresMapFragment(SSListStoreViewModel vm){
			this.vm = vm;
		}

		public void OnMapReady (GoogleMap googleMap){

			// OnMapReady runs again on every Ready or Changed event, so the markers from the last
			// pass are cleared first, and the click handlers are added to each map only once.
			googleMap.Clear ();
			if (map != googleMap) {
				map = googleMap;
				googleMap.InfoWindowClick += (object sender, GoogleMap.InfoWindowClickEventArgs e) => {
					Intent intent = new Intent(Android.App.Application.Context, typeof(SSContactUsActivity));
					// The marker title holds the store id as text, so comparing it with
					// StoreId.ToString() finds the clicked store. The store is passed to the
					// contact screen as JSON under the "store" extra.
					SSStore store = vm.Stores.Find(o => o.StoreId.ToString() == e.Marker.Title);
					string serializedStore = JsonConvert.SerializeObject(store);
					intent.PutExtra("store", serializedStore);
					Activity.StartActivity(intent);
				};

				googleMap.MarkerClick += (object sender, GoogleMap.MarkerClickEventArgs e) => {
					e.Marker.ShowInfoWindow();
					// Setting Handled stops the map's default click behaviour, so the popup opens
					// without the camera moving to the marker.
					e.Handled = true;
				};
			}

			if (vm != null && vm.Stores != null && vm.Stores.Count > 0) {
				googleMap.SetInfoWindowAdapter (new PopupAdapter(LayoutInflater.From (Android.App.Application.Context), vm.Stores));
                AddMarkers(googleMap);


                LatLng cameraTarget = new LatLng(this.vm.Stores[0].Latitude, this.vm.Stores[0].Longitude);
				googleMap.MoveCamera (CameraUpdateFactory.NewLatLngZoom (cameraTarget, 11));
			} else {
				// No data, lets show the whole UK
				LatLng cameraTarget = new LatLng(55.3630985, -3.4433238);
				googleMap.MoveCamera (CameraUpdateFactory.NewLatLngZoom (cameraTarget, 5.0f));
			}
		}

        private void AddMarkers(GoogleMap googleMap)
        {
            // At most ten stores get markers, and each gets two at the same spot, with the large
            // icon added before the small one. For example, 25 stores give 20 markers and 3 stores
            // give 6.
            int count = Math.Min(10, vm.Stores.Count);
            foreach(SSStore store in vm.Stores.GetRange(0, count))
            {
                MarkerOptions markerOptions = new MarkerOptions();
                markerOptions.SetPosition(new LatLng(store.Latitude, store.Longitude));
                markerOptions.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Drawable.ic_storemarker_big));
                markerOptions.SetTitle("" + store.StoreId);
                googleMap.AddMarker(markerOptions);
            }

            foreach (SSStore store in vm.Stores.GetRange(0, count))
            {
                MarkerOptions markerOptions = new MarkerOptions();
                markerOptions.SetPosition(new LatLng(store.Latitude, store.Longitude));
                markerOptions.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Drawable.ic_storemarker));
                markerOptions.SetTitle("" + store.StoreId);
                googleMap.AddMarker(markerOptions);
            }

        }

		public override void OnCreate(Bundle savedInstanceState) {
			base.OnCreate(savedInstanceState);
            // Retaining the fragment keeps vm, map and listenersAttached across rotation instead
            // of rebuilding them.
            RetainInstance = true;
		}

		public override void OnAttach(Activity act) {
			base.OnAttach(act);
			// The host activity is notified after the listeners are attached. The cast below means
			// this fragment must be hosted by SSStoresListActivity.
			AttachListenersToVm();

			((SSStoresListActivity) act).OnFragmentAttacched();
		}

		//Attaches the events of the view model to the implemented events, once, as a retained
		//fragment is attached again after a configuration change.
		public void AttachListenersToVm() {
			if (listenersAttached)
				return;
			listenersAttached = true;

			vm.Ready += delegate {
				// GetMapAsync must run on the main thread, so it is posted to the main looper
				// whichever thread raised the event.
				Handler handler = new Handler (Looper.MainLooper);
				handler.Post (() => {
					GetMapAsync(this);
				});

			};
			vm.Changed += delegate {
				Handler handler = new Handler (Looper.MainLooper);
				handler.Post (() => {
					GetMapAsync(this);
				});

			};
		}

		/// <summary>
		/// Empty store-list event handlers; each one ignores the call.
		/// </summary>
		public void OnConnectServer () {}
		public void OnEndConnectionServer () {}
		public void ErrorNoConnection () {}
		public void GPSRequest () {}
		public void GPSDisable () {}
		public void GPSFoundLocation () {}
		public void NewSearch () {}
		public void NewSearchDone () {}
		public void NewSearchFailed () {}

    }

    /// <summary>
    /// Builds the marker popup from the store list it was given when it was set. A new adapter
    /// replaces it on each OnMapReady that has stores.
    /// </summary>
    class PopupAdapter : Java.Lang.Object, GoogleMap.IInfoWindowAdapter
    {
        LayoutInflater inflater = null;
        List<SSStore> allMarkers;

        //Initialized the Adapter
        public PopupAdapter(LayoutInflater inflater, List<SSStore> allMarkers)
        {
            this.inflater = inflater;
            this.allMarkers = allMarkers;
        }

        //Create the custom pop-up
        public Android.Views.View GetInfoWindow(Marker marker)
        {
            SSStore store = allMarkers.Find(o => o.StoreId.ToString() == marker.Title);
            var popup = inflater.Inflate(Resource.Layout.BookTestMarkerPopup, null);
            popup.Tag = marker.Title;

            TextView title = (TextView)popup.FindViewById(Resource.Id.BookTestMarkerPopupTitle);
            title.Text = store.StoreName;
            return popup;
        }

        public Android.Views.View GetInfoContents(Marker marker)
        {
            // Returning null is fine here: the map only asks for contents when GetInfoWindow
            // returns null, which this adapter never does.
            return null;
        }
    }
}
