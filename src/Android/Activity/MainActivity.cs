using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using VALNOVEL.Android.Fragment;
using Android.Support.V4.App;
using Android.Util;
using com.VALNOVEL.Android;

namespace VALNOVEL.Android.Activity {
	/// <summary>
	/// Orientation and screen size changes keep this activity alive, so OnConfigurationChanged runs
	/// instead of a restart and the fragments and tabs are not rebuilt.
	/// </summary>
	[Activity(ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]			
	public class MainActivity : FragmentActivityBase, Xamarin.ActionbarSherlockBinding.App.ActionBar.ITabListener {

		private ArticlesListFragment articles;
		private TopicsFragment topics;
		private AboutFragment about;
		private global::Android.Graphics.Drawables.AnimationDrawable refreshDrawable;
		private Xamarin.ActionbarSherlockBinding.Views.IMenuItem refreshItem;
		private SyncBroadcastReceiver syncReceiver;

		#region Activity Methods
		protected override int GetLayoutResId() {
			return Resource.Layout.activity_main;
		}

		protected override void InitUi() {
			base.InitUi();
			global::Android.Util.Log.Debug(this.Class.Name, "InitUI");

			this.InitSyncReceiver();

			this.SetTitle(Resource.String.HomeArticlesTitle);

			// Create instances of all possible content (for the tabs)
			this.articles = new ArticlesListFragment();
			this.topics = new TopicsFragment();
			this.about = new AboutFragment();

			// Adjust the theme to be able to compare items to the icons
			this.SupportActionBar.ThemedContext.SetTheme(Resource.Style.Theme_Sherlock_Light_DarkActionBar);
			this.SupportActionBar.SetDisplayShowTitleEnabled(true);
			this.SupportActionBar.NavigationMode = (int)ActionBarNavigationMode.Tabs;

			// Create all three tabs of the ActionBar
			this.SupportActionBar.AddTab(
				this.SupportActionBar.NewTab().SetText(Resource.String.recent)
				.SetTabListener(this).SetIcon(Resource.Drawable.icon_tab_recent));

			this.SupportActionBar.AddTab(
				this.SupportActionBar.NewTab().SetText(Resource.String.topics)
				.SetTabListener(this).SetIcon(Resource.Drawable.icon_tab_topics));

			this.SupportActionBar.AddTab(
				this.SupportActionBar.NewTab().SetText(Resource.String.about)
				.SetTabListener(this).SetIcon(Resource.Drawable.icon_tab_about));

		}

		private void InitSyncReceiver() {
			IntentFilter filter = new IntentFilter();
			filter.AddAction(OBTATIAApplication.ACTION_SYNC_FAILED);
			filter.AddAction(OBTATIAApplication.ACTION_SYNC_FINISHED);
			filter.AddAction(OBTATIAApplication.ACTION_SYNC_STARTED);
			// The receiver is registered here and unregistered in OnDestroy, so it lives as long as
			// the activity.
			this.syncReceiver = new SyncBroadcastReceiver(this);
			this.RegisterReceiver(this.syncReceiver, filter);
		}

		protected override void OnDestroy() {
			this.UnregisterReceiver(this.syncReceiver);
			base.OnDestroy();
		}

		public override bool OnCreatePanelMenu(int featureId, Xamarin.ActionbarSherlockBinding.Views.IMenu menu) {
			this.SupportMenuInflater.Inflate(Resource.Menu.menu_main, menu);

			this.refreshItem = menu.FindItem(Resource.Menu_main.action_refresh);
			// The refresh icon must be an AnimationDrawable; any other drawable makes this null
			// and the sync callbacks then throw on Stop/Start.
			this.refreshDrawable = this.Resources.GetDrawable(Resource.Drawable.refresh_animation) as global::Android.Graphics.Drawables.AnimationDrawable;
			this.refreshItem.SetIcon(this.refreshDrawable);

			return base.OnCreatePanelMenu(featureId, menu);
		}

		public override bool OnOptionsItemSelected(Xamarin.ActionbarSherlockBinding.Views.IMenuItem item) {

			if (item.ItemId == Resource.Menu_main.action_refresh) {
				// Trigger sync
				this.app.GetSynchronizer().Sync();
				return true;

			} else if (item.ItemId == Resource.Menu_main.action_settings) {
				// open settings
				Intent intent = new Intent(this, typeof(SettingsActivity));
				this.StartActivity(intent);

			}

			return base.OnOptionsItemSelected(item);
		}

		public override void OnAttachedToWindow() {
			base.OnAttachedToWindow();
			// Check whether we need to sync once the activity is visible (not only when started)
			this.app.GetSynchronizer().Sync();
		}

		public override void OnConfigurationChanged(global::Android.Content.Res.Configuration newConfig) {
			base.OnConfigurationChanged(newConfig);

			// Clearing the icon and setting it again after 100 ms is tied to the same workaround
			// comment below; refreshItem must already exist, so this assumes the menu was created
			// first.
			this.refreshItem.SetIcon(null);
			// Temporary fix to prevent stacktrace (android bug) - Wait for the client to add the item icon again
			this.Window.DecorView.PostDelayed(delegate {
				this.refreshItem.SetIcon(this.refreshDrawable);
			}, 100);
		}
		#endregion

		#region ActionBar.ITabListener Members

		public void OnTabReselected(Xamarin.ActionbarSherlockBinding.App.ActionBar.Tab tab, global::Android.Support.V4.App.FragmentTransaction ft) {

		}

		public void OnTabSelected(Xamarin.ActionbarSherlockBinding.App.ActionBar.Tab tab, global::Android.Support.V4.App.FragmentTransaction ft) {
			// Tab positions follow the order of the AddTab calls in InitUi: 0 recent, 1 topics, 2
			// about. Reordering the tabs means changing these cases.
			switch (tab.Position) {
				case 0:
					global::Android.Util.Log.Debug(this.Class.Name, "Recent");
					ft.Replace(Resource.Activity_main.content, this.articles);
					break;
				case 1:
					global::Android.Util.Log.Debug(this.Class.Name, "Topics");
					ft.Replace(Resource.Activity_main.content, this.topics);
					break;
				case 2:
					global::Android.Util.Log.Debug(this.Class.Name, "About");
					ft.Replace(Resource.Activity_main.content, this.about);
					break;
			}
		}

		public void OnTabUnselected(Xamarin.ActionbarSherlockBinding.App.ActionBar.Tab tab, global::Android.Support.V4.App.FragmentTransaction ft) {
			// Leaving a tab drops a topic's article list from the back stack, so no other tab shows it
			this.SupportFragmentManager.PopBackStackImmediate();
		}
		#endregion

		#region Back Button Handling
		public override void OnBackPressed() {
			// A topic's article list goes back to the topic list (base pops the back stack); else, if
			// the home tab is not shown, activate the first tab
			if(this.SupportActionBar.SelectedTab.Position > 0 && this.SupportFragmentManager.BackStackEntryCount == 0) {
				this.SupportActionBar.SelectTab(this.SupportActionBar.GetTabAt(0));
			} else {
				base.OnBackPressed();
			}
		}
		#endregion

		#region Sync Callback Methods
		public void SyncStarted() {
			this.RunOnUiThread(delegate {

				// Show animation
				Log.Debug("Sync", "Started");
				// Stop before Start restarts the animation from its first frame even if a sync was
				// already showing it.
				this.refreshDrawable.Stop();
				this.refreshDrawable.Start();

			});
		}

		public void SyncFinished() {
			Log.Debug("SyncFinished", "Done");
			this.RunOnUiThread(delegate {
				
				// Refresh fragments and lists after sync
				if (this.articles != null && this.articles.IsAdded) {
					this.articles.Refresh();
				}
				if (this.topics != null && this.topics.IsAdded) {
					this.topics.Refresh();
				}
				if (this.about != null && this.about.IsAdded) {
					this.about.Refresh();
				}
				this.refreshDrawable.Stop();
				// Frame 0 puts the icon back at its resting frame rather than wherever the spin
				// stopped.
				this.refreshDrawable.SelectDrawable(0);
			});
		}

		public void SyncFailed() {
			global::Android.Util.Log.Debug("Error", "SyncFailed");
		}
		#endregion

	}
}
