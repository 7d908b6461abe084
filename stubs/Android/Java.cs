// Stand-in for the Java runtime types and Android's small support types that the app binds
// (Java.Lang, Android.Runtime, Android.OS, Android.Util, android.R): plain objects, no JNI.
using System;

namespace Java.Lang
{
	public class Object
	{
		public Class Class { get { return new Class (GetType ().Name); } }
	}

	public class Class
	{
		public string Name { get; private set; }
		public Class (string name) { Name = name; }
	}

	public class Long : Object
	{
		readonly long value;
		public Long (long value) { this.value = value; }
		public override string ToString () { return value.ToString (); }
	}
}

namespace Android.Runtime
{
	public enum JniHandleOwnership { DoNotTransfer = 0 }

	public static class ResourceIdManager
	{
		public static void UpdateIdValues () { }
	}
}

namespace Android.OS
{
	public class Bundle : Java.Lang.Object { }
}

namespace Android.Util
{
	/// <summary>Android's log: one line a call on the device's log writer (standard error).</summary>
	public static class Log
	{
		public static void Debug (string tag, string msg) { Android.App.Device.WriteLog ("D", tag, msg); }
		public static void Info (string tag, string msg) { Android.App.Device.WriteLog ("I", tag, msg); }
	}

	public class DisplayMetrics
	{
		public float Density { get { return 1f; } }
	}
}

namespace Android
{
	/// <summary>android.R: the platform's own ids.</summary>
	public static class Resource
	{
		public static class Id
		{
			public const int Home = 16908332;
		}
	}
}
