// Stand-in for Android's views, widgets, web view, graphics and text types: plain objects that
// keep what the app sets, so the device can show them. Views are built from layout XML.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Text;
using Android.Widget;
using Android.Webkit;

namespace Android.Views
{
	public class View : Java.Lang.Object
	{
		public View (Context context) { Context = context; }

		public Context Context { get; private set; }
		public int Id { get; set; }
		internal string IdName;
		public Java.Lang.Object Tag { get; set; }
		public Java.Lang.Object WindowToken { get { return this; } }
		public bool IsFocused { get { return Device.Focused == this; } }

		public event EventHandler<FocusChangeEventArgs> FocusChange;

		public class FocusChangeEventArgs : EventArgs
		{
			public bool HasFocus { get; private set; }
			public FocusChangeEventArgs (bool hasFocus) { HasFocus = hasFocus; }
		}

		public bool RequestFocus ()
		{
			var old = Device.Focused;
			if (old != this) {
				Device.Focused = this;
				if (old != null)
					old.RaiseFocus (false);
				RaiseFocus (true);
			}
			return true;
		}

		internal void ClearFocus ()
		{
			if (IsFocused) {
				Device.Focused = null;
				RaiseFocus (false);
			}
		}

		void RaiseFocus (bool hasFocus)
		{
			if (FocusChange != null)
				FocusChange (this, new FocusChangeEventArgs (hasFocus));
		}

		internal virtual IEnumerable<View> Tree () { yield return this; }

		public View FindViewById (int id) { return Tree ().FirstOrDefault (v => v.Id == id); }
		public T FindViewById<T> (int id) where T : View { return FindViewById (id) as T; }

		public bool Post (Action action) { Device.Post (action, 0); return true; }
		public bool PostDelayed (Action action, long delayMillis) { Device.Post (action, delayMillis); return true; }
		/// <summary>
		/// The color is ignored here, while Android sets it as the view's background.
		/// </summary>
		public void SetBackgroundColor (Color color) { }
	}

	public class ViewGroup : View
	{
		internal readonly List<View> Children = new List<View> ();
		public ViewGroup (Context context) : base (context) { }
		internal override IEnumerable<View> Tree () { return new View [] { this }.Concat (Children.SelectMany (c => c.Tree ())); }
	}

	public class Window : Java.Lang.Object
	{
		public View DecorView { get; internal set; }
	}

	/// <summary>Builds views from Resources/layout: TextView, EditText, CheckBox, ListView, WebView,
	/// and a ViewGroup for any other element; android:id and android:text are read.</summary>
	public class LayoutInflater : Java.Lang.Object
	{
		readonly Context context;
		LayoutInflater (Context context) { this.context = context; }

		public static LayoutInflater From (Context context) { return new LayoutInflater (context); }

		public View Inflate (int resource, ViewGroup root, bool attachToRoot)
		{
			string file;
			var view = Build (Device.Resources.Load ("layout", "Layout", resource, out file), file);
			if (root != null && attachToRoot)
				root.Children.Add (view);
			// Gives the inflated view even when it was attached to root. Android returns root in
			// that case.
			return view;
		}

		View Build (XElement e, string file)
		{
			View view;
			switch (e.Name.LocalName.Split ('.').Last ()) {
			case "TextView": view = new TextView (context); break;
			case "EditText": view = new EditText (context); break;
			case "CheckBox": view = new CheckBox (context); break;
			case "ListView": view = new ListView (context); break;
			case "WebView": view = new WebView (context); break;
			default: view = new ViewGroup (context); break;
			}
			var id = Android.Content.Res.Resources.Value (e, "id");
			if (id != null)
				view.Id = Device.Resources.Id (file, id, out view.IdName);
			var text = view as TextView;
			if (text != null)
				text.Text = Device.Resources.Text (Android.Content.Res.Resources.Value (e, "text")) ?? "";
			foreach (var child in e.Elements ())
				((ViewGroup)view).Children.Add (Build (child, file));
			return view;
		}
	}
}

namespace Android.Views.InputMethods
{
	public enum ShowFlags { None = 0 }
	public enum HideSoftInputFlags { None = 0 }

	public class InputMethodManager : Java.Lang.Object
	{
		/// <summary>
		/// Always true and with no effect, while Android shows the keyboard and reports whether it
		/// did.
		/// </summary>
		public bool ShowSoftInput (View view, ShowFlags flags) { return true; }
		public bool HideSoftInputFromWindow (Java.Lang.Object windowToken, HideSoftInputFlags flags) { return true; }
	}
}

namespace Android.Text
{
	[Flags]
	public enum InputTypes { TextFlagNoSuggestions = 0x80000 }

	public class AfterTextChangedEventArgs : EventArgs { }
}

namespace Android.Text.Style
{
	/// <summary>Keeps the namespace that the app imports; nothing in it is used.</summary>
	internal class Namespace { }
}

namespace Android.Widget
{
	using Android.Views;

	public class TextView : View
	{
		string text = "";
		public TextView (Context context) : base (context) { }

		public InputTypes InputType { get; set; }
		public event EventHandler<AfterTextChangedEventArgs> AfterTextChanged;

		public string Text {
			get { return text; }
			set {
				text = value;
				if (AfterTextChanged != null)
					AfterTextChanged (this, new AfterTextChangedEventArgs ());
			}
		}
	}

	public class EditText : TextView
	{
		public EditText (Context context) : base (context) { }
	}

	public class CheckBox : TextView
	{
		bool isChecked;
		public CheckBox (Context context) : base (context) { }

		public class CheckedChangeEventArgs : EventArgs
		{
			public bool IsChecked { get; private set; }
			public CheckedChangeEventArgs (bool isChecked) { IsChecked = isChecked; }
		}

		public event EventHandler<CheckedChangeEventArgs> CheckedChange;

		public bool Checked {
			get { return isChecked; }
			set {
				if (isChecked == value)
					return;
				isChecked = value;
				if (CheckedChange != null)
					CheckedChange (this, new CheckedChangeEventArgs (value));
			}
		}

		public void SetButtonDrawable (int resId) { }
	}

	public interface IListAdapter
	{
		int Count { get; }
		long GetItemId (int position);
		View GetView (int position, View convertView, ViewGroup parent);
	}

	public abstract class BaseAdapter : Java.Lang.Object, IListAdapter
	{
		public abstract int Count { get; }
		public abstract long GetItemId (int position);
		public abstract View GetView (int position, View convertView, ViewGroup parent);
	}

	public abstract class BaseAdapter<T> : BaseAdapter
	{
		public abstract T this [int position] { get; }
	}

	public class ListView : ViewGroup
	{
		internal Action<int> ItemClick;
		public ListView (Context context) : base (context) { }

		public IListAdapter Adapter { get; set; }
		public Color CacheColorHint { get; set; }
		public Drawable Divider { get; set; }
		public int DividerHeight { get; set; }
		/// <summary>
		/// Always 0 here, whatever the scroll position. Android gives the position of the first
		/// visible row.
		/// </summary>
		public int FirstVisiblePosition { get { return 0; } }
		/// <summary>
		/// Does nothing here. Android scrolls the list to the given position.
		/// </summary>
		public void SetSelection (int position) { }

		/// <summary>The rows as the adapter makes them.</summary>
		internal IEnumerable<View> Rows ()
		{
			for (int i = 0; Adapter != null && i < Adapter.Count; i++)
				yield return Adapter.GetView (i, null, this);
		}
	}
}

namespace Android.Webkit
{
	using Android.Views;

	public class WebSettings : Java.Lang.Object
	{
		public bool JavaScriptEnabled { get; set; }
	}

	public class WebViewClient : Java.Lang.Object
	{
		public virtual bool ShouldOverrideUrlLoading (WebView view, string url) { return false; }
	}

	public class WebView : View
	{
		internal string Html;
		public WebView (Context context) : base (context) { }

		public WebSettings Settings { get; } = new WebSettings ();
		/// <summary>
		/// The client is dropped, so ShouldOverrideUrlLoading is never called here, unlike Android,
		/// which asks the client before loading a link.
		/// </summary>
		public void SetWebViewClient (WebViewClient client) { }
		public void LoadDataWithBaseURL (string baseUrl, string data, string mimeType, string encoding, string historyUrl) { Html = data; }
	}
}

namespace Android.Graphics
{
	public struct Color
	{
		readonly uint argb;
		Color (uint argb) { this.argb = argb; }
		public static Color White { get { return new Color (0xFFFFFFFF); } }
		public static Color Black { get { return new Color (0xFF000000); } }
		public static Color Transparent { get { return new Color (0); } }
	}
}

namespace Android.Graphics.Drawables
{
	public class Drawable : Java.Lang.Object { }

	public class ColorDrawable : Drawable
	{
		public ColorDrawable (Color color) { }
	}

	/// <summary>An animation-list: its frames, and whether it runs.</summary>
	public class AnimationDrawable : Drawable
	{
		internal readonly List<Drawable> Frames = new List<Drawable> ();
		internal int Current;
		public bool IsRunning { get; private set; }
		public void Start () { IsRunning = true; }
		public void Stop () { IsRunning = false; }
		public bool SelectDrawable (int index) { Current = index; return true; }
	}
}
