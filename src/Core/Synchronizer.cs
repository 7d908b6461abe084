/*
 * Runs a full content sync on one background thread. InnerSync calls, in order, the available-ids
 * cleanup, categories, the about page and the incremental article fetch, each a blocking
 * RequestExecutor.Execute. The class also acts as the listener for those executors and writes
 * categories, about text and each article's bytes into the cache manager. Sync starts a thread
 * only when none exists or the last one has stopped. The volatile currentState lets
 * IsSynchronizing be read from other threads. Events fire on the sync thread: Started first,
 * Failed if an exception escapes the steps, and then Finished.
 */
using System;
using System.Collections.Generic;
using System.Json;
using VALNOVEL.Core.BL;
using VALNOVEL.Core.NL;
using System.Threading;

namespace VALNOVEL.Core
{
	public class Synchronizer : AboutRequestExecutor.ResponseListener,
		CategoriesRequestExecutor.ResponseListener, ArticleDetailsRequestExecutor.ResponseListener
		
	{
		
		private static readonly string TAG = "Synchronizer";
		public event OnSyncFailedHandler OnSyncFailed;
		public event OnSyncFinishedHandler OnSyncFinished;
		public event OnSyncStartedHandler OnSyncStarted;

		public delegate void OnSyncFailedHandler(object sender, string msg);
		public delegate void OnSyncFinishedHandler(object sender);
		public delegate void OnSyncStartedHandler(object sender);

		public enum State { SYNCHRONIZING, IDLE }
		
		private volatile State currentState = State.IDLE;
		
		private SettingsProvider settings;
		private CacheManager cacheManager;
		private Thread syncThread;

		public Synchronizer (SettingsProvider settings, CacheManager cacheManager)
		{
			this.cacheManager = cacheManager;
			this.settings = settings;
		}

		public bool IsSynchronizing ()
		{
			return currentState == State.SYNCHRONIZING;
		}

		private void SyncCategories()
		{
			Logger.Instance.Debug(TAG, "SyncCategories");
			new CategoriesRequestExecutor(settings, cacheManager, this).Execute();
		}
		
		public void HandleResponse (IList<CategoryInfo> categories)
		{
			foreach(CategoryInfo categoryInfo in categories)
			{
				cacheManager.SaveTopic(categoryInfo.Category.Id, categoryInfo.JsonContent);
			}
		}

		private void SyncAbout ()
		{
			Logger.Instance.Debug(TAG, "SyncAbout");
			new AboutRequestExecutor(settings, cacheManager, this).Execute();
		}

		public void HandleAboutResponse(string jsonContent)
		{
			cacheManager.SaveAbout(jsonContent);
		}

		/// <summary>
		/// str is used only in the log message, since ArticleInfoListRequestExecutor reads the
		/// timestamp from settings itself. Each detail request runs inside the list handler, so
		/// every article is fetched and saved before the new timestamp is stored.
		/// </summary>
		private void SyncArticles(string str)
		{
			Logger.Instance.Debug(TAG, "SyncArticles for " + str);
			new ArticleInfoListRequestExecutor(settings, cacheManager, (IList<ArticleInfo> articles) => {
				foreach(ArticleInfo info in articles)
				{
					new ArticleDetailsRequestExecutor(settings, cacheManager, this, info).Execute();
				}
			}).Execute();
		}
		
		public void HandleResponse(string id, byte[] json)
		{
			cacheManager.SaveArticle(id, json);
		}
		
		private void SyncAvailableArticles()
		{
			Logger.Instance.Debug(TAG, "SyncAvailableArticles");
			new AvailableIdsRequestExecutor(settings, cacheManager).Execute();
		}
		
		public void Sync ()
		{
			// Copying the field to a local makes the null check and the ThreadState read use the
			// same thread object.
			Thread syncThread = this.syncThread;
			Thread.MemoryBarrier();
			if (syncThread == null || syncThread.ThreadState == ThreadState.Stopped)
			{ 
				var thread = new Thread (new ThreadStart (InnerSync));
				thread.IsBackground = true;
				thread.Name = TAG;
				thread.Start ();
				Thread.MemoryBarrier ();
				this.syncThread = thread;
			} else
			{
				Logger.Instance.Debug(TAG, "Sync thread is already running.");
			}
		}

		private void InnerSync ()
		{
			// The state changes only once the new thread runs, so IsSynchronizing can still return
			// false right after Sync returns.
			currentState = State.SYNCHRONIZING;
			if (OnSyncStarted != null)
			{
				OnSyncStarted (this);
			}
			try
			{
				// Cleanup runs first, so articles fetched later in this pass are not removed
				// against the id list.
				SyncAvailableArticles();
                SyncCategories();   
				SyncAbout();
				SyncArticles(settings.GetLastUpdatedTimestamp());
			} catch (Exception e)
			{
				// Execute catches its own download and parse errors, so only exceptions thrown
				// outside its try, such as URI building, reach this catch. Control then falls
				// through, so OnSyncFinished still fires after OnSyncFailed.
				currentState = State.IDLE;
				if (OnSyncFailed != null)
				{
					OnSyncFailed(this, e.ToString());
				}
				Logger.Instance.Error(TAG, "InnerSync", e);
			}
			
			currentState = State.IDLE;
			if (OnSyncFinished != null)
			{
				OnSyncFinished (this);
			}
		}
	}
}
