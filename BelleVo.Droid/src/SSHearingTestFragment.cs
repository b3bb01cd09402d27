/*
 * Each instance shows one test step: its description, a slider set from the step's SelectValue,
 * and a Next button. The step arrives as JSON in the arguments, so the fragment works on its own
 * copy. It reports slider moves to the host's OnSliderChanged with the step index, and Next
 * presses to the host's OnPressButtonPressed.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json;

namespace BelleVo.Droid
{
    public class SSHearingTestFragment : Android.Support.V4.App.Fragment
    {
        SSSeekBar levelBar;
        SSHearingTestStepViewModel vm;

        /// <summary>
        /// Arguments are kept across fragment recreation, so OnCreate can always rebuild the step
        /// from them.
        /// </summary>
        public static SSHearingTestFragment NewInstance (SSHearingTestStepViewModel vm)
        {
            var fragment = new SSHearingTestFragment ();
            var args = new Bundle ();
            args.PutString ("vm", JsonConvert.SerializeObject (vm));
            fragment.Arguments = args;
            return fragment;
        }

        public override void OnCreate (Bundle savedInstanceState)
        {
            base.OnCreate (savedInstanceState);
            var args = this.Arguments;
            if (args != null)
            {
                vm = JsonConvert.DeserializeObject<SSHearingTestStepViewModel> (args.GetString ("vm"));
            }
        }

        public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.SSHearingTestInfo, container, false);
            var text = view.FindViewById<SSTextView> (Resource.Id.sshearingtest_txt_info);
            text.Text = vm.DescriptionStep;
            levelBar = view.FindViewById<SSSeekBar> (Resource.Id.sshearingtest_slider);
            // Maps the 0 to 1 value to slider progress, so 0.5 becomes 50. OnSliderChanged
            // reverses this by dividing by 100.
            levelBar.Progress = (int)(vm.SelectValue * 100);
            levelBar.ProgressChanged += (sender, e) =>
            {
                // Activity is null while the fragment is detached. The cast expects the host to be
                // SSHearingTestActivity.
                if(Activity != null)
                {
                    ((SSHearingTestActivity)Activity).OnSliderChanged(this, new ProgressChangedEvents(e.Progress, vm.Index));
                }
            };
            SSButton next = view.FindViewById<SSButton> (Resource.Id.sshearingtest_btn_next);
            next.OnPressed += (sender, e) =>
            {
                // Making the button non-clickable makes SSButton ignore later touches. Nothing
                // here sets it back, so each page's Next works once. nextLock is static, so
                // presses from different step fragments never run the locked block at the same
                // time.
                next.Clickable = false;
                lock(nextLock)
                {
                    Console.WriteLine("Pressed Continue button");
                    if(Activity != null)
                    {
                        ((SSHearingTestActivity)Activity).OnPressButtonPressed(this, null);
                    }
                }
            };
            return view;
        }

        static readonly object nextLock = new object();

        public class ProgressChangedEvents : EventArgs
        {
            public int ProgressValue;
            public int Step;
            public ProgressChangedEvents(int value, int step)
            {
                ProgressValue = value;
                Step = step;
            }
        }
    }
}
