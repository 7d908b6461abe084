using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Android.Runtime;
using com.VALNOVEL.Android;
using VALNOVEL.Android.VO_OBTATIA.Core.Android;
using VALNOVEL.Core;

// The app keeps its files under HOME, which is one for the whole process.
[assembly: Xunit.CollectionBehavior (DisableTestParallelization = true)]

namespace OBTATIA.Tests
{
	/// <summary>A fresh HOME, and the app's settings and cache on it as OBTATIAApplication makes them.</summary>
	class Home
	{
		public readonly string Folder = Path.Combine (Path.GetTempPath (), "obtatia-" + Guid.NewGuid ().ToString ("N"));
		public readonly OBTATIAApplication App = new OBTATIAApplication (IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
		public readonly SettingsProviderAndroid Settings;
		public readonly CacheManagerAndroid Cache;

		public Home ()
		{
			Directory.CreateDirectory (Path.Combine (Folder, "Documents"));
			Environment.SetEnvironmentVariable ("HOME", Folder);
			Logger.Instance = new LoggerAndroid ();
			Settings = new SettingsProviderAndroid (App);
			Settings.initDefaults ();
			Cache = new CacheManagerAndroid (Settings);
		}

		public string Documents { get { return Path.Combine (Folder, "Documents"); } }

		/// <summary>An article's details response as the API gives it: {Result: {..., Fields}}.</summary>
		public static byte[] Article (string id, string title, string topics, string content, params string[] authors)
		{
			var fields = "{\"Key\":\"display-date\",\"Value\":\"2026-12-01T09:00:00\"},{\"Key\":\"content\",\"Value\":\"" + content + "\"},"
				+ "{\"Key\":\"website-link\",\"Value\":\"https://news.example/" + id + "\"},{\"Key\":\"topics\",\"Value\":[" + topics + "]}";
			for (int i = 0; i < authors.Length; i += 2)
				fields += ",{\"Key\":\"author-name-" + (i / 2 + 1) + "\",\"Value\":\"" + authors [i] + "\"},{\"Key\":\"author-affiliation-" + (i / 2 + 1) + "\",\"Value\":\"" + authors [i + 1] + "\"}";
			return Encoding.UTF8.GetBytes ("{\"Success\":true,\"Result\":{\"Id\":\"" + id + "\",\"Title\":\"" + title
				+ "\",\"UrlName\":\"" + id + "\",\"IsPublished\":true,\"Fields\":[" + fields + "]}}");
		}

		public VALNOVEL.Core.BL.Article Save (byte[] article)
		{
			var a = VALNOVEL.Core.BL.Article.Create (System.Json.JsonValue.Parse (Encoding.UTF8.GetString (article)) ["Result"] as System.Json.JsonObject);
			Cache.SaveArticle (a.Id, article);
			return a;
		}
	}

	/// <summary>The content API on one port for the whole run: the app reads its address once.</summary>
	static class Api
	{
		public static readonly int Port = FreePort ();

		[System.Runtime.CompilerServices.ModuleInitializer]
		internal static void PointTheAppHere ()
		{
			// The tests block pool threads while the app waits on the network through them.
			System.Threading.ThreadPool.SetMinThreads (16, 16);
			Environment.SetEnvironmentVariable ("OBTATIA_API_URL", "http://127.0.0.1:" + Port + "/Api/1.0");
		}

		static int FreePort ()
		{
			var l = new TcpListener (IPAddress.Loopback, 0);
			l.Start ();
			int port = ((IPEndPoint)l.LocalEndpoint).Port;
			l.Stop ();
			return port;
		}

		/// <summary>A copy of the sample content, served by the stub server.</summary>
		public static ContentServer Serve (out string store)
		{
			store = Path.Combine (Path.GetTempPath (), "obtatia-store-" + Guid.NewGuid ().ToString ("N"));
			var sample = Path.Combine (AppContext.BaseDirectory, "content");
			foreach (var file in Directory.GetFiles (sample, "*", SearchOption.AllDirectories)) {
				var copy = Path.Combine (store, Path.GetRelativePath (sample, file));
				Directory.CreateDirectory (Path.GetDirectoryName (copy));
				File.Copy (file, copy);
			}
			var server = new ContentServer (Port, store);
			server.Start ();
			return server;
		}
	}

	/// <summary>The app on the device, the launcher's way, with typed commands.</summary>
	static class Phone
	{
		/// <summary>The log of the last run, which the app's logger goes on writing to.</summary>
		public static StringWriter Log;

		public static string Run (string data, out string log, params string[] commands)
		{
			var screen = new StringWriter ();
			Log = new StringWriter ();
			Android.App.Device.Run (typeof (OBTATIAApplication).Assembly, data, new StringReader (string.Join ("\n", commands)), screen, Log);
			log = Log.ToString ();
			return screen.ToString ();
		}

		public static string NewData ()
		{
			return Path.Combine (Path.GetTempPath (), "obtatia-device-" + Guid.NewGuid ().ToString ("N"));
		}

		/// <summary>The screens printed, one string each.</summary>
		public static string[] Screens (string output)
		{
			return output.Split ("== ", StringSplitOptions.RemoveEmptyEntries);
		}

		public static int Row (string screen, string text)
		{
			var line = screen.Split ('\n').First (l => l.Contains (text));
			return int.Parse (line.Trim ().Split (':') [0]);
		}
	}
}
