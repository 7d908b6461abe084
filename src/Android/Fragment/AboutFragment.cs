/*
 * About screen: a web view with JavaScript enabled whose links open inside that same view. When
 * the base class calls Refresh after the view exists, the cached about content is turned into HTML
 * by the cache manager and loaded into it.
 */
using System;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Android.App;
using VALNOVEL.Core;
using VALNOVEL.Core.BL;
using VALNOVEL.Core.NL;
using Xamarin.ActionbarSherlockBinding.App;

namespace VALNOVEL.Android.Fragment
{
    public class AboutFragment : FragmentBase
    {
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            Log.Debug(this.Class.Name, "OnCreateView");

            base.OnCreateView (inflater, container, savedInstanceState);

            View view = inflater.Inflate(Resource.Layout.fragment_about, container, false);

            WebView webContent = (WebView) view.FindViewById (Resource.Fragment_about.web_view);
            webContent.Settings.JavaScriptEnabled = true;
            // Without a client, a clicked link is handed to the system to open elsewhere;
            // returning false from this client keeps navigation in the web view.
            webContent.SetWebViewClient (new AboutWebClient());

            return view;
        }

        public override void Refresh ()
        {
            base.Refresh ();

            Log.Debug(this.Class.Name, "Refresh");

            // Refresh is reached from OnViewCreated, so View is already set here.
            WebView content = (WebView)View.FindViewById (Resource.Fragment_about.web_view);
            content.Settings.JavaScriptEnabled = true;

            String strhtml = this.app.GetCacheManager().PrepareHtmlContent (AboutRequestExecutor.ABOUT_RES_ID, app.GetCacheManager().LoadAbout(), true);

            // The HTML is loaded as a UTF-8 string with no base URL and no history URL.
            content.LoadDataWithBaseURL (null, strhtml, "text/html", "utf-8", null);
        }

        public override void OnStart ()
        {
            base.OnStart ();
            EventTracker.Instance.OnScreenShow(VALNOVEL.Core.EventTracker.SCREEN_ABOUT);
        }

        private class AboutWebClient : WebViewClient
        {
            public override bool ShouldOverrideUrlLoading (WebView view, string url)
            {
                // Open all browser activity inside
                return false;
            }
        }
    }
}
