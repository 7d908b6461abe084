/*
 * Base fragment that fetches the application and its synchronizer in OnCreate, and once its view
 * exists paints it white and calls Refresh, which subclasses override to fill their content.
 */
using Android.OS;
using Android.Views;
using Android.App;
using VALNOVEL.Core;
using com.VALNOVEL.Android;
using Xamarin.ActionbarSherlockBinding.App;

namespace VALNOVEL.Android.Fragment
{
    public abstract class FragmentBase : SherlockFragment
    {
        protected OBTATIAApplication app;
        protected Synchronizer synchronizer;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // OnCreate runs before OnViewCreated, so app is set when Refresh first runs.
            app = Activity.Application as OBTATIAApplication;
            synchronizer = app.GetSynchronizer ();
        }

        public override void OnViewCreated (View view, Bundle savedInstanceState)
        {
            base.OnViewCreated (view, savedInstanceState);

            View.SetBackgroundColor (global::Android.Graphics.Color.White);

            Refresh ();
        }

        public virtual void Refresh() {
        }
    }
}
