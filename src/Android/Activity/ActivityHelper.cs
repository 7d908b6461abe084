/*
 * Static helpers for views: converting density-independent units to whole pixels, and showing or
 * hiding the soft keyboard for a given text view through the input method service.
 */
using Android.Views.InputMethods;
using Android.Content;
using Android.Widget;

namespace VALNOVEL.Android.Activity
{
    public class ActivityHelper
    {
        public static int dipToPixels(Context context, float dips) {
            float scale = context.Resources.DisplayMetrics.Density;
            // Adding 0.5 before the int cast rounds to nearest for positive values, e.g. 10 dips
            // at density 1.5 gives 15.5, truncated to 15.
            return (int) (dips * scale + 0.5f);
        }

        public static void ShowKeyboard(TextView searchText)
        {
            searchText.RequestFocus();
            InputMethodManager mgr = (InputMethodManager) searchText.Context.GetSystemService(Context.InputMethodService);
            mgr.ShowSoftInput(searchText, ShowFlags.None);
        }
        public static void HideKeyboard(TextView searchText)
        {
            InputMethodManager mgr = (InputMethodManager) searchText.Context.GetSystemService(Context.InputMethodService);
            mgr.HideSoftInputFromWindow(searchText.WindowToken, HideSoftInputFlags.None);
        }
    }
}
