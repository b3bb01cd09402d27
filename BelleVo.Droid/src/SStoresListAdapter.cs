/*
 * Binds stores to list rows, each showing a 1-based index and "name (distance unit)" text built
 * once in the constructor. A row click serializes that row's store to JSON and starts
 * SSContactUsActivity with it in the "store" extra, so the receiving activity must deserialize
 * that key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BelleVo;
using Android.Views;
using Android.Widget;
using Android.Graphics.Drawables;
using Android.Animation;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Java.Lang;
using Android.OS;
using Newtonsoft.Json;

namespace BelleVo.Droid
{
	public class SStoresListAdapter: BaseAdapter<string>, View.IOnClickListener
	{
		private List<string> storesName;
		private List<SSStore> stores;
		private Context context;
		public SStoresListAdapter( Context context, List<SSStore> items ) {
			// The closing parenthesis is part of the suffix. For example, a store at 3.2 shows as
			// "Name (3.2 km)" in Dutch and "Name (3.2 mi)" otherwise.
			string unit = SSUtils.CurrentLanguage == Language.Dutch ? " km)" : " mi)";
			this.context = context;
			// storesName and stores stay index-aligned, so position n gives both the row text and
			// the store.
			this.storesName = items.Select(s => s.StoreName + " (" + s.DistanceFromUser + unit).ToList();
			this.stores = items;
		}

		public class ViewHolder : Java.Lang.Object
		{
			public TextView Name { get; set; }
			public TextView Index { get; set; }
			public SSStore Store { get; set; }
		}

		public override long GetItemId(int position) {
			return position;
		}

		public override string this[int position] {
			get {
				return storesName[position];
			}
		}
		
		public override int Count {
			get {
				return stores.Count;
			}
		}
		
		public override View GetView (int position, View convertView, ViewGroup parent)
		{
			SStoresListAdapter.ViewHolder holder = null;
			View finalView = convertView;

			holder = new ViewHolder ();

			LayoutInflater inflator = LayoutInflater.From (context);
			finalView = inflator.Inflate (Resource.Layout.storelist_row_layout, null);
			holder.Name = finalView.FindViewById<TextView> (Resource.Id.name);
			holder.Index = finalView.FindViewById<TextView> (Resource.Id.index);
			// The store is kept in the row's tag so OnClick can find it from the clicked view
			// alone.
			holder.Store = stores [position];
			finalView.Tag = holder;

			// set text
			string s = storesName [position];
			holder.Name.Text = s;
			
			// Positions are shown 1-based: position 0 shows "1".
			holder.Index.Text = "" + (position + 1);
			finalView.SetOnClickListener (this);
			return finalView;
		}

		public void OnClick (View v) {
			SStoresListAdapter.ViewHolder holder = (SStoresListAdapter.ViewHolder)v.Tag;
			Intent intent = new Intent (this.context, typeof(SSContactUsActivity));
			// Intent extras carry the store as a JSON string rather than as an object.
			var serializedStore = JsonConvert.SerializeObject (holder.Store);
			intent.PutExtra ("store", serializedStore);
			this.context.StartActivity (intent);
		}
	}
}
