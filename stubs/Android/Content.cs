// Stand-in for Android.Content (Context, Intent, broadcasts, shared preferences) and
// Android.Content.Res (resources read from the app's Resources folder as RESOURCES.md says).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.App;
using Android.Content.Res;
using Android.Graphics.Drawables;

namespace Android.Content
{
	public class Context : Java.Lang.Object
	{
		public const string InputMethodService = "input_method";

		public Resources Resources { get { return Device.Resources; } }

		static readonly Dictionary<string, SharedPreferences> preferences = new Dictionary<string, SharedPreferences> ();

		/// <summary>One instance a file, as on Android.</summary>
		public ISharedPreferences GetSharedPreferences (string name, FileCreationMode mode)
		{
			// The mode is ignored, and the file is HOME/shared_prefs/NAME with one key=value line
			// a key, where Android keeps NAME.xml in the app's data folder.
			var path = Path.Combine (Environment.GetEnvironmentVariable ("HOME"), "shared_prefs", name);
			lock (preferences) {
				if (!preferences.ContainsKey (path))
					preferences [path] = new SharedPreferences (path);
				return preferences [path];
			}
		}

		public Java.Lang.Object GetSystemService (string name)
		{
			// Any other service name gives null here, where Android returns the matching system
			// manager.
			return name == InputMethodService ? new Android.Views.InputMethods.InputMethodManager () : null;
		}

		public string GetString (int resId) { return Resources.GetString (resId); }
		public void SetTheme (int resId) { }
		public void SendBroadcast (Intent intent) { Device.Broadcast (intent); }
		/// <summary>
		/// Always returns null, where Android returns the last sticky broadcast that matches the
		/// filter.
		/// </summary>
		public Intent RegisterReceiver (BroadcastReceiver receiver, IntentFilter filter) { Device.Register (receiver, filter); return null; }
		public void UnregisterReceiver (BroadcastReceiver receiver) { Device.Unregister (receiver); }
		public void StartActivity (Intent intent) { Device.StartActivity (intent); }
		public void StartActivity (Type type) { StartActivity (new Intent (this, type)); }
	}

	public enum FileCreationMode { Private = 0 }

	public class ComponentName : Java.Lang.Object
	{
		public string PackageName { get; private set; }
		public string ClassName { get; private set; }
		public ComponentName (string packageName, string className) { PackageName = packageName; ClassName = className; }
	}

	public class Intent : Java.Lang.Object
	{
		public const string ActionSend = "android.intent.action.SEND";
		public const string ExtraSubject = "android.intent.extra.SUBJECT";
		public const string ExtraText = "android.intent.extra.TEXT";

		internal Type ActivityType;
		internal string MimeType;
		internal readonly Dictionary<string, string> Extras = new Dictionary<string, string> ();

		public Intent (string action) { Action = action; }
		public Intent (Context context, Type type) { ActivityType = type; Component = new ComponentName (Device.PackageName, type.FullName); }
		public Intent (Intent other)
		{
			Action = other.Action; Component = other.Component; ActivityType = other.ActivityType; MimeType = other.MimeType;
			Extras = new Dictionary<string, string> (other.Extras);
		}

		public string Action { get; set; }
		public ComponentName Component { get; set; }
		public Intent SetType (string type) { MimeType = type; return this; }
		public Intent PutExtra (string name, string value) { Extras [name] = value; return this; }
		public string GetStringExtra (string name) { string v; return Extras.TryGetValue (name, out v) ? v : null; }

		public override string ToString ()
		{
			return "cmp=" + Component.PackageName + "/" + Component.ClassName + " act=" + Action + " type=" + MimeType
				+ " extras={" + string.Join (", ", Extras.Select (e => e.Key + "=" + e.Value)) + "}";
		}
	}

	public class IntentFilter : Java.Lang.Object
	{
		internal readonly List<string> Actions = new List<string> ();
		public void AddAction (string action) { Actions.Add (action); }
	}

	public abstract class BroadcastReceiver : Java.Lang.Object
	{
		public abstract void OnReceive (Context context, Intent intent);
	}

	public interface ISharedPreferences
	{
		bool Contains (string key);
		bool GetBoolean (string key, bool defValue);
		string GetString (string key, string defValue);
		ISharedPreferencesEditor Edit ();
	}

	public interface ISharedPreferencesEditor
	{
		ISharedPreferencesEditor PutBoolean (string key, bool value);
		ISharedPreferencesEditor PutString (string key, string value);
		bool Commit ();
	}

	/// <summary>One file a preferences name, a key=value line each; Commit writes it.</summary>
	class SharedPreferences : ISharedPreferences, ISharedPreferencesEditor
	{
		readonly string path;
		readonly Dictionary<string, string> values = new Dictionary<string, string> ();

		public SharedPreferences (string path)
		{
			this.path = path;
			if (File.Exists (path))
				foreach (var line in File.ReadAllLines (path)) {
					int eq = line.IndexOf ('=');
					values [line.Substring (0, eq)] = line.Substring (eq + 1);
				}
		}

		public bool Contains (string key) { return values.ContainsKey (key); }
		public bool GetBoolean (string key, bool defValue) { string v; return values.TryGetValue (key, out v) ? bool.Parse (v) : defValue; }
		public string GetString (string key, string defValue) { string v; return values.TryGetValue (key, out v) ? v : defValue; }
		/// <summary>
		/// Edit returns this same object, so a Put shows in Get and Contains before Commit; on
		/// Android an editor's changes appear only after commit or apply.
		/// </summary>
		public ISharedPreferencesEditor Edit () { return this; }
		public ISharedPreferencesEditor PutBoolean (string key, bool value) { values [key] = value.ToString (); return this; }
		public ISharedPreferencesEditor PutString (string key, string value) { values [key] = value; return this; }

		public bool Commit ()
		{
			Directory.CreateDirectory (Path.GetDirectoryName (path));
			File.WriteAllLines (path, values.Select (v => v.Key + "=" + v.Value));
			return true;
		}
	}
}

namespace Android.Content.PM
{
	public enum LaunchMode { SingleTask = 2 }

	[Flags]
	public enum ConfigChanges { KeyboardHidden = 0x20, Orientation = 0x80, ScreenSize = 0x400 }
}

namespace Android.Content.Res
{
	public class Configuration : Java.Lang.Object { }

	/// <summary>
	/// The app's resources: names come from its Resource class (the designer), files from the
	/// Resources folder beside its assembly (layout/, menu/, values/strings.xml, drawable/).
	/// </summary>
	public class Resources : Java.Lang.Object
	{
		readonly Type r;
		readonly string dir;
		readonly Dictionary<string, string> strings;

		internal Resources (Assembly app)
		{
			r = app.GetTypes ().First (t => t.Name == "Resource" && t.GetNestedType ("Layout") != null);
			dir = Path.Combine (Path.GetDirectoryName (app.Location), "Resources");
			strings = XDocument.Load (Path.Combine (dir, "values", "strings.xml")).Root.Elements ("string")
				.ToDictionary (e => (string)e.Attribute ("name"), e => e.Value);
		}

		public Android.Util.DisplayMetrics DisplayMetrics { get { return new Android.Util.DisplayMetrics (); } }

		/// <summary>
		/// Always 0, which Android uses for a name that is not found, so no lookup by name succeeds
		/// here.
		/// </summary>
		public int GetIdentifier (string name, string defType, string defPackage) { return 0; }

		public string GetString (int id) { return strings [Name ("String", id)]; }

		public Drawable GetDrawable (int id) { return Drawable (Name ("Drawable", id)); }

		internal Drawable Drawable (string name)
		{
			var xml = Path.Combine (dir, "drawable", name + ".xml");
			// An image with no XML file gives an empty Drawable, and any XML file is read as a
			// list of frames, where Android decodes images and reads many drawable kinds.
			if (!File.Exists (xml))
				return new Drawable ();
			var animation = new AnimationDrawable ();
			foreach (var item in XDocument.Load (xml).Root.Elements ("item"))
				animation.Frames.Add (Drawable (Value (item, "drawable").Substring ("@drawable/".Length)));
			return animation;
		}

		/// <summary>The field name of a value in one of the designer's classes.</summary>
		internal string Name (string kind, int id)
		{
			return r.GetNestedType (kind).GetFields ().First (f => f.IsLiteral && (int)f.GetRawConstantValue () == id).Name;
		}

		internal int Field (string kind, string name)
		{
			return (int)r.GetNestedType (kind).GetField (name).GetRawConstantValue ();
		}

		internal XElement Load (string folder, string kind, int id, out string name)
		{
			name = Name (kind, id);
			return XDocument.Load (Path.Combine (dir, folder, name + ".xml")).Root;
		}

		/// <summary>
		/// @+id/NAME in file X is Resource.&lt;X with its first letter upper-cased&gt;.NAME where that
		/// class has it, else Resource.Id.NAME; @android:id/NAME is android.R.id.
		/// </summary>
		internal int Id (string file, string spec, out string name)
		{
			name = spec.Substring (spec.IndexOf ('/') + 1);
			var platform = spec.StartsWith ("@android:");
			var kind = platform ? typeof (Android.Resource.Id) : r.GetNestedType (char.ToUpper (file [0]) + file.Substring (1));
			var field = kind == null ? null : kind.GetField (platform ? char.ToUpper (name [0]) + name.Substring (1) : name);
			if (field == null && !platform)
				field = r.GetNestedType ("Id").GetField (name);
			return field == null ? 0 : (int)field.GetRawConstantValue ();
		}

		/// <summary>An attribute's text, with @string/NAME looked up.</summary>
		internal string Text (string value)
		{
			return value != null && value.StartsWith ("@string/") ? strings [value.Substring (8)] : value;
		}

		internal static string Value (XElement e, string attribute)
		{
			return (string)e.Attribute (XName.Get (attribute, "http://schemas.android.com/apk/res/android"));
		}
	}
}
