/*
 * List adapter for topics, one row per category showing its title followed by how many cached
 * articles it has. It reuses rows through a ViewHolder in the view tag, and asks the cache manager
 * for the count each time a row is bound.
 */
using System;
using Android.Widget;
using VALNOVEL.Core.BL;
using Android.Views;
using Java.Lang;
using VALNOVEL.Core;
using System.Collections.Generic;
using Android.Text;
using Android.Content;
using Android.Graphics;

namespace VALNOVEL.Android.Adapter
{
    public class TopicsListAdapter : BaseAdapter<Category>
    {
        readonly List<Category> mItems;
        readonly LayoutInflater mInflater;
        readonly CacheManager mCacheManager;
        /// <summary>
        /// The cache manager is only used to count articles per topic.
        /// </summary>
        public TopicsListAdapter(Context context, List<Category> mItems, CacheManager mCacheManager)
        {
            this.mItems = mItems;
            this.mInflater = LayoutInflater.From(context);
            this.mCacheManager = mCacheManager;
        }

        public override long GetItemId (int position)
        {
            return position;
        }

        public override View GetView (int position, View convertView, ViewGroup parent)
        {
            View view = convertView;
            if (view == null) {
                view = mInflater.Inflate (Resource.Layout.item_topic, parent, false);
                view.Tag = new ViewHolder() {
                    txtTitle = view.FindViewById<TextView>(Resource.Item_topic.txt_title)
                };
            }
            BindView (view, position);
            return view;
        }

        private void BindView(View view, int position) {
            var holder = view.Tag as ViewHolder;
            if (holder != null) {
                // E.g. a topic titled Sports with 12 cached articles shows "Sports (12)"; the
                // count is fetched again on every bind, including when scrolling reuses rows.
                holder.txtTitle.Text = this[position].Title + " (" + mCacheManager.GetCachedArticlesForTopic(this[position]).Count + ")";
            }
        }

        public override int Count {
            get {
                return mItems.Count;
            }
        }

        public override Category this [int position] {
            get {
                return mItems [position];
            }
        }

        public class ViewHolder : Java.Lang.Object {
            public TextView txtTitle;
        }
    }
}
