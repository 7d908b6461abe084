/*
 * Builds the app's shared services once per process start and turns synchronizer events into
 * broadcast intents. OnCreate installs the global logger and event tracker, then creates settings,
 * cache manager and synchronizer, each built from the ones before it. The getters return these
 * single instances, which stay null until OnCreate has run.
 */
using System;
using Android.App;
using Android.Runtime;
using VALNOVEL.Android.VO_OBTATIA.Core.Android;
using VALNOVEL.Core.BL;
using VALNOVEL.Core;
using Android.Content;

namespace com.VALNOVEL.Android
{
    [Application]
    public class OBTATIAApplication : Application
    {
        /// <summary>
        /// Receivers filter on these action names to follow sync progress.
        /// </summary>
        public const string ACTION_SYNC_STARTED = "com.valnovel.android.action.SyncStarted";
        public const string ACTION_SYNC_FINISHED = "com.valnovel.android.action.SyncFinshed";
        public const string ACTION_SYNC_FAILED = "com.valnovel.android.action.SyncFailed";

        private Synchronizer mSynchronizer;
        private CacheManagerAndroid mCacheManager;
        private SettingsProviderAndroid mSettings;

        /// <summary>
        /// Xamarin.Android calls this constructor when wrapping the Java-side object.
        /// </summary>
        public OBTATIAApplication(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public override void OnCreate()
        {
            base.OnCreate();

            Logger.Instance = new LoggerAndroid();
            EventTracker.Instance = new EventTrackerAndroid(this);

            mSettings = new SettingsProviderAndroid(this);
            // Defaults are set before the settings are passed to the cache manager and
            // synchronizer.
            mSettings.initDefaults();

            mCacheManager = new CacheManagerAndroid(mSettings);
            // The synchronizer takes the cache manager, so the cache manager must be created
            // first.
            mSynchronizer = new Synchronizer(mSettings, mCacheManager);

            mSynchronizer.OnSyncStarted += OnSyncStarted;
            mSynchronizer.OnSyncFinished += OnSyncFinished;
            mSynchronizer.OnSyncFailed += OnSyncFailed;
            // The cache is emptied on each process start.
            mCacheManager.Clear();
        }

        private void OnSyncStarted(Object sender)
        {
            SendBroadcast(new Intent(ACTION_SYNC_STARTED));
        }

        /// <summary>
        /// The failure message is not put into the intent.
        /// </summary>
        private void OnSyncFailed(Object sender, String msg)
        {
            SendBroadcast(new Intent(ACTION_SYNC_FAILED));
        }

        private void OnSyncFinished(Object sender)
        {
            SendBroadcast(new Intent(ACTION_SYNC_FINISHED));
        }

        public SettingsProvider GetSettingsProvider()
        {
            return mSettings;
        }

        public Synchronizer GetSynchronizer()
        {
            return mSynchronizer;
        }

        public CacheManager GetCacheManager()
        {
            return mCacheManager;
        }
    }
}
