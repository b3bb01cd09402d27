/*
 * The pager's pages come from a list filled through AddFragment. Positions map straight to list
 * order, and Count follows the list. Fragments must be added before the adapter is set on the
 * pager, or the pager must be notified of the change. The separate listener reports each page
 * change as a pair of previous and new positions.
 */
using System;
using Android.Content;
using Android.Support.V4.App;
using Android.Support.V4.View;
using System.Collections.Generic;

namespace BelleVo.Droid
{
    public class SSTestPagerAdapter : FragmentPagerAdapter
    {
        Context ctx;

        List<Android.Support.V4.App.Fragment> _fragmentList = new List<Android.Support.V4.App.Fragment>();

        public SSTestPagerAdapter(Android.Support.V4.App.FragmentManager fm, Context ctx) : base(fm)
        {
            this.ctx = ctx;
        }

        public override int Count 
        {
            get { return _fragmentList.Count; }
        }

        /// <summary>
        /// FragmentPagerAdapter asks for a position only when it holds no fragment for it yet. An
        /// index beyond the list throws.
        /// </summary>
        public override Android.Support.V4.App.Fragment GetItem (int position)
        {
            return _fragmentList [position];
        }

        public void AddFragment(Android.Support.V4.App.Fragment fragment)
        {
            _fragmentList.Add (fragment);
        }

        /// <summary>
        /// A position out of range throws.
        /// </summary>
        public Android.Support.V4.App.Fragment GetFragment(int position)
        {
            return _fragmentList [position];
        }

        /// <summary>
        /// Returns the live list, so changing it changes the pages without notifying the pager.
        /// </summary>
        public List<Android.Support.V4.App.Fragment> GetFragments()
        {
            return _fragmentList;
        }
    }

    /// <summary>
    /// Calls back with the previous and new positions on each selection. Moving from page 0 to 2
    /// gives (0, 2), and a next move to page 3 gives (2, 3). The first previous value is 0,
    /// whatever page was showing.
    /// </summary>
    public class SSTestPagerAdapterListener : ViewPager.SimpleOnPageChangeListener
    {
        private Action<int,int> _callback;
        private int _index;

        public SSTestPagerAdapterListener (Action<int,int> callback)
        {
            _callback = callback;
            _index = 0;
        }

        public override void OnPageSelected (int position)
        {
            _callback.Invoke (_index , position);
            _index = position;
        }
    }
}
