/*
 * End-to-end tests of the app on the simulated device. Phone.Run plays a script of commands
 * (screen, wait, tap, tab, menu, type, back, check, share, rotate) against a ContentServer started
 * by Api.Serve, then the tests assert on the screen dumps and the log. Dispose stops the server
 * after each test. Some tests stop the server themselves and put a raw TcpListener on the same
 * port, either to send one scripted sync answer or to stay silent. Those tests then wait in a
 * finally block until the app's synchronizer is idle.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using VALNOVEL.Core;
using Xunit;

namespace OBTATIA.Tests
{
	/// <summary>The jobs on the device, started the launcher's way, against the stub server.</summary>
	public class DeviceTests : IDisposable
	{
		readonly string store;
		readonly ContentServer server;
		/// <summary>
		/// xUnit makes a new instance for each test, so each test gets its own data folder and its
		/// own server.
		/// </summary>
		readonly string data = Phone.NewData ();
		/// <summary>
		/// Set by each Run, so it holds the log of the latest run only.
		/// </summary>
		string log;

		public DeviceTests ()
		{
			server = Api.Serve (out store);
		}

		public void Dispose ()
		{
			server.Stop ();
		}

		/// <summary>
		/// Gives the dumps made by the "screen" commands, in the order they ran.
		/// </summary>
		string[] Run (params string[] commands)
		{
			return Phone.Screens (Phone.Run (data, out log, commands));
		}

		[Fact]
		public void StartShowsTheSplashThenTheMainScreen ()
		{
			// The first dump is taken at once and shows the splash screen. After 4.5 s the main
			// screen is expected, with Recent selected.
			var screens = Run ("screen", "wait 4500", "screen");
			Assert.StartsWith ("SplashActivity: OBTATIA", screens [0]);
			Assert.Contains ("MainActivity: OBTATIA News\ntabs: [Recent] Topics About\nmenu: action_refresh, action_settings, action_search\n", screens [1]);
			Assert.Contains ("settings.view_content_offline=True", File.ReadAllText (Path.Combine (data, "shared_prefs", "com.valnovel.android.prefs")));
			Assert.True (File.Exists (Path.Combine (data, "Documents", "obtatia.db")));
		}

		[Fact]
		public void RecentListsTheArticlesNewestFirst ()
		{
			var screen = Run ("wait 4500", "screen") [0];
			Assert.Contains ("  0: Clean Water for Rural Clinics | December 01, 2026\n  1: Mapping Coral Reef Recovery | November 20, 2026\n"
				+ "  2: Teaching Mathematics Through Games | November 05, 2026\n  3: Sleep and Memory in Teenagers | October 15, 2026\n"
				+ "  4: Solar Lamps in Village Schools | September 30, 2026\n", screen);
		}

		[Fact]
		public void SearchFiltersByTitleOrWordsAndRecordsHowItEnded ()
		{
			var screens = Run ("wait 4500", "menu action_search", "type mangrove", "screen", "back", "screen",
				"menu action_search", "type solar lam", "screen", "tap 0", "back", "screen");
			Assert.Contains ("action_search [mangrove]\n  0: Mapping Coral Reef Recovery | November 20, 2026\n", screens [0]);
			Assert.DoesNotContain ("  1:", screens [0]);
			Assert.Contains ("  4: Solar", screens [1]);
			// Back ends the first search, which is expected to be logged as cancelled with an
			// empty result after the query.
			Assert.Contains ("D/: Search Cancelled: mangrove: \n", log);
			// "lam" is the last word, so it may match the start of "Lamps".
			Assert.Contains ("action_search [solar lam]\n  0: Solar Lamps in Village Schools", screens [2]);
			Assert.DoesNotContain ("  1:", screens [2]);
			Assert.Contains ("D/: Search Success: solar lam: Solar Lamps in Village Schools\n", log);
			// A search ended by tapping a row is expected to be logged as a success only, never
			// also as cancelled.
			Assert.DoesNotContain ("Search Cancelled: solar", log);
			Assert.Contains ("action_search\n  0: Clean Water", screens [3]);
		}

		[Fact]
		public void ArticleShowsItsPageWithCachedImagesAndRecordsTheTimeViewed ()
		{
			// The 1.2 s wait before back is what the logged "1 sec" viewing time comes from.
			var screens = Run ("wait 4500", "tap 0", "screen", "wait 1200", "back");
			Assert.StartsWith ("DetailsActivity: Clean Water for Rural Clinics\nmenu: action_share\n", screens [0]);
			Assert.Contains ("<h1><b>Clean Water for Rural Clinics</b></h1>", screens [0]);
			Assert.Contains ("<img src=\"file://" + Path.Combine (data, "Documents", "images", "a1_clinic.png") + "\" />", screens [0]);
			Assert.Contains ("<h4>Adapted from an article by Ana Ruiz of University of Lima<br>Published December 01, 2026</h4><h4>Topic: Health</h4>", screens [0]);
			Assert.Contains ("D/: Article Selected: Clean Water for Rural Clinics: 1 sec: 1\n", log);

			// The next start's sync drops a5 from the cache; tapped before the list refreshes, it
			// opens an empty page that closes like any other.
			server.Stop ();
			var api = new TcpListener (IPAddress.Loopback, Api.Port);
			api.Start ();
			api.AcceptTcpClientAsync ().ContinueWith (accepted => {
				using (var client = accepted.Result)
				using (var stream = client.GetStream ()) {
					var reader = new StreamReader (stream);
					while (!string.IsNullOrEmpty (reader.ReadLine ())) { }
					Thread.Sleep (500);
					var body = "{\"Success\":true,\"Result\":{\"TotalCount\":4,\"Items\":[\"a1\",\"a2\",\"a3\",\"a4\"]}}";
					// Content-Length uses body.Length, a count of characters, which equals the
					// byte count only because the body is ASCII.
					var bytes = System.Text.Encoding.UTF8.GetBytes ("HTTP/1.1 200 OK\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n" + body);
					stream.Write (bytes, 0, bytes.Length);
				}
			});
			try {
				screens = Run ("wait 4500", "tap 4", "screen", "back", "screen");
				// Row 4 is the dropped article, so its details page is expected to show the plain
				// "Article" title and no content.
				Assert.Equal ("DetailsActivity: Article\nmenu: action_share\n", screens [0]);
				Assert.StartsWith ("MainActivity: OBTATIA News\n", screens [1]);
				Assert.DoesNotContain ("E/AndroidRuntime", log);
			} finally {
				// Runs even when an assertion fails, so no sync from this run carries over into
				// the next test.
				api.Stop ();
				WaitForSync ();
			}
		}

		[Fact]
		public void ShareStartsTheTargetWithTitleAndLink ()
		{
			Run ("wait 4500", "tap 1", "menu action_share", "share com.example.mail");
			Assert.Contains ("D/: Article Shared: com.example.mail: Mapping Coral Reef Recovery\n", log);
			Assert.Contains ("I/ActivityManager: START cmp=com.example.mail/com.example.mail.ShareActivity act=android.intent.action.SEND type=text/plain "
				+ "extras={android.intent.extra.SUBJECT=Mapping Coral Reef Recovery, android.intent.extra.TEXT=https://news.example/articles/mapping-coral-reef-recovery}", log);
			// The share target is expected to be started exactly once.
			Assert.Single (log.Split ('\n'), l => l.StartsWith ("I/ActivityManager: START"));
		}

		[Fact]
		public void TopicsShowCountsAndOpenTheirArticlesUnlessEmpty ()
		{
			var topics = Run ("wait 4500", "tab 1", "screen") [0];
			// A topic with no articles is listed with a count of 0.
			Assert.Contains (": Policy (0)\n", topics);
			Assert.Contains (": Science (3)\n", topics);
			// Phone.Row looks up the row index of the Health topic on the dumped topics screen.
			var health = "tap " + Phone.Row (topics, "Health");
			var output = Phone.Run (data, out log, "wait 4500", "tab 1", "tap " + Phone.Row (topics, "Policy"), "screen", health, "screen",
				"back", "screen", "back", "screen", "tab 1", health, "tab 0", "screen", "back");
			var screens = Phone.Screens (output);
			// Tapping Policy is expected to leave the screen as it was. Both dumps are compared
			// from their first newline, skipping the title line.
			Assert.Equal (topics.Substring (topics.IndexOf ('\n')), screens [0].Substring (screens [0].IndexOf ('\n')));
			Assert.Contains ("tabs: Recent [Topics] About\nmenu: action_refresh, action_settings, action_search\n  0: Clean Water for Rural Clinics | December 01, 2026\n  1: Sleep and Memory in Teenagers | October 15, 2026\n", screens [1]);
			Assert.DoesNotContain ("  2:", screens [1]);
			// Back on a topic's article list returns to the topic list; back there selects Recent,
			// which shows its own list alone, also after a tab left a topic's article list.
			Assert.Equal (screens [0].Substring (screens [0].IndexOf ('\n')), screens [2].Substring (screens [2].IndexOf ('\n')));
			Assert.Contains ("tabs: [Recent] Topics About", screens [3]);
			Assert.DoesNotContain ("Health (", screens [3]);
			// Back on Recent closes the app, so the last dump is the previous one followed by "app
			// closed".
			Assert.Equal (screens [3] + "app closed\n", screens [4]);
		}

		[Fact]
		public void AboutShowsTheCachedPageWithItsImage ()
		{
			var screen = Run ("wait 4500", "tab 2", "screen") [0];
			Assert.Contains ("tabs: Recent Topics [About]", screen);
			Assert.Contains ("<h2>About OBTATIA</h2>", screen);
			Assert.Contains ("<img src=\"file://" + Path.Combine (data, "Documents", "images", "about_about.png") + "\" />", screen);
		}

		[Fact]
		public void SettingsSaveTogglesAndTheNextStartClearsWhatIsNoLongerOffline ()
		{
			var screens = Run ("wait 4500", "menu action_settings", "screen", "check view_publications_offline", "check view_attachments_offline", "screen");
			Assert.Contains ("SettingsActivity: Settings\n[x] view_publications_offline\n[x] view_attachments_offline\n", screens [0]);
			Assert.Contains ("[ ] view_publications_offline\n[ ] view_attachments_offline\n", screens [1]);
			Assert.Contains ("D/: Settings: Publications Offline: False\n", log);
			Assert.True (Directory.Exists (Path.Combine (data, "Documents", "images")));

			// With the server stopped, the next start cannot sync. The list is expected to be
			// empty, the images folder removed and the timestamp reset to its default.
			server.Stop ();
			var screen = Run ("wait 4500", "screen") [0];
			Assert.DoesNotContain ("  0:", screen);
			Assert.False (Directory.Exists (Path.Combine (data, "Documents", "images")));
			Assert.Contains ("settings.last_updated_timestamp=" + Utils.DEFAULT_TIMESTAMP, File.ReadAllText (Path.Combine (data, "shared_prefs", "com.valnovel.android.prefs")));
		}

		[Fact]
		public void BackSelectsRecentAndUpClosesDetailsAndSettings ()
		{
			var output = Phone.Run (data, out log, "wait 4500", "tab 2", "back", "screen", "menu action_settings", "menu home", "screen",
				"tap 0", "menu home", "screen", "back");
			var screens = Phone.Screens (output);
			// The three dumps come after back from About, after Up from Settings and after Up from
			// Details. All are expected to be the main screen with Recent selected.
			Assert.All (screens, s => Assert.StartsWith ("MainActivity: OBTATIA News\ntabs: [Recent] Topics About\n", s));
			Assert.Equal (3, screens.Length);
			Assert.EndsWith ("app closed\n", output);
		}

		[Fact]
		public void RotationKeepsMainActivityAndPutsTheRefreshIconBack ()
		{
			server.Stop ();
			// Connections to this listener queue but are never answered, so a sync stays running
			// and the refresh item keeps animating.
			var silent = new TcpListener (IPAddress.Loopback, Api.Port);
			silent.Start ();
			try {
				var screens = Run ("wait 4500", "screen", "rotate", "screen", "wait 300", "screen");
				Assert.Contains ("menu: action_refresh (animating), action_settings", screens [0]);
				// Just after rotation the refresh item is not animating. Within 300 ms it is
				// expected to animate again.
				Assert.StartsWith ("MainActivity: OBTATIA News\ntabs: [Recent] Topics About\nmenu: action_refresh, ", screens [1]);
				Assert.Contains ("menu: action_refresh (animating), action_settings", screens [2]);
				// InitUI logged only once shows that MainActivity was kept across the rotation.
				Assert.Single (log.Split ('\n'), l => l == "D/MainActivity: InitUI");
			} finally {
				silent.Stop ();
				WaitForSync ();
			}
		}

		static void WaitForSync ()
		{
			// The pattern test fails when Device.App is null or of another type, so the loop then
			// ends at once.
			while (Android.App.Device.App is com.VALNOVEL.Android.OBTATIAApplication app && app.GetSynchronizer ().IsSynchronizing ())
				Thread.Sleep (50);
		}

		[Fact]
		public void TrackingSendsScreensAndEventsToAnalytics ()
		{
			Run ("wait 4500", "tab 1", "tap 0");
			Assert.Contains ("D/GAV4: hit &t=appview &cd=Recent Screen\n", log);
			Assert.Contains ("D/GAV4: hit &t=appview &cd=Topics Screen\n", log);
			// The event action is matched by \w+, so any single word is accepted for the selected
			// category.
			Assert.Matches ("D/GAV4: hit &t=event &ec=Category Selected &ea=\\w+ &el= &cd=Topics Screen\n", log);
		}

		[Fact]
		public void LoggingGoesThroughAndroidsLogFromDebugUp ()
		{
			Run ("wait 4500");
			Assert.Contains ("D/Synchronizer: SyncAvailableArticles\n", log);
			Assert.Contains ("D/: Downloading attachments for: about\n", log);
			// These run after the script has ended, so they go through the logger the app left
			// installed. The verbose line is expected to be filtered out, and the warning is
			// expected to be written at D level.
			Logger.Instance.Verbose ("Test", "verbose line");
			Logger.Instance.Warning ("Test", "warning line");
			Assert.DoesNotContain ("verbose line", Phone.Log.ToString ());
			Assert.Contains ("D/Test: warning line\n", Phone.Log.ToString ());
		}
	}
}
