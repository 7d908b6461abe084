/*
 * Relays sync broadcasts to the MainActivity given at construction, mapping the started, finished
 * and failed actions to the matching activity method.
 */
using System;
using Android.Content;
using VALNOVEL.Android.Activity;
using com.VALNOVEL.Android;

namespace VALNOVEL.Android.Activity
{
    public class SyncBroadcastReceiver : BroadcastReceiver
    {
        private readonly MainActivity mActivity;

        public SyncBroadcastReceiver(MainActivity activity)
        {
            mActivity = activity;
        }

        public override void OnReceive(Context context, Intent intent)
        {
            // A null intent, or any other action, is ignored; switching on the action names needs
            // them to be compile-time constants.
            if (intent != null)
            {
                switch (intent.Action)
                {
                    case OBTATIAApplication.ACTION_SYNC_STARTED:
                        mActivity.SyncStarted();
                        break;

                    case OBTATIAApplication.ACTION_SYNC_FINISHED:
                        mActivity.SyncFinished();
                        break;

                    case OBTATIAApplication.ACTION_SYNC_FAILED:
                        mActivity.SyncFailed();
                        break;
                }
            }
        }
    }
}
