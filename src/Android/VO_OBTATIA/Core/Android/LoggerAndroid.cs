/*
 * Android logger that filters messages by a fixed minimum level and writes them to the system log.
 */
using System;
using Android.Util;
using VALNOVEL.Core;

namespace VALNOVEL.Android.VO_OBTATIA.Core.Android
{
    public class LoggerAndroid : VALNOVEL.Core.Logger
    {
        private static Logger.Level level = Logger.Level.DEBUG;

        protected override bool IsLoggable(Logger.Level l)
        {
            // Passes any level whose code is at least DEBUG's.
            return l.code >= level.code;
        }

        protected override void LogInner(Logger.Level l, string tag, string msg, Exception e)
        {
            // Writes at debug priority, with the exception text appended after a colon.
            global::Android.Util.Log.Debug(tag, msg + ":" + e);
        }

        protected override void LogInner(Logger.Level l, string tag, string msg)
        {
            global::Android.Util.Log.Debug(tag, msg);
        }
    }
}
