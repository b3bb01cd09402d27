/*
 * Last tutorial page: it inflates the closing layout and passes the start button's press to the
 * hosting SSTestInstructionsActivity.
 */
using System;

using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Media;
using Android.Hardware;
using Android.Net;
using Android.Content.PM;
using Android.Text;
using Android.Text.Style;

namespace BelleVo.Droid {

	public class SSTestInstructionsFragmentFinal : Fragment {

		public SSTestInstructionsFragmentFinal (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {
		}

		/// <summary>
		/// The empty constructor lets Android re-create this fragment; NewInstance just calls it,
		/// since this page takes no arguments.
		/// </summary>
		public SSTestInstructionsFragmentFinal() : base() {}

		public static SSTestInstructionsFragmentFinal NewInstance() {
			return new SSTestInstructionsFragmentFinal();
		}

		public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState) {

			base.OnCreateView (inflater, container, savedInstanceState);

			var view = inflater.Inflate (Resource.Layout.TestInstructionFragment5, container, false);

			SSButton startCheck = view.FindViewById<SSButton> (Resource.Id.TestInstructionButtonStartTestInstruction);
			startCheck.OnPressed += delegate {
				startCheck.Clickable=false;
				// Activity is null once the fragment is detached, in which case the press does
				// nothing. The cast requires SSTestInstructionsActivity as the host.
				if (Activity !=null){
					((SSTestInstructionsActivity)Activity).OnPressButtonPressed(this, null);
				}
			};

			return view;
		}



	}
}
