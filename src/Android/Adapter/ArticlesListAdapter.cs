/*
 * List adapter that shows a fixed list of articles, one row per article with its title and
 * formatted publish date. Rows are inflated once and reused through a ViewHolder kept in the
 * view's tag, and BindView fills them for each position.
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
    public class ArticlesListAdapter : BaseAdapter<Article>
    {
        /// <summary>
        /// The caller's list is stored by reference; Count and the indexer read it directly.
        /// </summary>
        readonly List<Article> mItems;
        readonly LayoutInflater mInflater;
        public ArticlesListAdapter(Context context, List<Article> mItems)
        {
            this.mItems = mItems;
            this.mInflater = LayoutInflater.From(context);
        }

        public override long GetItemId (int position)
        {
            // The position doubles as the id, so an id names a row, not a particular article.
            return position;
        }

        public override View GetView (int position, View convertView, ViewGroup parent)
        {
            View view = convertView;
            // A recycled convertView already carries its ViewHolder, so only new rows are inflated
            // and searched for their text views.
            if (view == null) {
                view = mInflater.Inflate (Resource.Layout.item_article, parent, false);
                view.Tag = new ViewHolder() {
                    txtTitle = view.FindViewById<TextView>(Resource.Item_article.txt_title),
                    txtDateTime = view.FindViewById<TextView>(Resource.Item_article.txt_datetime)
                };
            }
            BindView (view, position);
            return view;
        }

        private void BindView(View view, int position) {
            var holder = view.Tag as ViewHolder;
            if (holder != null) {
                holder.txtTitle.Text = this[position].Title;
                // The date is formatted with ARTICLE_DATETIME_FORMAT under the current culture.
                holder.txtDateTime.Text = this[position].DatePublished.ToString(Utils.ARTICLE_DATETIME_FORMAT);
            }
        }

        public override int Count {
            get {
                return mItems.Count;
            }
        }

        public override Article this [int position] {
            get {
                return mItems [position];
            }
        }

        /// <summary>
        /// Extends Java.Lang.Object so that it can be stored in View.Tag.
        /// </summary>
        public class ViewHolder : Java.Lang.Object {
            public TextView txtTitle;
            public TextView txtDateTime;
        }
    }
}
