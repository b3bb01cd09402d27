/*
 * The hearing test runs as one fragment per step view model. The fragments sit in a pager that the
 * user cannot swipe, because OnTouch consumes every touch. A fragment's Next press calls
 * OnPressButtonPressed, which advances the pager and the nav bar. The nav bar's animation start
 * plays the new step's sound, and its end at step 4 sends the speech and restaurant-noise values
 * to the results screen. OnResume registers the headset receiver and settings observer and OnPause
 * removes them, while pausing and resuming sounds follows each view model's IsPlaying flag.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Database;
using Android.Media;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json;
using System.Threading;
using System.Threading.Tasks;

namespace BelleVo.Droid
{
    /// <summary>
    /// Runs four steps (speech, restaurant noise, traffic noise, white noise) in a pager driven by the nav bar.
    /// Swiping is blocked, and finishing the last step opens the results screen.
    /// </summary>
    [Activity(Label = "SSHearingTestActivity")]
    public class SSHearingTestActivity : FragmentActivity, View.IOnTouchListener
    {
        /// <summary>
        /// Turns headset plug broadcasts into plugged and unplugged events. The first broadcast
        /// this instance gets is dropped through init. The headset plug broadcast is sticky, so
        /// registering delivers the current state at once, and OnResume checks that state itself.
        /// </summary>
        [BroadcastReceiver(Enabled = true)]
        [IntentFilter(new[] { Intent.ActionHeadsetPlug }, Categories = new[] { "@PACKAGE_NAME@" })]
        public class HeadsetEventReceiver : BroadcastReceiver
        {
            public EventHandler OnEarphonesUnplugged;
            public EventHandler OnEarphonesPlugged;
            bool init;

            public override void OnReceive(Context context, Intent intent)
            {
                if(intent.Action == Intent.ActionHeadsetPlug)
                {
                    if(!init)
                    {
                        init = true;
                        return;
                    }

                    // State 0 means unplugged and 1 means plugged. A missing extra reads as -1,
                    // and any other value raises nothing.
                    switch(intent.GetIntExtra("state", -1))
                    {
                        case 0:
                            Console.WriteLine(SSConstants.TAG, "Headset is unplugged");
                            if(OnEarphonesUnplugged != null) OnEarphonesUnplugged(this, null);
                            break;
                        case 1:
                            Console.WriteLine(SSConstants.TAG, "Headset is plugged");
                            if(OnEarphonesPlugged != null) OnEarphonesPlugged(this, null);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// The step view models, indexed 0 to 3 by step. Fragments get JSON copies, so sliders and
        /// playback update this list, and this list is what gets saved and reported.
        /// </summary>
        List<SSHearingTestStepViewModel> vms;
        SSTestPagerAdapter adapter;
        ViewPager pager;
        SSHearingTestNavBar navBar;
        AlertDialog noEarPhones;

        /// <summary>
        /// Bundle keys for the step list and the current step. OnSaveInstanceState writes them and
        /// OnCreate reads them back.
        /// </summary>
        static string SAVE_VMS = "SAVE_VMS";
        static string SAVE_CURRENT_STEP = "SAVE_CURRENT_STEP";

        HeadsetEventReceiver headsetEventReceiver;
        /// <summary>
        /// The step to restore in OnResume. It is 0 on a fresh start, taken from saved state on
        /// recreation, and copied from the nav bar in OnPause.
        /// </summary>
        public int CurrentState = 0;
        SettingsContentObserver mSettingsContentObserver;
        AlertDialog volumeChanged;
        /// <summary>
        /// The music stream level read right after it is raised in OnCreate. CheckVolume warns
        /// about any other level while earphones are in.
        /// </summary>
        float maxLevel;

        protected override void OnCreate(Bundle bundle)
        {
            Console.WriteLine(SSConstants.TAG + "SSHearingTestActivity - Started.");

            base.OnCreate(bundle);

            this.SetContentView(Resource.Layout.SSHearingTestActivity);
            navBar = FindViewById<SSHearingTestNavBar>(Resource.Id.ssnavbar);

            Console.WriteLine(SSConstants.TAG + "SSHearingTestActivity - Setting volume up.");
            AudioManager amanager = (AudioManager)Application.Context.GetSystemService(Context.AudioService);           
            // Requests level 1000 with no sound or vibration. The level actually set is then read
            // back, and that reading is what maxLevel compares against.
            amanager.SetStreamVolume (Stream.Music, 1000, VolumeNotificationFlags.RemoveSoundAndVibrate);
            maxLevel = amanager.GetStreamVolume (Stream.Music);

            ActionBar.DisplayOptions = ActionBarDisplayOptions.ShowCustom;
            ActionBar.SetCustomView(Resource.Layout.SSActionBar);
            var title = ActionBar.CustomView.FindViewById<TextView>(Resource.Id.ss_actionbar_title);
            title.Text = GetString(Resource.String.ssInitHearingTestTitle);
            var back = ActionBar.CustomView.FindViewById(Resource.Id.ss_actionbar_home) as ImageView;
            back.Click += GoHome;

            pager = FindViewById<ViewPager>(Resource.Id.pager);
            adapter = new SSTestPagerAdapter (SupportFragmentManager, this);

            Console.WriteLine(SSConstants.TAG + "SSHearingTestActivity - Setting vms up.");
            // On recreation the step values and current step come from the saved JSON. Otherwise
            // four fresh steps start at 0.5, and only the speech step gets the extra true
            // argument.
            if (bundle != null) 
            {
                string vmsJson = bundle.GetString (SAVE_VMS);
                vms = JsonConvert.DeserializeObject<List<SSHearingTestStepViewModel>> (vmsJson);
                CurrentState = bundle.GetInt (SAVE_CURRENT_STEP);
            }
            else 
            {
                vms = new List<SSHearingTestStepViewModel> ();
                vms.Insert (0, new SSHearingTestStepViewModel (0, 0.5f, SSSounds.Speech, GetString (Resource.String.ssHearingTestSpeechDescription), true));
                vms.Insert (1, new SSHearingTestStepViewModel (1, 0.5f, SSSounds.RestaurantNoise, GetString (Resource.String.ssHearingTestNoiseDescription)));
                vms.Insert (2, new SSHearingTestStepViewModel (2, 0.5f, SSSounds.TrafficNoise, GetString (Resource.String.ssHearingTestMusicDescription)));
                vms.Insert (3, new SSHearingTestStepViewModel (3, 0.5f, SSSounds.WhiteNoise, GetString (Resource.String.ssHearingTestEnvironmentDescription)));
            }

            Console.WriteLine(SSConstants.TAG + "Adapter N.Fragments: " + adapter.GetFragments().Count);
            // Fragments are added in list order, so pager position n shows vms[n]. Each call to
            // OnCreate builds a new adapter and a new set of fragments.
            SSHearingTestFragment frag0 = SSHearingTestFragment.NewInstance(vms[0]);
            adapter.AddFragment(frag0);
            SSHearingTestFragment frag1 = SSHearingTestFragment.NewInstance(vms[1]);
            adapter.AddFragment(frag1);
            SSHearingTestFragment frag2 = SSHearingTestFragment.NewInstance(vms[2]);
            adapter.AddFragment(frag2);
            SSHearingTestFragment frag3 = SSHearingTestFragment.NewInstance(vms[3]);
            adapter.AddFragment(frag3);

            pager.Adapter = adapter;

            navBar.OnAnimationEnded += (sender, e) =>
            {
                // Step 4 lies past the last page. After an 80 ms delay, the speech value vms[0]
                // and the restaurant-noise value vms[1] go to the results activity as JSON, and
                // this activity finishes.
                if (navBar.CurrentStep == 4)
                {
                    // Captured before the delay, so the continuation with StartActivity and Finish
                    // runs on the UI thread rather than on a pool thread.
                    TaskScheduler uiTask = TaskScheduler.FromCurrentSynchronizationContext();

                    Task.Delay(80).ContinueWith((task) =>
                    {

                        Console.WriteLine(SSConstants.TAG + "SSHearingTestActivity - Move to results. Speech(" + vms[0].SelectValue + ") Noise(" + vms[1].SelectValue + ").");

                        Intent goToResults = new Intent(this, typeof(SSHearingTestResultsActivity));
                        goToResults.SetFlags(ActivityFlags.ClearTop | ActivityFlags.SingleTop);
                        var result = new SSHearingTestResulViewModel(vms[0].SelectValue, vms[1].SelectValue);
                        string resultJson = JsonConvert.SerializeObject(result);
                        goToResults.PutExtra("result", resultJson);
                        StartActivity(goToResults);
                        OverridePendingTransition(Resource.Animation.move_up_in, Resource.Animation.move_down_out);
                        Finish();
                    }, uiTask);
                }
            };

            navBar.OnAnimationStarted += (sender, e) =>
            {
                Console.WriteLine(SSConstants.TAG + "SSHearingTestActivity - Move navbar to page: " + navBar.CurrentStep + ".");
                // Steps 1 to 3 start their sound when the nav bar begins moving to them. Step 0's
                // sound is started from OnResume, and step 4 has no sound.
                if(navBar.CurrentStep > 0 && navBar.CurrentStep < 4)
                {
                    Play(navBar.CurrentStep);
                }
            };

            // Pages change only by setting pager.CurrentItem, since this listener consumes every
            // touch on the pager.
            pager.SetOnTouchListener(this);

            headsetEventReceiver = new HeadsetEventReceiver();
            // Plugging back in closes the earphone dialog, rechecks the volume and resumes every
            // sound flagged IsPlaying. Unplugging shows the dialog and pauses those sounds.
            headsetEventReceiver.OnEarphonesPlugged += (sender, e) =>
            {
                Console.WriteLine(SSConstants.TAG, "Headset is plugged");
                new Handler().Post(() =>
                {
                    DismissPopupNoEarPhones();
                    CheckVolume();
                    ResumeAllPlay();
                });
            };
            headsetEventReceiver.OnEarphonesUnplugged += (sender, e) =>
            {
                Console.WriteLine(SSConstants.TAG, "Headset is unplugged");
                new Handler().Post(() =>
                {
                    ShowPopupNoEarPhones();
                    PauseAllPlay();
                });
            };
        }

        /// <summary>
        /// Reads the current music level now, then on a later pass of the looper compares it with
        /// maxLevel. Example: with maxLevel 15, lowering the level to 12 with earphones in shows
        /// the warning. With earphones out, or back at 15, the warning is closed.
        /// </summary>
        public void CheckVolume()
        {
            AudioManager amanager = (AudioManager)Application.Context.GetSystemService(Context.AudioService);           
            float currentVolume = amanager.GetStreamVolume (Stream.Music);
            new Handler().Post(() =>
                {
                    if(maxLevel != currentVolume && SSSoundManager.checkOnEarphones(this))
                    {
                        ShowAlertPopupVolumeChanged();
                    }
                    else
                    {
                        DismissPopupVolumeChanged();
                    }
                });
        }

        /// <summary>
        /// Any open volume dialog is closed first, so only one shows. Yes repeats the level request
        /// from OnCreate without re-reading maxLevel, and No finishes the activity. The dialog is
        /// not cancelable, so Back does not close it.
        /// </summary>
        public void ShowAlertPopupVolumeChanged()
        {
            DismissPopupVolumeChanged();

            var builder = new AlertDialog.Builder(this);
            builder.SetTitle(Resource.String.ssVolumeAlertTitle);
            builder.SetMessage(Application.Context.GetString(Resource.String.ssVolumeAlertDescription));
            builder.SetPositiveButton(Resource.String.ssYes, delegate(object s, DialogClickEventArgs e)
                {
                    AudioManager amanager = (AudioManager)Application.Context.GetSystemService(Context.AudioService);           
                    amanager.SetStreamVolume (Stream.Music, 1000, VolumeNotificationFlags.RemoveSoundAndVibrate);
                    DismissPopupVolumeChanged();
                });
            builder.SetNeutralButton(Resource.String.ssNo, delegate(object s, DialogClickEventArgs e)
                {
                    Finish ();
                });
            builder.SetCancelable(false);

            volumeChanged = builder.Create();
            volumeChanged.Show();
        }

        void DismissPopupVolumeChanged()
        {
            if(volumeChanged != null && volumeChanged.IsShowing)
            {
                volumeChanged.Dismiss();
            }
        }

        /// <summary>
        /// Called by a fragment with its step index. Progress is divided by 100, so 35 becomes
        /// 0.35. The value is stored in vms and applied to that step's sound volume at once.
        /// </summary>
        public void OnSliderChanged(object sender, EventArgs eArgs)
        {
            var e = (SSHearingTestFragment.ProgressChangedEvents)eArgs;

            var normalizedProgress = e.ProgressValue / 100f;
            vms[e.Step].SelectValue = normalizedProgress;
            SSSoundManager.GetInstance(this).SetVolume(vms[e.Step].Sound, normalizedProgress);
        }

        /// <summary>
        /// Posted to run on a later pass of the looper. On steps 0 to 2 it moves the pager one page
        /// on. On step 3 the pager stays put, and navBar.Next goes to 4, whose animation end opens
        /// the results. Step 0's sound is not stopped here, so it stays flagged IsPlaying.
        /// </summary>
        public void OnPressButtonPressed(object sender, EventArgs eArgs)
        {
            Console.WriteLine(SSConstants.TAG + "SSHearingTestActivity - Next button pressed, currentImte:" + navBar.CurrentStep + ".");

            new Handler().Post(() =>
                {
                    if(navBar.CurrentStep != 3)
                    {
                        Console.WriteLine(SSConstants.TAG + "SSHearingTestActivity - Scrolling to" + (pager.CurrentItem+1));
                        pager.CurrentItem ++;
                    }

                    if(navBar.CurrentStep != 0)
                    {
                        StopPlay(navBar.CurrentStep);
                    }

                    navBar.Next();
                });

        }

        /// <summary>
        /// Saves every step value and the nav bar's step, so that OnCreate can rebuild the test
        /// after recreation.
        /// </summary>
        protected override void OnSaveInstanceState (Bundle savedInstanceState)
        {
            savedInstanceState.PutString (SAVE_VMS, JsonConvert.SerializeObject (vms));
            savedInstanceState.PutInt (SAVE_CURRENT_STEP, navBar.CurrentStep);
            base.OnSaveInstanceState (savedInstanceState);
        }

        /// <summary>
        /// Closes any earlier instance before showing a new one. Ok shows the dialog again while
        /// earphones are still absent. No pauses the sounds and finishes the activity. A plug event
        /// also closes the dialog.
        /// </summary>
        public void ShowPopupNoEarPhones()
        {
            var builder = new AlertDialog.Builder(this);
            builder.SetTitle(Resource.String.ssConnectHeadphones);
            builder.SetMessage(GetString(Resource.String.ssConnectHeadphonesDescription));
            builder.SetPositiveButton("Ok", delegate(object s, DialogClickEventArgs e)
                {
                    if(!SSSoundManager.checkOnEarphones(this))
                    {
                        ShowPopupNoEarPhones();
                    }
                });
            builder.SetNeutralButton(Resource.String.ssNo, delegate(object s, DialogClickEventArgs e)
                {
                    PauseAllPlay();
                    this.Finish ();
                });
            builder.SetCancelable(false);

            DismissPopupNoEarPhones();
            noEarPhones = builder.Create();
            noEarPhones.Show();
        }

        void DismissPopupNoEarPhones()
        {
            if(noEarPhones != null && noEarPhones.IsShowing)
            {
                noEarPhones.Dismiss();
            }
        }


        /// <summary>
        /// Flags the step as playing, so PauseAllPlay and ResumeAllPlay include it. The volume is
        /// set before the sound starts at the stored SelectValue.
        /// </summary>
        void Play(int index)
        {
            Console.WriteLine(SSConstants.TAG + "SSHearingTestActivity - Play step:" + index);
            vms[index].IsPlaying = true;
            SSSoundManager.GetInstance(this).SetVolume(vms[index].Sound, vms[index].SelectValue);
            SSSoundManager.GetInstance(this).Play(vms[index].Sound, vms[index].SelectValue);
        }

        /// <summary>
        /// Registers the settings observer, which OnPause unregisters. The rest is posted from a
        /// new thread to the main looper, so it runs on the UI thread after OnResume returns. It
        /// checks the volume, restores the nav bar, sound and pager to CurrentState, and registers
        /// the headset receiver. It then pauses or resumes the sounds depending on whether
        /// earphones are connected.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();

            mSettingsContentObserver = new SettingsContentObserver(new Handler());
            mSettingsContentObserver.act = this;
            this.ApplicationContext.ContentResolver.RegisterContentObserver(
                Settings.System.ContentUri, true, mSettingsContentObserver);

            new Thread(new ThreadStart(delegate
                {
                    new Handler(Looper.MainLooper).Post(() =>
                        {
                            CheckVolume();
                            navBar.JumpTo (CurrentState);
                            Play (CurrentState);
                            pager.CurrentItem = CurrentState;
                            IntentFilter receiverFilter = new IntentFilter(Intent.ActionHeadsetPlug);
                            this.RegisterReceiver(headsetEventReceiver, receiverFilter);

                            if (!SSSoundManager.checkOnEarphones(this))
                            {
                                PauseAllPlay();
                                ShowPopupNoEarPhones();
                            }
                            else
                            {
                                ResumeAllPlay();
                            }
                        });
                })).Start();
        }

        /// <summary>
        /// Stores the nav bar step in CurrentState for the next OnResume, closes both dialogs,
        /// pauses the sounds and unregisters both listeners. Any exception is logged.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();

            try
            {
                this.ApplicationContext.ContentResolver.UnregisterContentObserver(mSettingsContentObserver);
                mSettingsContentObserver = null;

                CurrentState = navBar.CurrentStep;
                DismissPopupVolumeChanged();
                DismissPopupNoEarPhones();
                PauseAllPlay();
                this.UnregisterReceiver(headsetEventReceiver);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }

        /// <summary>
        /// Runs before OnStart and OnResume when the activity comes back from the stopped state.
        /// OnResume's posted work then pauses or resumes again depending on the earphones.
        /// </summary>
        protected override void OnRestart()
        {
            base.OnRestart();

            Console.WriteLine(SSConstants.TAG + "SSHearingTestActivity - Back from background, resume all files.");
            ResumeAllPlay();
        }

        /// <summary>
        /// Only sounds flagged IsPlaying are paused. The flags stay set, so ResumeAllPlay restarts
        /// the same sounds.
        /// </summary>
        void PauseAllPlay()
        {
            foreach(var vm in vms)
            {
                if(vm.IsPlaying)
                {
                    SSSoundManager.GetInstance(this).Pause(vm.Sound);
                }
            }
        }

        /// <summary>
        /// Restarts each flagged sound at its step's SelectValue.
        /// </summary>
        void ResumeAllPlay()
        {
            foreach(var vm in vms)
            {
                if(vm.IsPlaying)
                {
                    SSSoundManager.GetInstance(this).Play(vm.Sound, vm.SelectValue);
                }
            }
        }

        /// <summary>
        /// Clears the flag, so pausing or resuming the whole set no longer touches this step.
        /// </summary>
        void StopPlay(int index)
        {
            vms[index].IsPlaying = false;
            SSSoundManager.GetInstance(this).Pause(vms[index].Sound) ;
        }

        public bool OnTouch(View v, MotionEvent e)
        {
            return true;
        }

        /// <summary>
        /// Opens the main menu. ClearTop finishes the activities above an existing MainActivity in
        /// the task, this one included; otherwise this activity is left open.
        /// </summary>
        private void GoHome(object sender, EventArgs e)
        {
            Intent goToMenu = new Intent(this, typeof(MainActivity));
            goToMenu.SetFlags(ActivityFlags.ClearTop | ActivityFlags.SingleTop);
            this.StartActivity(goToMenu);
        }
    }
}
