/*
 * Stores and looks up image cache rows in an SQLite database file in the cache manager's cache
 * directory. Each operation opens a fresh connection on the path from GetDatabasePath, makes one
 * call and disposes the connection. All of this happens under one lock, so calls on the same
 * instance from different threads run one at a time. SQLite reports an error on a missing table,
 * so InsureImageCacheTableExists must run before the other calls.
 */
using System.Collections.Generic;
using System.IO;
using SQLite;

namespace VALNOVEL.Core.DL
{
	public class SQLiteHelper
	{
		// DATABASE constants
		private const string DATABASE_NAME = "obtatia.db";

		private readonly object dbLock = new object();
		/// <summary>
		/// The ? placeholder is bound to the link argument by Query, so the URL goes in as a
		/// parameter and is not pasted into the SQL text.
		/// </summary>
		private const string SELECT_STATEMENT = "SELECT * FROM ImageCacheEntry WHERE Url = ?";

		private CacheManager cacheManager;

		public SQLiteHelper (CacheManager cacheManager)
		{
			this.cacheManager = cacheManager;
		}

		public List<ImageCacheEntry> GetImageCacheEntries (string link)
		{
			lock (dbLock) {
				using (var db = new SQLiteConnection (GetDatabasePath ())) {
					return db.Query<ImageCacheEntry> (SELECT_STATEMENT, link);
				}
			}
		}

		public void InsureImageCacheTableExists ()
		{
			lock (dbLock) {
				using (var db = new SQLiteConnection (GetDatabasePath ())) {
					db.CreateTable<ImageCacheEntry> ();
				}
			}
		}

		public string GetDatabasePath ()
		{
			return Path.Combine (cacheManager.GetCacheDir (), DATABASE_NAME);
		}

		/**
	 * Deletes all records from database table ImageCacheEntry.
	 */

		public void ClearDatabase ()
		{
			lock (dbLock) {
				using (var db = new SQLiteConnection (GetDatabasePath ())) {
					db.DeleteAll<ImageCacheEntry> ();
				}
			}
		}

		/**
	 * Inserts the entry in the corresponding ImageCacheEntry table.
	 */

		public void Insert (ImageCacheEntry entry)
		{
			lock (dbLock) {
				using (var db = new SQLiteConnection (GetDatabasePath ())) {
					db.Insert (entry);
				}
			}
		}
	}
}
