/*
 * Lists the cached topics and opens a topic's articles when one is tapped. Refresh builds a fresh
 * adapter from the cache manager. A click finds the category by its position in that adapter and
 * swaps the activity's content for an ArticlesListFragment of it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using VALNOVEL.Android;
using Android.Views;
using VALNOVEL.Core;
using VALNOVEL.Core.BL;
using Android.Util;

namespace VALNOVEL.Android.Fragment {
	class TopicsFragment : ListFragmentBase {

		public override void OnStart() {
			base.OnStart();
			VALNOVEL.Core.EventTracker.Instance.OnScreenShow(EventTracker.SCREEN_TOPICS);
		}

		public override void Refresh() {
			base.Refresh();

			List<Category> cachedTopics = this.app.GetCacheManager().GetCachedTopics();
			Log.Info("Topics", "count:" + cachedTopics.Count);
			this.ListAdapter = new VALNOVEL.Android.Adapter.TopicsListAdapter(this.Activity, cachedTopics, this.app.GetCacheManager());
		}


		public override void OnListItemClick(global::Android.Widget.ListView l, View v, int position, long id) {
			base.OnListItemClick(l, v, position, id);
			global::Android.Util.Log.Debug(this.Class.Name, "Topic Clicked");
			VALNOVEL.Android.Adapter.TopicsListAdapter listAdapter = this.ListAdapter as VALNOVEL.Android.Adapter.TopicsListAdapter;
			Category category = listAdapter[position];

			// Topics without cached articles ignore the tap, and the tracker only records
			// selections that navigate.
			if (this.app.GetCacheManager().GetCachedArticlesForTopic(category).Count > 0) {
				// Track selection
				EventTracker.Instance.OnCategorySelected(category);
				ArticlesListFragment fragment = new ArticlesListFragment(category);

				global::Android.Support.V4.App.FragmentManager fragmentManager = this.Activity.SupportFragmentManager;
				global::Android.Support.V4.App.FragmentTransaction transaction = fragmentManager.BeginTransaction();
				transaction.Replace(Resource.Activity_main.content, fragment);
				// The back-stack entry lets MainActivity's back handling and tab switching pop the
				// article list, restoring the topic list.
				transaction.AddToBackStack(null);
				transaction.Commit();
			}
		}
	}
}
