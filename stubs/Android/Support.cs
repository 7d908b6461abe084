// Stand-in for Android Support v4's fragments: FragmentActivity, Fragment, ListFragment and a
// fragment manager whose transactions run on the UI thread after Commit, with a back stack.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Views;
using Android.Widget;
using Xamarin.ActionbarSherlockBinding.Views;

namespace Android.Support.V4.Widget
{
	/// <summary>Keeps the namespace that the app imports; nothing in it is used.</summary>
	internal class Namespace { }
}

namespace Android.Support.V4.App
{
	public class FragmentActivity : Activity
	{
		public FragmentManager SupportFragmentManager { get; private set; }

		public FragmentActivity () { SupportFragmentManager = new FragmentManager (this); }

		public override void OnBackPressed ()
		{
			if (!SupportFragmentManager.PopBackStackImmediate ())
				Finish ();
		}

		internal override void PerformPause ()
		{
			foreach (var f in SupportFragmentManager.Added.ToList ())
				f.OnPause ();
			base.PerformPause ();
		}
	}

	public class Fragment : Java.Lang.Object
	{
		internal bool HasOptionsMenu;

		public FragmentActivity Activity { get; internal set; }
		public View View { get; internal set; }
		public bool IsAdded { get; internal set; }
		public Resources Resources { get { return Activity.Resources; } }

		public void SetHasOptionsMenu (bool hasMenu) { HasOptionsMenu = hasMenu; }
		public void StartActivity (Intent intent) { Activity.StartActivity (intent); }

		public virtual void OnCreate (Bundle savedInstanceState) { }
		public virtual View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) { return null; }
		public virtual void OnViewCreated (View view, Bundle savedInstanceState) { }
		public virtual void OnStart () { }
		public virtual void OnPause () { }
		public virtual void OnCreateOptionsMenu (IMenu menu, MenuInflater inflater) { }
		public virtual bool OnOptionsItemSelected (IMenuItem item) { return false; }
	}

	public class ListFragment : Fragment
	{
		IListAdapter adapter;

		public ListView ListView { get { return View as ListView; } }

		public IListAdapter ListAdapter {
			get { return adapter; }
			set { adapter = value; if (ListView != null) ListView.Adapter = value; }
		}

		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var list = new ListView (Activity) { Adapter = adapter };
			list.ItemClick = position => OnListItemClick (list, null, position, adapter.GetItemId (position));
			return list;
		}

		public virtual void OnListItemClick (ListView l, View v, int position, long id) { }
	}

	public class FragmentManager : Java.Lang.Object
	{
		readonly FragmentActivity activity;
		internal readonly List<Fragment> Added = new List<Fragment> ();
		readonly Dictionary<Fragment, ViewGroup> containers = new Dictionary<Fragment, ViewGroup> ();
		readonly Stack<Action> backStack = new Stack<Action> ();

		internal FragmentManager (FragmentActivity activity) { this.activity = activity; }

		public FragmentTransaction BeginTransaction () { return new FragmentTransaction (this); }

		internal void Execute (FragmentTransaction t)
		{
			var container = (ViewGroup)activity.FindViewById (t.ContainerId);
			var removed = Added.Where (f => containers [f] == container && f != t.Fragment).ToList ();
			foreach (var f in removed)
				Remove (f);
			Add (t.Fragment, container);
			if (t.OnBackStack)
				backStack.Push (() => {
					Remove (t.Fragment);
					foreach (var f in removed)
						Add (f, container);
				});
			if (removed.Concat (new [] { t.Fragment }).Any (f => f.HasOptionsMenu))
				activity.CreateMenu ();
		}

		public int BackStackEntryCount { get { return backStack.Count; } }

		public bool PopBackStackImmediate ()
		{
			// The support library runs any pending committed transactions before popping. Here a
			// transaction that was committed but not yet run is not seen.
			if (backStack.Count == 0)
				return false;
			backStack.Pop () ();
			activity.CreateMenu ();
			return true;
		}

		void Add (Fragment f, ViewGroup container)
		{
			if (f.IsAdded)
				return;
			f.Activity = activity;
			f.IsAdded = true;
			Added.Add (f);
			containers [f] = container;
			f.OnCreate (null);
			f.View = f.OnCreateView (LayoutInflater.From (activity), container, null);
			container.Children.Add (f.View);
			f.OnViewCreated (f.View, null);
			f.OnStart ();
		}

		void Remove (Fragment f)
		{
			if (!f.IsAdded)
				return;
			if (activity.Resumed)
				f.OnPause ();
			f.IsAdded = false;
			Added.Remove (f);
			containers [f].Children.Remove (f.View);
			f.View = null;
		}
	}

	public class FragmentTransaction : Java.Lang.Object
	{
		readonly FragmentManager manager;
		internal int ContainerId;
		internal Fragment Fragment;
		internal bool OnBackStack;

		internal FragmentTransaction (FragmentManager manager) { this.manager = manager; }

		public FragmentTransaction Replace (int containerViewId, Fragment fragment)
		{
			ContainerId = containerViewId;
			Fragment = fragment;
			return this;
		}

		/// <summary>
		/// The name is ignored here. In the support library it labels the back stack entry so that
		/// it can be popped by name later.
		/// </summary>
		public FragmentTransaction AddToBackStack (string name) { OnBackStack = true; return this; }

		public int Commit ()
		{
			if (Fragment != null)
				Device.Post (() => manager.Execute (this), 0);
			// Always 0 here. The support library returns the back stack entry's identifier when
			// AddToBackStack was called, and a negative number otherwise.
			return 0;
		}
	}
}
