// The device: plays the phone for the app on the stand-in Android. It keeps the app's files in a
// data folder (HOME), creates the [Application] class and the launcher activity, runs one UI
// thread, and takes the typed commands of DEVICE.md, printing screens to standard output and the
// log to standard error.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Xamarin.ActionbarSherlockBinding.App;
using Xamarin.ActionbarSherlockBinding.Views;
using Xamarin.ActionbarSherlockBinding.Widget;

namespace Android.App
{
	public static class Device
	{
		static TextWriter output = Console.Out, log = Console.Error;
		static Looper ui;
		static readonly List<Activity> stack = new List<Activity> ();
		static readonly List<KeyValuePair<BroadcastReceiver, IntentFilter>> receivers = new List<KeyValuePair<BroadcastReceiver, IntentFilter>> ();

		internal static Resources Resources;
		/// <summary>The app's [Application] object, once started.</summary>
		public static Application App { get; private set; }
		internal static string PackageName, Label;
		internal static View Focused;

		/// <summary>The activity on top, or null once the app has closed.</summary>
		static Activity Top { get { return stack.LastOrDefault (); } }

		public static void Run (Assembly app, string dataFolder)
		{
			Run (app, dataFolder, Console.In, Console.Out, Console.Error);
		}

		public static void Run (Assembly app, string dataFolder, TextReader input, TextWriter screen, TextWriter logWriter)
		{
			output = screen;
			log = logWriter;
			var home = Path.GetFullPath (dataFolder);
			Directory.CreateDirectory (Path.Combine (home, "Documents"));
			Environment.SetEnvironmentVariable ("HOME", home);
			Resources = new Resources (app);
			var manifest = XDocument.Load (Path.Combine (Path.GetDirectoryName (app.Location), "AndroidManifest.xml")).Root;
			PackageName = (string)manifest.Attribute ("package");
			Label = Resources.Text (Resources.Value (manifest.Element ("application"), "label"));
			stack.Clear ();
			receivers.Clear ();
			Focused = null;
			ui = new Looper ();
			ui.Call (() => {
				var type = app.GetTypes ().First (t => t.GetCustomAttribute<ApplicationAttribute> () != null);
				App = (Application)Activator.CreateInstance (type, IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
				App.OnCreate ();
				Launch (new Intent (App, app.GetTypes ().First (t => Attribute (t) != null && Attribute (t).MainLauncher)));
			});
			Drain ();
			string line;
			while (Top != null && (line = input.ReadLine ()) != null && line.Trim () != "quit") {
				try {
					Command (line.Trim ());
				} catch (Exception e) {
					Print (line + ": " + e.Message);
				}
				Drain ();
			}
			if (Top == null)
				Print ("app closed");
			ui.Quit ();
		}

		static void Command (string line)
		{
			var words = line.Split (new [] { ' ' }, 2);
			var arg = words.Length > 1 ? words [1] : "";
			switch (words [0]) {
			case "":
				return;
			case "wait":
				Thread.Sleep (int.Parse (arg));
				return;
			case "screen":
				ui.Call (Screen);
				return;
			case "tab":
				ui.Call (() => Top.Bar.SelectTab (Top.Bar.GetTabAt (int.Parse (arg))));
				return;
			case "tap":
				ui.Call (() => {
					var list = Find (Views (Top.Content).OfType<ListView> (), "list");
					list.ItemClick (Find (Enumerable.Range (0, list.Adapter.Count).Where (row => row.ToString () == arg), "row " + arg));
				});
				return;
			case "menu":
				ui.Call (() => SelectMenuItem (arg));
				return;
			case "type":
				ui.Call (() => Find (new [] { Focused }.OfType<EditText> (), "focused box").Text = arg);
				return;
			case "check":
				ui.Call (() => {
					var box = Find (Views (Top.Content).OfType<CheckBox> ().Where (c => c.IdName == arg), arg);
					box.Checked = !box.Checked;
				});
				return;
			case "share":
				ui.Call (() => Find (Items ().Select (i => i.ActionProvider).OfType<ShareActionProvider> (), "share item").Choose (arg));
				return;
			case "back":
				ui.Call (() => {
					var expanded = Items ().FirstOrDefault (i => i.IsActionViewExpanded);
					if (expanded != null)
						expanded.CollapseActionView ();
					else
						Top.OnBackPressed ();
				});
				return;
			case "rotate":
				ui.Call (Rotate);
				return;
			default:
				throw new ArgumentException ("unknown command");
			}
		}

		static void SelectMenuItem (string name)
		{
			var item = name == "home" ? new MenuItem { ItemId = Android.Resource.Id.Home } : Find (Items ().Where (i => i.Name == name), name);
			((SherlockFragmentActivity)Top).OnMenuItemSelected (0, item);
			if (item.ActionView != null)
				item.IsActionViewExpanded = true;
		}

		/// <summary>An activity that names the orientation among its ConfigurationChanges is told;
		/// another is created again.</summary>
		static void Rotate ()
		{
			var top = Top;
			if ((Attribute (top.GetType ()).ConfigurationChanges & Android.Content.PM.ConfigChanges.Orientation) != 0) {
				top.OnConfigurationChanged (new Configuration ());
				return;
			}
			// Unlike Android, which recreates the activity in place, Finish first resumes any
			// activity beneath, which Launch then pauses again; the new instance goes on top with
			// the same Intent and no saved state.
			Finish (top);
			Launch (top.Intent);
		}

		/// <summary>The first of the views or items, or an error that names what is missing.</summary>
		static T Find<T> (IEnumerable<T> found, string what)
		{
			foreach (var f in found)
				return f;
			throw new ArgumentException ("no " + what + " on screen");
		}

		static IEnumerable<MenuItem> Items ()
		{
			return Top.Menu == null ? new MenuItem [0] : Top.Menu.Items;
		}

		static IEnumerable<View> Views (View root)
		{
			return root == null ? new View [0] : root.Tree ();
		}

		static ActivityAttribute Attribute (Type t)
		{
			return t.GetCustomAttribute<ActivityAttribute> ();
		}

		static void Screen ()
		{
			var top = Top;
			Print ("== " + top.GetType ().Name + ": " + top.Title);
			if (top.Bar.Tabs.Count > 0)
				Print ("tabs: " + string.Join (" ", top.Bar.Tabs.Select (t => t == top.Bar.SelectedTab ? "[" + t.Text + "]" : t.Text)));
			if (Items ().Any ())
				Print ("menu: " + string.Join (", ", Items ().Select (i => i.Name
					+ (i.Icon is AnimationDrawable && ((AnimationDrawable)i.Icon).IsRunning ? " (animating)" : "")
					+ (i.IsActionViewExpanded ? " [" + string.Join (" ", Views (i.ActionView).OfType<TextView> ().Select (v => v.Text)) + "]" : ""))));
			foreach (var view in Views (top.Content)) {
				if (view is CheckBox)
					Print ((((CheckBox)view).Checked ? "[x] " : "[ ] ") + view.IdName);
				else if (view is TextView && ((TextView)view).Text.Length > 0)
					Print (((TextView)view).Text);
				else if (view is WebView && ((WebView)view).Html != null)
					Print (((WebView)view).Html);
				else if (view is ListView) {
					int row = 0;
					foreach (var r in ((ListView)view).Rows ())
						Print ("  " + row++ + ": " + string.Join (" | ", Views (r).OfType<TextView> ().Select (t => t.Text)));
				}
			}
		}

		internal static void Launch (Intent intent)
		{
			var top = Top;
			if (top != null) {
				Pause (top);
				// A NoHistory activity is dropped from the stack with no OnDestroy call, where
				// Android finishes it and so destroys it.
				if (Attribute (top.GetType ()).NoHistory)
					stack.Remove (top);
			}
			var activity = (Activity)Activator.CreateInstance (intent.ActivityType);
			activity.Intent = intent;
			stack.Add (activity);
			activity.PerformCreate ();
			activity.PerformStart ();
			activity.PerformResume ();
			activity.CreateMenu ();
			activity.OnAttachedToWindow ();
		}

		static void Pause (Activity activity)
		{
			if (activity.Resumed)
				activity.PerformPause ();
		}

		internal static void StartActivity (Intent intent)
		{
			// An intent without an activity class, such as an implicit one or one naming another
			// package, is only logged; Android would resolve it and start the matching activity.
			if (intent.ActivityType == null)
				WriteLog ("I", "ActivityManager", "START " + intent);
			else
				Post (() => Launch (intent), 0);
		}

		internal static void Finish (Activity activity)
		{
			Pause (activity);
			var wasTop = activity == Top;
			stack.Remove (activity);
			activity.PerformDestroy ();
			if (wasTop && Top != null)
				Top.PerformResume ();
		}

		internal static void Register (BroadcastReceiver receiver, IntentFilter filter)
		{
			lock (receivers)
				receivers.Add (new KeyValuePair<BroadcastReceiver, IntentFilter> (receiver, filter));
		}

		internal static void Unregister (BroadcastReceiver receiver)
		{
			lock (receivers)
				receivers.RemoveAll (r => r.Key == receiver);
		}

		/// <summary>Delivers to each receiver whose filter has the action, on the UI thread.</summary>
		internal static void Broadcast (Intent intent)
		{
			lock (receivers)
				foreach (var r in receivers.Where (r => r.Value.Actions.Contains (intent.Action)).ToList ())
					Post (() => r.Key.OnReceive (App, intent), 0);
		}

		internal static void Post (Action action, long delayMillis)
		{
			ui.Post (action, delayMillis);
		}

		internal static void RunOnUiThread (Action action)
		{
			if (Thread.CurrentThread == ui.Thread)
				action ();
			else
				Post (action, 0);
		}

		/// <summary>Lets the UI thread run what is due now, and what that posts in turn.</summary>
		static void Drain ()
		{
			for (int i = 0; i < 100 && (i == 0 || ui.HasDue); i++)
				ui.Call (() => { });
		}

		static void Print (string line)
		{
			lock (output)
				output.WriteLine (line);
		}

		internal static void WriteLog (string level, string tag, string msg)
		{
			lock (log)
				log.WriteLine (level + "/" + tag + ": " + msg);
		}

		/// <summary>The UI thread: a queue of actions by due time, and its SynchronizationContext.</summary>
		class Looper : SynchronizationContext
		{
			readonly List<Tuple<DateTime, long, Action>> queue = new List<Tuple<DateTime, long, Action>> ();
			long seq;
			bool quit;
			public readonly Thread Thread;

			public Looper ()
			{
				Thread = new Thread (Loop) { IsBackground = true, Name = "main" };
				Thread.Start ();
			}

			public void Post (Action action, long delayMillis)
			{
				lock (queue) {
					queue.Add (Tuple.Create (DateTime.UtcNow.AddMilliseconds (delayMillis), seq++, action));
					Monitor.PulseAll (queue);
				}
			}

			public override void Post (SendOrPostCallback d, object state) { Post (() => d (state), 0); }
			public override void Send (SendOrPostCallback d, object state) { Call (() => d (state)); }

			public bool HasDue {
				get { lock (queue) return queue.Any (q => q.Item1 <= DateTime.UtcNow); }
			}

			/// <summary>Runs the action on the UI thread and waits for it.</summary>
			public void Call (Action action)
			{
				if (Thread.CurrentThread == Thread) {
					action ();
					return;
				}
				using (var done = new ManualResetEventSlim ()) {
					Exception error = null;
					Post (() => {
						try {
							action ();
						} catch (Exception e) {
							error = e;
						}
						done.Set ();
					}, 0);
					done.Wait ();
					if (error != null)
						throw error;
				}
			}

			public void Quit ()
			{
				lock (queue) {
					quit = true;
					Monitor.PulseAll (queue);
				}
			}

			void Loop ()
			{
				SetSynchronizationContext (this);
				while (true) {
					Action action = null;
					lock (queue) {
						while (action == null) {
							if (quit)
								return;
							var next = queue.OrderBy (q => q.Item1).ThenBy (q => q.Item2).FirstOrDefault ();
							var wait = next == null ? TimeSpan.FromDays (1) : next.Item1 - DateTime.UtcNow;
							if (next != null && wait <= TimeSpan.Zero) {
								queue.Remove (next);
								action = next.Item3;
							} else
								Monitor.Wait (queue, wait > TimeSpan.FromDays (1) ? TimeSpan.FromDays (1) : wait);
						}
					}
					try {
						action ();
					} catch (Exception e) {
						// An exception from a posted action is logged and the loop goes on, where
						// Android's main thread would crash the app.
						WriteLog ("E", "AndroidRuntime", e.ToString ());
					}
				}
			}
		}
	}
}
