/*
 * List counterpart of FragmentBase: it takes the application and synchronizer on creation, paints
 * the view white and calls Refresh once the view exists. Refresh here styles the list with a
 * transparent cache color and one-pixel black dividers, and ChangeAdapter swaps adapters while
 * keeping the first visible row.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.App;
using Android.Graphics.Drawables;
using Android.Graphics;
using VALNOVEL.Core;
using com.VALNOVEL.Android;
using Xamarin.ActionbarSherlockBinding.App;

namespace VALNOVEL.Android.Fragment
{
    public abstract class ListFragmentBase : SherlockListFragment
    {
        protected OBTATIAApplication app;
        protected Synchronizer synchronizer;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            app = Activity.Application as OBTATIAApplication;
            synchronizer = app.GetSynchronizer ();
        }

        public override void OnViewCreated (View view, Bundle savedInstanceState)
        {
            base.OnViewCreated (view, savedInstanceState);

            View.SetBackgroundColor (Color.White);

            Refresh ();
        }

        protected virtual void ChangeAdapter(IListAdapter adapter) {
            // No list view exists before the view is created, so the call does nothing then.
            if (ListView == null)
                return;

            bool hadAdapter = ListAdapter != null && adapter != null;
            int firstVisible = ListView.FirstVisiblePosition;
            // Restores the first visible row, e.g. first visible 4 gives selection 4; a list at the
            // top, or a first adapter, goes to row 0.
            int selection = hadAdapter && firstVisible > 0 ? firstVisible : 0;

            ListAdapter = adapter;
            ListView.SetSelection(selection);
        }

        public virtual void Refresh() {
            // IsAdded keeps ListView from being touched once the fragment is detached.
            if (IsAdded){
                ListView.CacheColorHint = Color.Transparent;
                ListView.Divider = new ColorDrawable(Color.Black);
                ListView.DividerHeight = 1;
            }
        }
    }
}
