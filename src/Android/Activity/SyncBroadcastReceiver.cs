using System;
using Android.Content;
using VALNOVEL.Android.Activity;

namespace VALNOVEL.Android.Activity
{
    /// <summary>
    /// Forwards sync broadcasts to the given MainActivity; actions not listed here are ignored.
    /// </summary>
    public class SyncBroadcastReceiver : BroadcastReceiver
    {
        private readonly MainActivity mActivity;

        public SyncBroadcastReceiver(MainActivity activity)
        {
            mActivity = activity;
        }

        public override void OnReceive(Context context, Intent intent)
        {
            if (intent != null)
            {
                switch (intent.Action)
                {
                    case "com.valnovel.android.action.SyncStarted":
                        mActivity.SyncStarted();
                        break;

                    // The action string must match the sender character for character, spelling
                    // included.
                    case "com.valnovel.android.action.SyncFinshed":
                        mActivity.SyncFinished();
                        break;

                    case "com.valnovel.android.action.SyncFailed":
                        mActivity.SyncFailed();
                        break;
                }
            }
        }
    }
}
