/*
 * A ViewPager that cannot be swiped by default. While pagingEnabled is false, both touch handling
 * and interception return false, so gestures go on to other views and pages change only from code.
 * SetPagingEnabled(true) brings back normal ViewPager touch handling.
 */
using System;

using Android.Content;
using Android.Util;
using Android.Views;
using Android.Support.V4.View;

namespace BelleVo.Droid
{
	public class SSNonSwipeableViewPager : ViewPager
	{
		bool pagingEnabled;

		/// <summary>
		/// Used by Xamarin when wrapping an existing Java instance; pagingEnabled keeps its default
		/// of false.
		/// </summary>
		public SSNonSwipeableViewPager(IntPtr handle, Android.Runtime.JniHandleOwnership transfer): base(handle, transfer)
		{
		}

		public SSNonSwipeableViewPager (Context context, IAttributeSet attrs) : base (context,attrs)
		{
			this.pagingEnabled = false;
		}


		public override bool OnTouchEvent (MotionEvent e)
		{
			if (this.pagingEnabled) {
				return base.OnTouchEvent (e);
			}

			return false;
		}

		public override bool OnInterceptTouchEvent (MotionEvent ev)
		{
			if (this.pagingEnabled) {
				return base.OnInterceptTouchEvent(ev);
			}

			return false;
		}

		public void SetPagingEnabled(bool enabled)
		{
			this.pagingEnabled = enabled;
		}
	}
}
