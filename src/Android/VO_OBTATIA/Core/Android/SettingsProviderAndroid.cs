/*
 * Keeps the offline-viewing flag, the offline-attachments flag and the last-updated timestamp in a
 * private SharedPreferences file. initDefaults fills in defaults: if even one of the three keys is
 * missing, it writes all three, so stored values of the other two are overwritten. Until a key has
 * been written, its getter falls back to false or to the default timestamp. Each setter commits
 * its change at once.
 */
using System;
using Android.Content;
using VALNOVEL.Core;
using VALNOVEL.Core.BL;

namespace VALNOVEL.Android.VO_OBTATIA.Core.Android
{
    public class SettingsProviderAndroid : SettingsProvider
    {
        private static readonly string KEY_VIEW_OFFLINE = "settings.view_content_offline";
        private static readonly string KEY_ATTACHMENTS_OFFLINE = "settings.view_attachments_offline";
        private static readonly string KEY_LASTUPDATED_TIMESTAMP = "settings.last_updated_timestamp";
        private static readonly string PREFS_NAME = "com.valnovel.android.prefs";

        private ISharedPreferences mSharedPreferences;

        public SettingsProviderAndroid (Context mContext)
        {
            mSharedPreferences = mContext.GetSharedPreferences (PREFS_NAME, FileCreationMode.Private);
        }
            
        public void ResetTimestamp ()
        {
            SetLastUpdatedTimestamp (Utils.DEFAULT_TIMESTAMP);
        }

        /// <summary>
        /// Example: on a fresh install no keys exist, so both offline flags become true and the
        /// timestamp is reset. When all three keys exist, nothing changes.
        /// </summary>
        public void initDefaults ()
        {
            // Set default values when any of the keys has no value yet
            if (!mSharedPreferences.Contains(KEY_VIEW_OFFLINE) ||
                !mSharedPreferences.Contains(KEY_ATTACHMENTS_OFFLINE)||
                !mSharedPreferences.Contains(KEY_LASTUPDATED_TIMESTAMP)) {
                
                SetViewOffline (true);
                SetAttachmentsOffline (true);
                ResetTimestamp ();
            }
        }

        public bool IsViewOffline ()
        {
            return mSharedPreferences.GetBoolean(KEY_VIEW_OFFLINE, false);
        }

        public bool IsAttachmentsOffline ()
        {
            return mSharedPreferences.GetBoolean(KEY_ATTACHMENTS_OFFLINE, false);
        }

        public string GetLastUpdatedTimestamp ()
        {
            return mSharedPreferences.GetString(KEY_LASTUPDATED_TIMESTAMP, Utils.DEFAULT_TIMESTAMP);
        }

        public void SetViewOffline(bool enabled)
        {
            // Commit writes synchronously, so a read that follows sees the new value.
            mSharedPreferences.Edit().PutBoolean(KEY_VIEW_OFFLINE, enabled).Commit();
        }

        public void SetAttachmentsOffline(bool enabled)
        {
            mSharedPreferences.Edit().PutBoolean(KEY_ATTACHMENTS_OFFLINE, enabled).Commit();
        }

        public void SetLastUpdatedTimestamp(string ts)
        {
            mSharedPreferences.Edit().PutString(KEY_LASTUPDATED_TIMESTAMP, ts).Commit();
        }
    }
}
