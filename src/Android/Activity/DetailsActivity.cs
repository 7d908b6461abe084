using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Webkit;
using Android.Util;
using Xamarin.ActionbarSherlockBinding.Widget;
using VALNOVEL.Core;
using VALNOVEL.Core.BL;
using Android.Content.PM;
using Android.Text;

namespace VALNOVEL.Android.Activity
{
    /// <summary>
    /// SingleTask means that opening another article while this screen exists reuses the instance,
    /// which is why the article is read from the intent in OnResume rather than in OnCreate.
    /// </summary>
    [Activity (LaunchMode=LaunchMode.SingleTask, ConfigurationChanges = ConfigChanges.KeyboardHidden | ConfigChanges.Orientation)]
    public class DetailsActivity : FragmentActivityBase
    {
        public static readonly string EXTRAS_ARTICLE_ID = "VALNOVEL.Android.Activity.DetailsActivity.ArticleId";

        WebView webView;
        Article article;
        DateTime appearTime;

        protected override int GetLayoutResId() {
            return Resource.Layout.activity_details;
        }

        protected override void InitUi ()
        {
            base.InitUi ();

            Log.Debug (this.Class.Name, "InitUI");

            webView = this.FindViewById (Resource.Activity_details.web_view) as WebView;
            Title = GetString(Resource.String.Details);

            this.SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            EventTracker.Instance.OnScreenShow(VALNOVEL.Core.EventTracker.SCREEN_ARTICLE);
        }

        public override bool OnCreateOptionsMenu (Xamarin.ActionbarSherlockBinding.Views.IMenu menu)
        {
            SupportMenuInflater.Inflate(Resource.Menu.menu_share, menu);
            var shareItem = menu.FindItem(Resource.Menu_share.action_share);
            // Sharing sends the article title as the subject and its website link as the text, so
            // this menu relies on article having been set by OnResume before the menu is built;
            // with no article found there is nothing to share.
            var shareProvider = (ShareActionProvider) shareItem.ActionProvider;
            var shareIntent = article == null ? null : CreateShareIntent();
            shareProvider.SetShareHistoryFileName("share_history.xml");
            shareProvider.SetShareIntent(shareIntent);
            shareProvider.ShareTargetSelected += (object o, ShareActionProvider.ShareTargetSelectedEventArgs e) => {
                // The chosen target is recorded; the provider starts it. A null intent or
                // component is ignored.
                if (e.Intent != null && e.Intent.Component != null){
                    EventTracker.Instance.OnArticleShared(article, e.Intent.Component.PackageName);
                }
            };
            return true;
        }

        private Intent CreateShareIntent () {
            var intent = new Intent(global::Android.Content.Intent.ActionSend);
            intent.SetType("text/plain");
            intent.PutExtra(global::Android.Content.Intent.ExtraSubject, article.Title);
            intent.PutExtra(global::Android.Content.Intent.ExtraText, article.WebsiteLink);
            return intent;
        }

        protected override void OnNewIntent (Intent intent)
        {
            base.OnNewIntent (intent);
            // OnResume reads the new article from it, and the share menu is built again for it.
            Intent = intent;
            SupportInvalidateOptionsMenu ();
        }

        protected override void OnResume ()
        {
            string articleId = this.Intent.GetStringExtra (EXTRAS_ARTICLE_ID);
            if (articleId != null) {
                List<Article> cache = app.GetCacheManager ().GetCachedArticles ();
                // Only the first cached article with a matching Id is shown; if none matches, the
                // previous article and page stay as they were.
                List<Article> articles = cache.Where ((Article x) => {
                    return articleId.Equals (x.Id);
                }).ToList ();
                if (articles.Count > 0) {
                    article = articles [0];
                    this.Title = article.Title;

                    String loadData = app.GetCacheManager().PrepareArticleHtmlContent (article);
                    webView.LoadDataWithBaseURL (null, loadData, "text/html", "utf-8", null);
                }
            }

            base.OnResume ();

            // The time the article becomes visible; OnPause reports it together with the article
            // to measure how long it was viewed.
            appearTime = DateTime.Now;
        }

        protected override void OnPause ()
        {
            // Called on every pause; nothing is recorded when no article was found.
            if (article != null)
                EventTracker.Instance.OnArticleSelected(article, appearTime);
            base.OnPause ();

        }
    }
}
