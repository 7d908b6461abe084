/*
 * Shows two checkboxes, for offline publications and offline attachments, each loaded from the
 * app's settings provider. A toggle reports the new value to the event tracker, then stores it
 * through the provider. Starting the fragment reports the settings screen as shown.
 */
using Android.Util;
using Android.Views;
using Android.OS;
using Android.Widget;
using VALNOVEL.Core;
using VALNOVEL.Core.BL;
using VALNOVEL.Android;
using VALNOVEL.Android.Adapter;



namespace VALNOVEL.Android.Fragment {
	public class SettingsFragment : VALNOVEL.Android.Fragment.FragmentBase {

		public override global::Android.Views.View OnCreateView(global::Android.Views.LayoutInflater inflater, global::Android.Views.ViewGroup container, global::Android.OS.Bundle savedInstanceState) {
			Log.Debug(this.Class.Name, "OnCreateView");
			base.OnCreateView(inflater, container, savedInstanceState);
			// Passing false keeps the inflated view detached; the container only supplies layout
			// parameters, and the fragment host adds the returned view.
			View view = inflater.Inflate(Resource.Layout.fragment_settings, container, false);

			VALNOVEL.Core.BL.SettingsProvider settings = this.app.GetSettingsProvider();

			CheckBox cbPublicationsOffline = view.FindViewById(Resource.Fragment_settings.view_publications_offline) as CheckBox;
			cbPublicationsOffline.Checked = settings.IsViewOffline();
			// Checked is set before this handler is attached, so loading the saved value does not
			// echo back into the tracker or the provider.
			cbPublicationsOffline.CheckedChange += (e, value) => {
				// Track Settings
				EventTracker.Instance.OnSettingChanged(EventTracker.SETTING_PUBLICATIONS_OFFLINE, cbPublicationsOffline.Checked);
				settings.SetViewOffline(cbPublicationsOffline.Checked);
			};

			// Set checkbox icon according to its being checked or not
			int theResource = this.Resources.GetIdentifier("btn_check_holo_light", "drawable", "android");
            cbPublicationsOffline.SetButtonDrawable(theResource);

			CheckBox cbAttachmentsOffline = view.FindViewById(Resource.Fragment_settings.view_attachments_offline) as CheckBox;
			cbAttachmentsOffline.Checked = settings.IsAttachmentsOffline();
			cbAttachmentsOffline.CheckedChange += (e, value) => {
				EventTracker.Instance.OnSettingChanged(EventTracker.SETTING_ATTACHMENTS_OFFLINE, cbAttachmentsOffline.Checked);
				settings.SetAttachmentsOffline(cbAttachmentsOffline.Checked);
			};
			cbAttachmentsOffline.SetButtonDrawable(theResource);

			return view;
		}

		public override void OnStart() {
			base.OnStart();
			EventTracker.Instance.OnScreenShow(EventTracker.SCREEN_SETTINGS);
		}

		public override void Refresh() {
			base.Refresh();
			Log.Debug(this.Class.Name, "Refresh");
		}
	}
}
