/*
 * Two tests run the app's sync against the stub content server, each on a fresh HOME. The Sync
 * helper starts a sync and blocks until OnSyncFinished fires. The first test syncs the sample
 * content into the cache, then edits one article, deletes another and syncs again. The second test
 * syncs with no server started and checks that the cache and stored timestamp are kept.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace OBTATIA.Tests
{
	/// <summary>The app's Synchronizer, cache and settings as OBTATIAApplication joins them, against the stub server.</summary>
	public class SyncTests
	{
		static void Sync (Home home)
		{
			// The handler is attached before Sync is called, so a finish raised during the call
			// still sets the event; Wait fails the test after 20 seconds.
			using (var finished = new ManualResetEventSlim ()) {
				home.App.GetSynchronizer ().OnSyncFinished += sender => finished.Set ();
				home.App.GetSynchronizer ().Sync ();
				Assert.True (finished.Wait (20000));
			}
		}

		[Fact]
		public void SyncCachesTheContentAndThenFetchesOnlyWhatChanged ()
		{
			string store;
			var server = Api.Serve (out store);
			try {
				var home = new Home ();
				home.App.OnCreate ();
				var before = DateTime.UtcNow.AddSeconds (-1);
				Sync (home);
				var cache = home.App.GetCacheManager ();
				Assert.Equal (new [] { "a1", "a2", "a3", "a4", "a5" }, cache.GetCachedArticles ().Select (a => a.Id).OrderBy (i => i));
				Assert.Equal (4, cache.GetCachedTopics ().Count);
				Assert.Contains ("About OBTATIA", cache.LoadAbout ());
				var stamp = DateTime.ParseExact (home.Settings.GetLastUpdatedTimestamp (), "yyyyMMdd'T'HHmmss", CultureInfo.InvariantCulture);
				// The stored stamp has whole seconds only, so the lower bound is truncated: a
				// before of 12:00:05.7 becomes 12:00:05.
				Assert.InRange (stamp, before.AddTicks (-before.Ticks % TimeSpan.TicksPerSecond), DateTime.UtcNow);

				var changed = Path.Combine (store, "articles", "a2.json");
				File.WriteAllText (changed, File.ReadAllText (changed).Replace ("Mapping Coral Reef Recovery", "Coral Reefs Return"));
				// Moves the file's write time past the stamp stored by the first sync.
				File.SetLastWriteTimeUtc (changed, DateTime.UtcNow.AddSeconds (2));
				File.Delete (Path.Combine (store, "articles", "a5.json"));
				Sync (home);
				Assert.Equal (new [] { "a2" }, cache.GetCachedArticlesInfos ().Select (a => a.Id));
				Assert.Equal (new [] { "a1", "a2", "a3", "a4" }, cache.GetCachedArticles ().Select (a => a.Id).OrderBy (i => i));
				Assert.Equal ("Coral Reefs Return", cache.GetCachedArticles ().Single (a => a.Id == "a2").Title);
			} finally {
				server.Stop ();
			}
		}

		[Fact]
		public void SyncWithNoServerFinishesAndLeavesTheCache ()
		{
			// No server is started here, so nothing answers on the API port.
			var home = new Home ();
			home.Save (Home.Article ("a", "A", "", "x"));
			home.Settings.SetLastUpdatedTimestamp ("20260101T000000");
			home.App.OnCreate ();
			Sync (home);
			Assert.Single (home.App.GetCacheManager ().GetCachedArticles ());
			Assert.Equal ("20260101T000000", home.Settings.GetLastUpdatedTimestamp ());
		}
	}
}
