/*
 * Settings screen: on creation it places a new SettingsFragment in its content container and shows
 * an up button that, through the base class, acts as back.
 */
using System;

using Android.App;
using Android.OS;
using Android.Support.V4.App;
using Android.Util;
using Android.Support.V4.Widget;
using VALNOVEL.Android.Fragment;
using Android.Content.PM;

namespace VALNOVEL.Android.Activity
{
    [Activity (LaunchMode=LaunchMode.SingleTask, ConfigurationChanges = ConfigChanges.KeyboardHidden | ConfigChanges.Orientation)]
    public class SettingsActivity : FragmentActivityBase
    {
        protected override int GetLayoutResId() {
            return Resource.Layout.activity_settings;
        }

        protected override void InitUi ()
        {
            base.InitUi ();

            SettingsFragment fragment = new SettingsFragment ();
            // Replace removes whatever fragments are already in the container before adding this
            // one; the configuration-change flags keep rotation and keyboard changes from
            // recreating the activity and running this again.
            global::Android.Support.V4.App.FragmentTransaction t = SupportFragmentManager.BeginTransaction();
            t.Replace(Resource.Activity_settings.content, fragment);
            t.Commit();

            Title = GetString (Resource.String.settings);
            this.SupportActionBar.SetDisplayHomeAsUpEnabled(true);
        }

        protected override void OnResume ()
        {
            base.OnResume ();
        }
    }
}
