/*
 * Launcher splash screen that, each time it resumes, waits 2.5 seconds and then starts
 * MainActivity; NoHistory keeps it off the back stack and the back button is ignored.
 */
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Support.V4.App;
using Android.Content.PM;
using System.Threading.Tasks;

namespace VALNOVEL.Android.Activity
{
    [Activity (Theme="@style/Theme.Splash", MainLauncher = true, NoHistory = true)]
    public class SplashActivity : FragmentActivity
    {
        protected override void OnResume() {
            base.OnResume ();

            Task.Run (() => {
                // The continuation runs on the synchronization context captured in OnResume, so
                // StartActivity is called on the UI thread.
                return Task.Delay(2500);
            }).ContinueWith (continuationTask => StartActivity(typeof(MainActivity)), TaskScheduler.FromCurrentSynchronizationContext());
        }

        public override void OnBackPressed() {
            // do not allow back button to close SplashActivity
        }
    }
}
