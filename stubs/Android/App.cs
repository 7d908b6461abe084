// Stand-in for Android.App: the application and activity classes with the lifecycle calls the app
// overrides; the device (Device.cs) calls them in Android's order.
using System;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;
using ActionBar = Xamarin.ActionbarSherlockBinding.App.ActionBar;

namespace Android.App
{
	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ApplicationAttribute : Attribute { }

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ActivityAttribute : Attribute
	{
		public bool MainLauncher { get; set; }
		public bool NoHistory { get; set; }
		public string Theme { get; set; }
		public Android.Content.PM.LaunchMode LaunchMode { get; set; }
		public Android.Content.PM.ConfigChanges ConfigurationChanges { get; set; }
	}

	public enum ActionBarNavigationMode { Tabs = 2 }

	public class Application : Context
	{
		/// <summary>
		/// Both arguments are ignored; nothing here is bound to a Java object.
		/// </summary>
		public Application (IntPtr javaReference, JniHandleOwnership transfer) { }
		public virtual void OnCreate () { }
	}

	public class Activity : Context
	{
		internal View Content;
		internal bool Resumed;
		internal Xamarin.ActionbarSherlockBinding.Views.Menu Menu;

		public Activity ()
		{
			Window = new Window ();
			Window.DecorView = new View (this);
			Bar = new ActionBar (this);
			Title = Device.Label;
		}

		public Intent Intent { get; set; }
		public Application Application { get { return Device.App; } }
		public Window Window { get; private set; }
		/// <summary>The bar that ActionBarSherlock draws: this phone is an Android 2.x one, with no
		/// action bar of its own.</summary>
		internal ActionBar Bar { get; private set; }
		public string Title { get; set; }

		public void SetTitle (int titleId) { Title = GetString (titleId); }
		public void SetContentView (int layoutResId) { Content = LayoutInflater.From (this).Inflate (layoutResId, null, false); }
		public View FindViewById (int id) { return Content == null ? null : Content.FindViewById (id); }
		public void RunOnUiThread (Action action) { Device.RunOnUiThread (action); }
		public void Finish () { Device.Finish (this); }

		protected virtual void OnCreate (Bundle savedInstanceState) { }
		protected virtual void OnStart () { }
		protected virtual void OnResume () { }
		protected virtual void OnPause () { }
		protected virtual void OnDestroy () { }
		protected virtual void OnNewIntent (Intent intent) { }
		public virtual void OnBackPressed () { Finish (); }
		public virtual void OnAttachedToWindow () { }
		public virtual void OnConfigurationChanged (Configuration newConfig) { }

		/// <summary>
		/// OnCreate always gets a null Bundle, even when Device.Rotate recreates the activity,
		/// where Android hands back the saved instance state.
		/// </summary>
		internal void PerformCreate () { OnCreate (null); }
		internal void PerformStart () { OnStart (); }
		internal void PerformResume () { Resumed = true; OnResume (); }
		internal virtual void PerformPause () { Resumed = false; OnPause (); }
		internal void PerformDestroy () { OnDestroy (); }
		internal virtual void CreateMenu () { }
	}
}
