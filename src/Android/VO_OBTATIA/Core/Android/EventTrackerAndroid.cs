/*
 * Forwards events and screen views to Google Analytics through an EasyTracker, after the base
 * tracker has handled each one; the constructor also sets the local dispatch period.
 */
using Android.Content;
using Google.Analytics.Tracking;
using Java.Lang;

namespace VALNOVEL.Android.VO_OBTATIA.Core.Android
{
    public sealed class EventTrackerAndroid : VALNOVEL.Core.EventTracker
    {
        private readonly EasyTracker Tracker;

        public EventTrackerAndroid(Context context) : base()
        {
            Tracker = EasyTracker.GetInstance (context);
            GAServiceManager.Instance.SetLocalDispatchPeriod (LOCAL_DISPATCH_PERIOD);
        }

        public override void OnEvent(string category, string action, string label, long value = 0)
        {
            base.OnEvent(category, action, label, value);

            // Values of zero or less are sent as null, so no event value is attached.
            Long val = null;
            if (value > 0) {
                val = new Long (value);
            }

            Tracker.Send (MapBuilder.CreateEvent(category, action, label, val).Build());
        }

        public override void OnScreenShow(string screenName)
        {
            base.OnScreenShow(screenName);

            // The screen name goes on the tracker before the app-view hit is sent, so that hit
            // carries it.
            Tracker.Set ("&cd", screenName);
            Tracker.Send (MapBuilder.CreateAppView().Build());
        }

    }
}
