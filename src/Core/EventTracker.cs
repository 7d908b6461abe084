/*
 * Turns app events (article shares and selections, category picks, setting changes, search
 * outcomes) into category, action, label and value tuples and sends them all through the virtual
 * OnEvent. The base OnEvent writes them as a debug line through Logger.Instance. Subclasses can
 * override OnEvent and OnScreenShow to send events elsewhere, and the static Instance field holds
 * one tracker for shared use. The public constants give callers fixed names for screens, share
 * methods and settings.
 */
using System;
using VALNOVEL.Core.BL;
namespace VALNOVEL.Core
{
	public abstract class EventTracker
	{
		// Screens
		public static readonly string SCREEN_RECENT = "Recent Screen";
		public static readonly string SCREEN_TOPICS = "Topics Screen";
		public static readonly string SCREEN_TOPIC = "Topic Screen";
		public static readonly string SCREEN_ARTICLE = "Article Screen";
		public static readonly string SCREEN_ABOUT = "About Screen";
		public static readonly string SCREEN_SETTINGS = "Settings Screen";
		
		// Share methods		
		public static readonly string SHARE_ANDROID = "Android"; // Android Share Sheet
		public static readonly string SHARE_FACEBOOK = "Facebook";
		public static readonly string SHARE_TWITTER = "Twitter";
		public static readonly string SHARE_EMAIL = "email";
		
		// Settings
		public static readonly string SETTING_PUBLICATIONS_OFFLINE = "Publications Offline";
		public static readonly string SETTING_ATTACHMENTS_OFFLINE = "Attachments Offline";
		
		private readonly string CAT_ARTICLE = "Article";
		private readonly string CAT_CATEGORY = "Category";
		private readonly string CAT_SETTINGS = "Settings";
		private readonly string CAT_SEARCH = "Search";

		private readonly string ACT_SHARED = "Shared";
		private readonly string ACT_SELECTED = "Selected";
		private readonly string ACT_SUCCESS = "Success";
		private readonly string ACT_CANCELLED = "Cancelled";

		public readonly int LOCAL_DISPATCH_PERIOD = 20;
		
		public static EventTracker Instance;
		
		protected EventTracker ()
		{
		}
		
		public void OnArticleShared(Article a, string shareMethod)
		{
			// Adding the char ' ' joins the two names, so the category here is "Article Shared".
			OnEvent(CAT_ARTICLE + ' ' + ACT_SHARED, shareMethod, a.Title);
		}
		
		public void OnArticleSelected(Article a, DateTime appearTime)
		{
			// The label uses the coarsest unit that is strictly greater than one. For example, 75
			// s gives TotalMinutes 1.25 and the label "1 min", 3.5 s gives "3 sec" and 0.4 s gives
			// "400 ms". Exactly 60 s is not over one minute, so it reads "60 sec".
			TimeSpan timeSpan = DateTime.Now.Subtract(appearTime);
			string label = (int)timeSpan.TotalMilliseconds + " ms";
			if (timeSpan.TotalMinutes > 1)
			{
				label = (int)timeSpan.TotalMinutes + " min";
			}
			else if (timeSpan.TotalSeconds > 1)
			{
				label = (int)timeSpan.TotalSeconds + " sec";
			}
			
            // The value is whole seconds with the fraction cut off, so a view under one second
            // passes 0, and the base OnEvent then leaves the value out of the line.
            OnEvent(CAT_ARTICLE + ' ' + ACT_SELECTED, a.Title, label, (long)timeSpan.TotalSeconds);
		}
		
		public void OnCategorySelected(Category c)
		{
			// An empty label still produces a trailing ": " in the base OnEvent output.
			OnEvent(CAT_CATEGORY + ' ' + ACT_SELECTED, c.Title, string.Empty);
		}
		
		public void OnSettingChanged(string name, bool value)
		{
			OnEvent(CAT_SETTINGS, name, value.ToString());
		}

		public void OnSearchSuccess(string search, Article a)
		{
			OnEvent(CAT_SEARCH + ' ' + ACT_SUCCESS, search, a.Title);
		}

		public void OnSearchCancelled(string search)
		{
			OnEvent(CAT_SEARCH + ' ' + ACT_CANCELLED, search, string.Empty);
		}
		
		public virtual void OnEvent(string category, string action, string label, long value = 0)
		{
			// The value is appended only when it is positive, so the default 0 and any negative
			// value add nothing.
			Logger.Instance.Debug(category + ": " + action + ": " + label + (value > 0 ? ": " + value : ""));
		}

		public virtual void OnScreenShow(string screenName)
		{
			Logger.Instance.Debug("OnScreenShow: " + screenName);
		}

	}
}
