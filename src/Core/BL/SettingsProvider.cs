/*
 * Contract for the app's persisted settings: two offline flags and a last-updated timestamp, with
 * defaults set by initDefaults.
 */
namespace VALNOVEL.Core.BL
{
    public interface SettingsProvider
    {
        void ResetTimestamp();

        void initDefaults();

        bool IsViewOffline();

        bool IsAttachmentsOffline();

        string GetLastUpdatedTimestamp();

        void SetViewOffline(bool enabled);

        void SetAttachmentsOffline(bool enabled);

        void SetLastUpdatedTimestamp(string ts);
    }
}
