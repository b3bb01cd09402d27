using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Animation;
using BelleVo;
using Android.Content.PM;
using Android.Locations;

namespace BelleVo.Droid
{
	using Android.Support.V4.App;
	using System.Collections.Generic;

	public class SStoresListFragment : Android.Support.V4.App.Fragment {
		private Android.Views.View v;

		private SSListStoreViewModel vm;
		private ListView storesListView;
		private SSTextView message;
		private ProgressBar progress;
		private bool listenersAttached;

		public SStoresListFragment(SSListStoreViewModel vm) : base() {
			this.vm = vm;
		}

		public override void OnAttach(Activity act) {
			base.OnAttach (act);
			// Handlers are added to the shared view model on the first attach only; a re-attached
			// fragment keeps them.
			AttachListenersToVm ();
			((SSStoresListActivity)act).OnFragmentAttacched();
		}

		public void AttachListenersToVm() {
			if (listenersAttached)
				return;
			listenersAttached = true;
			vm.Ready += (object sender, EventArgs e) => {
				// Activity can be null once the fragment is detached, and the event may arrive off
				// the UI thread.
				if (Activity != null && ((SSStoresListActivity) Activity).IsInFront) {
					var h = new Handler(Looper.MainLooper);
					 
					Console.WriteLine(SSConstants.TAG + "Stores in vm ready");
					var status = ((SSListStoreViewModel.ReadyEventsArgs)e).Status;
					if (status == SSListStoreViewModel.ReadyEventsArgs.StatusStoresRequest.ERROR_FAILED_DOWNLOAD_FILE_EXISTS || status == SSListStoreViewModel.ReadyEventsArgs.StatusStoresRequest.OK) {
						h.Post (new Action( () => {
							// IsAdded is checked again inside the post, because the fragment may
							// have detached before the main thread ran it.
							if (IsAdded) {
								Console.WriteLine (SSConstants.TAG + "Stores in vm ready, update the UI");
								UpdateListView (vm.Stores);
							}
						}));
					}
				}
			};

			vm.Changed += (object sender, EventArgs e) => {
				if (Activity != null && ((SSStoresListActivity) Activity).IsInFront) {
					var h = new Handler(Looper.MainLooper);
					h.Post (new Action(() => {
						UpdateListView (vm.Stores);
					}));
				}
			};
		}

		public override void OnResume() {
			base.OnResume ();
			UpdateListView (vm.Stores);
		}

		public override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
			// The instance is kept across configuration changes, so the view-model subscriptions
			// stay; the cached view is dropped with the old activity's view tree.
			RetainInstance = true;
		}

		public override Android.Views.View OnCreateView (Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
		{
			base.OnCreateView (inflater, container, savedInstanceState);
			// The inflated view is cached and returned again on later calls until OnDestroyView,
			// so lookups and the footer are added only once per view.
			if (v == null) {
				v = inflater.Inflate (Resource.Layout.StoreLocatorListLayout, container, false);

				// let's get messase and listview
				message = v.FindViewById<SSTextView> (Resource.Id.message);
				storesListView = v.FindViewById<ListView>(Resource.Id.storelist);

				// Work around for figure out the problem with the scroll bar!
				View footer = new Android.Views.View (Activity);
				// An empty footer adds bottom padding, so the last row can scroll clear of what
				// overlays the list.
				footer.LayoutParameters = new AbsListView.LayoutParams (10, (int)Resources.GetDimension (Resource.Dimension.storelist_footer_height));
				storesListView.AddFooterView (footer);

				progress = v.FindViewById<ProgressBar> (Resource.Id.storeProgressBar);
			}

			return v;
		}

		public override void OnDestroyView ()
		{
			base.OnDestroyView ();
			v = null;
		}

		/**
		* Updates the view based on the value of the storeFinder and userLocation points.
		*/
		void UpdateListView(List<SSStore> stores) {
			if (Activity != null && stores != null) {
				HideMessage ();
				// Only the nearest ten stores are listed; GetRange copes with fewer, for example 4
				// stores gives 4 rows, and an empty list gives no rows.
				var adapter = new SStoresListAdapter (Activity, stores.GetRange(0, Math.Min(10, stores.Count)));
				storesListView.Adapter = adapter;
			}
		}

		// from now on all the methods work if and only if fragment was displayed and it'sworking

		public void HideMessage() {
			Handler h = new Handler (Looper.MainLooper);
			h.Post (new Action (() => {
				// Fields are null until OnCreateView has run; calls made before then have no
				// effect.
				if (message != null && storesListView != null && progress != null) {
					storesListView.Visibility = ViewStates.Visible;
					message.Visibility = ViewStates.Invisible;
					progress.Visibility = ViewStates.Invisible;
				}
			}));
		}

		public void ShowMessage(String msg, bool spin) {
			if (message != null && storesListView != null && progress != null) {
				Handler h = new Handler (Looper.MainLooper);
				h.Post (new Action (() => {
					message.Text = msg;
					storesListView.Visibility = ViewStates.Invisible;
					message.Visibility = ViewStates.Visible;
					if (spin)
						progress.Visibility = ViewStates.Visible;
					else 
						progress.Visibility = ViewStates.Invisible;
				}));
			}
		}

		private void HideAll() {
			if (message != null && storesListView != null && progress != null) {
				HideMessage ();
				ShowList();
			}
		}

		private void ShowList() {
			Handler h = new Handler (Looper.MainLooper);
			h.Post (new Action (() => {
				storesListView.Visibility = ViewStates.Visible;
			}));
		}

		public void OnConnectServer() {
			ShowMessage (Android.App.Application.Context.GetString (Resource.String.updating_stores), true);
		}

		public void OnEndConnectionServer() {
			HideAll();
		}

		public void ErrorNoConnection() {
			HideAll ();
		}

		public void GPSRequest() {
			ShowMessage (Android.App.Application.Context.GetString (Resource.String.locating_message), true);
		}

		public void GPSDisable() {
			ShowMessage (Android.App.Application.Context.GetString (Resource.String.disable_gps_message), false);
		}

		public void GPSFoundLocation() {
			HideMessage();
		}

		public void NewSearch() {
			ShowMessage (Android.App.Application.Context.GetString (Resource.String.find_address), true);
		}

		public void NewSearchDone() {
			HideMessage();
		}

		public void NewSearchFailed() {
			HideMessage();
		}
	}
}
