/*
 * Base activity that styles the action bar, sets the layout its subclass names, keeps the
 * application object and only then calls InitUi, so subclasses can look up their views and use app
 * there. It also turns the action bar's Home (up) item into a back press.
 */
using Xamarin.ActionbarSherlockBinding.App;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Support.V4.Widget;
using Android.Support.V4.App;
using Android.Content.PM;
using Android.Content;
using com.VALNOVEL.Android;
using Xamarin.ActionbarSherlockBinding.Widget;

namespace VALNOVEL.Android.Activity
{
    public abstract class FragmentActivityBase : SherlockFragmentActivity
    {
        protected OBTATIAApplication app;

        protected abstract int GetLayoutResId();

        protected override void OnCreate (Bundle savedInstanceState)
        {
            base.OnCreate (savedInstanceState);

            SupportActionBar.SetBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.bar_background));

            // The content view must be set before InitUi, since subclasses find their views in it.
            this.SetContentView(GetLayoutResId());

            // The as cast leaves app null if the application is not an OBTATIAApplication; it is
            // assigned before InitUi runs.
            app = Application as OBTATIAApplication;

            InitUi ();
        }

        protected virtual void InitUi() {
        }

        public override bool OnMenuItemSelected (int featureId, Xamarin.ActionbarSherlockBinding.Views.IMenuItem item)
        {
            int itemId = item.ItemId;
            // The Home (up) button acts like the back button, closing this screen.
            if (itemId == global::Android.Resource.Id.Home) {
                this.OnBackPressed ();
            }
            // The base handler still runs for every item, Home included.
            return base.OnMenuItemSelected (featureId, item);
        }
    }
}
