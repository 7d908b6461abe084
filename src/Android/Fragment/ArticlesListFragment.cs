/*
 * Lists cached articles, all of them or one topic's, newest first, with a search bar in the action
 * bar that filters as you type. Refresh rebuilds the adapter from the cache each time, and a
 * search is active only while the bar has focus and text. Clicking an article opens
 * DetailsActivity with its id and, during a search, records it as a successful search, which keeps
 * the later loss of focus from reporting that phrase as cancelled.
 */
using System;
using Android.Util;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using System.Collections.Generic;
using VALNOVEL.Core.BL;
using Android.Content;
using Xamarin.ActionbarSherlockBinding.Views;
using Android.Text;
using Android.Graphics;
using VALNOVEL.Android.Adapter;
using System.Linq;
using VALNOVEL.Android.Activity;
using Android.Text.Style;
using VALNOVEL.Core;
using IMenu = Xamarin.ActionbarSherlockBinding.Views.IMenu;
using IMenuItem = Xamarin.ActionbarSherlockBinding.Views.IMenuItem;
using MenuInflater = Xamarin.ActionbarSherlockBinding.Views.MenuInflater;

namespace VALNOVEL.Android.Fragment
{
    class ArticlesListFragment : ListFragmentBase
    {
        private EditText txtSearchBar;
        private IMenuItem searchMenuItem;
        /// <summary>
        /// Null (from the default constructor) means all cached articles; otherwise only this
        /// topic's articles.
        /// </summary>
        private Category topic;
        /// <summary>
        /// Phrase that last led to an article click; compared on focus loss so that phrase is not
        /// also reported as cancelled.
        /// </summary>
        private String lastSuccessSearch;

        public ArticlesListFragment() {
        }

        public ArticlesListFragment(Category topic) {
            this.topic = topic;
        }

        public override void OnCreate (Bundle savedInstanceState) {
            base.OnCreate (savedInstanceState);

            // Needed for OnCreateOptionsMenu to be called so the search item appears.
            SetHasOptionsMenu(true);
        }

        public override void OnStart ()
        {
            base.OnStart ();
            EventTracker.Instance.OnScreenShow(this.topic == null ? EventTracker.SCREEN_RECENT : EventTracker.SCREEN_TOPIC);
        }

        public override void OnCreateOptionsMenu (IMenu menu, MenuInflater inflater)
        {
            inflater.Inflate(Resource.Menu.menu_search, menu);
        }

        public override bool OnOptionsItemSelected (IMenuItem item)
        {
            if (item.ItemId == Resource.Menu_search.action_search) {
                // Search Bar
                searchMenuItem = item;
                // The search item's action view holds the edit text; suggestions are turned off on
                // top of its existing input type.
                txtSearchBar = item.ActionView.FindViewById (Resource.Search_bar.txt_search_bar) as EditText;
                txtSearchBar.InputType = txtSearchBar.InputType | InputTypes.TextFlagNoSuggestions;
                // Each text change rebuilds the list, so filtering follows every keystroke.
                txtSearchBar.AfterTextChanged += (object sender, AfterTextChangedEventArgs e) => {
                    Refresh ();
                };
                txtSearchBar.FocusChange += (object e, View.FocusChangeEventArgs focus) => {
                    // Losing focus ends the search: the phrase is read before the text is cleared,
                    // then the unfiltered list is rebuilt.
                    if (!focus.HasFocus) {
                        // IsAdded keeps the cleanup and Refresh from running once the fragment has
                        // left its activity; the keyboard is hidden either way.
                        if (IsAdded) {
                            var searchPhrase = txtSearchBar.Text;
                            txtSearchBar.Text = "";
                            // An empty phrase, or one equal to the last clicked search, is not
                            // reported.
                            if (!string.IsNullOrEmpty(searchPhrase) && !searchPhrase.Equals(lastSuccessSearch)){
                                EventTracker.Instance.OnSearchCancelled(searchPhrase);
                            }
                            Refresh ();
                        }
                        ActivityHelper.HideKeyboard (txtSearchBar);
                    }
                };
                // Queued on the view's message queue rather than run now, so the keyboard request
                // follows the current menu handling.
                txtSearchBar.Post(() => ActivityHelper.ShowKeyboard(txtSearchBar));
                return true;
            }
            return base.OnOptionsItemSelected(item);
        }

        public override void Refresh()
        {
            base.Refresh ();

            List<Article> cache = topic == null ? app.GetCacheManager().GetCachedArticles() : app.GetCacheManager().GetCachedArticlesForTopic(topic);
            // search

            if (SearchPhraseText() != null) {
                // Matching is case-insensitive through ToLower, e.g. "RAIN" finds a title "Rainy
                // days".
                var searchPhrase = SearchPhraseText().ToLower();
                var result = cache.Where(x => x.Title.ToLower().Contains(searchPhrase)).ToList();
                // Articles whose title missed are checked against their content by the cache
                // manager; the Contains test skips title hits so none is added twice.
                foreach (var article in cache) {
                    if (!result.Contains(article)) {
                        if (app.GetCacheManager().ArticleHasPhrase(article,searchPhrase)) {
                            result.Add(article);
                        }
                    }
                }
                cache = result;
            }
            // Sorting last puts title and content hits together, newest first.
            var sortedDesc = cache.OrderByDescending (entry => entry.DatePublished).ToList ();

            Log.Info("ArticlesList", "count:" + sortedDesc.Count);

            ListAdapter = new ArticlesListAdapter (this.Activity, sortedDesc);
        }

        public String SearchPhraseText() {
            // Returns null, meaning no search, when the bar was never opened, lacks focus or is
            // empty.
            if (txtSearchBar != null && txtSearchBar.IsFocused && txtSearchBar.Text.Length > 0) {
                return txtSearchBar.Text;
            }
            return null;
        }

        public override void OnListItemClick (ListView l, View v, int position, long id)
        {
            base.OnListItemClick (l, v, position, id);
            var article = ((ListAdapter as ArticlesListAdapter) [position]);
            // change activity by click on article
            Log.Debug(this.Class.Name, "OnListItemClicked: " + article.Title);

            // Stored before the activity starts so the focus loss that follows sees this phrase as
            // successful.
            lastSuccessSearch = SearchPhraseText();
            if (lastSuccessSearch != null) {
                EventTracker.Instance.OnSearchSuccess(lastSuccessSearch, article);
            }
            var detailsActivity = new Intent(this.Activity, typeof(DetailsActivity));
            detailsActivity.PutExtra(DetailsActivity.EXTRAS_ARTICLE_ID, article.Id);
            StartActivity(detailsActivity);
        }

        public override void OnPause ()
        {
            base.OnPause ();

            // An expanded search view is collapsed whenever the fragment pauses.
            if (searchMenuItem != null && searchMenuItem.IsActionViewExpanded){
                searchMenuItem.CollapseActionView ();
            }
        }
    }
}
