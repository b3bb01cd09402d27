/*
 * Instruction page whose layout is chosen by the index passed in its arguments: 0, 1 and 2 select
 * the three layouts in order.
 */
using System;

using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Hardware;
using Android.Media;

namespace BelleVo.Droid {
	public class SSTestInstructionsFragment : Fragment {
		int index;

		int[] layouts = new int[]{ Resource.Layout.TestInstructionFragment2, Resource.Layout.TestInstructionFragment3, Resource.Layout.TestInstructionFragment4 };

		public SSTestInstructionsFragment (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {
		}

		public SSTestInstructionsFragment() : base() {}

		public static SSTestInstructionsFragment NewInstance(int index) {


			SSTestInstructionsFragment frag = new SSTestInstructionsFragment();
			// The index goes in the arguments bundle, which Android restores when it re-creates
			// the fragment through the empty constructor.
			Bundle b = new Bundle ();
			b.PutInt ("index", index);
			frag.Arguments = b;
			return frag;
		}

		public override void OnCreate(Bundle savedInstanceState) {
			base.OnCreate(savedInstanceState);

			Bundle args = Arguments;
			if (args != null) {
				index = args.GetInt ("index");
			}
		}

		public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState) {

			base.OnCreateView (inflater, container, savedInstanceState);

			// An index outside 0 to 2 throws here; with no arguments, the index stays 0.
			var view = inflater.Inflate (layouts[index], container, false);

			return view;
		}

	}
}
