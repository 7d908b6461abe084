// Stand-in for ActionBarSherlock (Xamarin.ActionbarSherlockBinding): the action bar with its tabs,
// the options menu read from Resources/menu, and the share action provider.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Support.V4.App;
using Android.Views;
using Xamarin.ActionbarSherlockBinding.Views;
using Xamarin.ActionbarSherlockBinding.Widget;

namespace Xamarin.ActionbarSherlockBinding.App
{
	public class SherlockFragmentActivity : FragmentActivity
	{
		public ActionBar SupportActionBar { get { return Bar; } }
		public MenuInflater SupportMenuInflater { get { return new MenuInflater (this); } }

		/// <summary>The activity's menu, then that of each added fragment that has one.</summary>
		public virtual bool OnCreatePanelMenu (int featureId, IMenu menu)
		{
			var show = OnCreateOptionsMenu (menu);
			foreach (var f in SupportFragmentManager.Added.Where (f => f.HasOptionsMenu).ToList ())
				f.OnCreateOptionsMenu (menu, SupportMenuInflater);
			return show;
		}

		public virtual bool OnCreateOptionsMenu (IMenu menu) { return true; }
		public void SupportInvalidateOptionsMenu () { Device.Post (CreateMenu, 0); }
		public virtual bool OnOptionsItemSelected (IMenuItem item) { return false; }

		/// <summary>Hands the item to OnOptionsItemSelected, then to the fragments.</summary>
		public virtual bool OnMenuItemSelected (int featureId, IMenuItem item)
		{
			if (OnOptionsItemSelected (item))
				return true;
			return SupportFragmentManager.Added.Where (f => f.HasOptionsMenu).ToList ().Any (f => f.OnOptionsItemSelected (item));
		}

		internal override void CreateMenu ()
		{
			Menu = new Menu ();
			OnCreatePanelMenu (0, Menu);
		}
	}

	public class SherlockFragment : Fragment { }

	public class SherlockListFragment : ListFragment { }

	public class ActionBar : Java.Lang.Object
	{
		readonly Activity owner;
		internal readonly List<Tab> Tabs = new List<Tab> ();

		internal ActionBar (Activity owner) { this.owner = owner; }

		public Context ThemedContext { get { return owner; } }
		public int NavigationMode { get; set; }
		public Tab SelectedTab { get; private set; }

		/// <summary>
		/// This and the next two setters change nothing here: the screen shows no bar background,
		/// always shows the title, and the home item can be chosen either way.
		/// </summary>
		public void SetBackgroundDrawable (Drawable d) { }
		public void SetDisplayShowTitleEnabled (bool showTitle) { }
		public void SetDisplayHomeAsUpEnabled (bool showHomeAsUp) { }
		public Tab NewTab () { return new Tab (owner); }
		public Tab GetTabAt (int index) { return Tabs [index]; }

		public void AddTab (Tab tab)
		{
			tab.Position = Tabs.Count;
			Tabs.Add (tab);
			if (SelectedTab == null)
				SelectTab (tab);
		}

		/// <summary>Calls the tab listeners with one transaction and commits it.</summary>
		public void SelectTab (Tab tab)
		{
			var ft = ((FragmentActivity)owner).SupportFragmentManager.BeginTransaction ();
			if (SelectedTab == tab) {
				tab.Listener.OnTabReselected (tab, ft);
			} else {
				if (SelectedTab != null)
					SelectedTab.Listener.OnTabUnselected (SelectedTab, ft);
				SelectedTab = tab;
				tab.Listener.OnTabSelected (tab, ft);
			}
			ft.Commit ();
		}

		public interface ITabListener
		{
			void OnTabReselected (Tab tab, FragmentTransaction ft);
			void OnTabSelected (Tab tab, FragmentTransaction ft);
			void OnTabUnselected (Tab tab, FragmentTransaction ft);
		}

		public class Tab : Java.Lang.Object
		{
			readonly Context context;
			internal Tab (Context context) { this.context = context; }

			internal string Text;
			internal ITabListener Listener;
			public int Position { get; internal set; }
			public Tab SetText (int resId) { Text = context.GetString (resId); return this; }
			/// <summary>
			/// The icon is ignored; tabs show only their text.
			/// </summary>
			public Tab SetIcon (int resId) { return this; }
			public Tab SetTabListener (ITabListener listener) { Listener = listener; return this; }
		}
	}
}

namespace Xamarin.ActionbarSherlockBinding.Views
{
	public interface IMenu
	{
		IMenuItem FindItem (int id);
	}

	public interface IMenuItem
	{
		int ItemId { get; }
		Java.Lang.Object ActionProvider { get; }
		View ActionView { get; }
		bool IsActionViewExpanded { get; }
		bool CollapseActionView ();
		IMenuItem SetIcon (Drawable icon);
	}

	class Menu : Java.Lang.Object, IMenu
	{
		internal readonly List<MenuItem> Items = new List<MenuItem> ();
		public IMenuItem FindItem (int id) { return Items.FirstOrDefault (i => i.ItemId == id); }
	}

	class MenuItem : Java.Lang.Object, IMenuItem
	{
		internal string Name;
		internal Drawable Icon;
		public int ItemId { get; internal set; }
		public Java.Lang.Object ActionProvider { get; internal set; }
		public View ActionView { get; internal set; }
		public bool IsActionViewExpanded { get; internal set; }
		public IMenuItem SetIcon (Drawable icon) { Icon = icon; return this; }

		public bool CollapseActionView ()
		{
			if (!IsActionViewExpanded)
				return false;
			IsActionViewExpanded = false;
			if (Device.Focused != null && ActionView.FindViewById (Device.Focused.Id) == Device.Focused)
				Device.Focused.ClearFocus ();
			return true;
		}
	}

	/// <summary>Adds the items of a Resources/menu file: id, actionLayout and actionProviderClass.</summary>
	public class MenuInflater : Java.Lang.Object
	{
		readonly Context context;
		internal MenuInflater (Context context) { this.context = context; }

		public void Inflate (int menuRes, IMenu menu)
		{
			string file;
			var root = Device.Resources.Load ("menu", "Menu", menuRes, out file);
			foreach (var e in root.Descendants ("item")) {
				var item = new MenuItem ();
				item.ItemId = Device.Resources.Id (file, Value (e, "id"), out item.Name);
				var layout = Value (e, "actionLayout");
				if (layout != null)
					item.ActionView = LayoutInflater.From (context).Inflate (Device.Resources.Field ("Layout", layout.Substring ("@layout/".Length)), null, false);
				// Any class named gives a ShareActionProvider here, where ActionBarSherlock
				// creates an instance of the named class.
				if (Value (e, "actionProviderClass") != null)
					item.ActionProvider = new ShareActionProvider (context);
				((Menu)menu).Items.Add (item);
			}
		}

		static string Value (System.Xml.Linq.XElement e, string name)
		{
			return Android.Content.Res.Resources.Value (e, name);
		}
	}
}

namespace Xamarin.ActionbarSherlockBinding.Widget
{
	/// <summary>Holds the share intent; the device's share command picks a target package, which is
	/// told to the listeners and then started.</summary>
	public class ShareActionProvider : Java.Lang.Object
	{
		internal Intent ShareIntent;
		public ShareActionProvider (Context context) { }

		public class ShareTargetSelectedEventArgs : EventArgs
		{
			public Intent Intent { get; private set; }
			public ShareTargetSelectedEventArgs (Intent intent) { Intent = intent; }
		}

		public event EventHandler<ShareTargetSelectedEventArgs> ShareTargetSelected;

		/// <summary>
		/// Ignored, so no share history is kept or used to rank targets.
		/// </summary>
		public void SetShareHistoryFileName (string name) { }
		public void SetShareIntent (Intent intent) { ShareIntent = intent; }

		internal void Choose (string packageName)
		{
			// Any package name typed is taken and paired with PACKAGE.ShareActivity, where the
			// real provider offers only activities that accept the intent; when the share intent
			// was made from an action alone, the copy has no activity class, so
			// Device.StartActivity just logs it.
			var intent = new Intent (ShareIntent) { Component = new ComponentName (packageName, packageName + ".ShareActivity") };
			if (ShareTargetSelected != null)
				ShareTargetSelected (this, new ShareTargetSelectedEventArgs (intent));
			Device.StartActivity (intent);
		}
	}
}
