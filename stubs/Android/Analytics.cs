// Stand-in for Google Analytics (Google.Analytics.Tracking): hits are printed with the log.
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;

namespace Google.Analytics.Tracking
{
	public class EasyTracker
	{
		static readonly EasyTracker instance = new EasyTracker ();
		readonly Dictionary<string, string> fields = new Dictionary<string, string> ();

		public static EasyTracker GetInstance (Context context) { return instance; }

		public void Set (string key, string value) { fields [key] = value; }

		public void Send (IDictionary<string, string> hit)
		{
			var all = hit.Concat (fields.Where (f => !hit.ContainsKey (f.Key)));
			Device.WriteLog ("D", "GAV4", "hit " + string.Join (" ", all.Select (f => f.Key + "=" + f.Value)));
		}
	}

	public class GAServiceManager
	{
		public static GAServiceManager Instance { get; } = new GAServiceManager ();
		/// <summary>
		/// The period is ignored; Google Analytics batches hits by it, while here each hit is
		/// logged as soon as Send is called.
		/// </summary>
		public void SetLocalDispatchPeriod (int seconds) { }
	}

	public class MapBuilder
	{
		readonly Dictionary<string, string> hit = new Dictionary<string, string> ();

		MapBuilder (string type) { hit ["&t"] = type; }

		public static MapBuilder CreateAppView () { return new MapBuilder ("appview"); }

		public static MapBuilder CreateEvent (string category, string action, string label, Java.Lang.Long value)
		{
			var b = new MapBuilder ("event");
			b.hit ["&ec"] = category;
			b.hit ["&ea"] = action;
			b.hit ["&el"] = label;
			if (value != null)
				b.hit ["&ev"] = value.ToString ();
			return b;
		}

		public IDictionary<string, string> Build () { return hit; }
	}
}
