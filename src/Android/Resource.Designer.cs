#pragma warning disable 1591

namespace VALNOVEL.Android {
	
	
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public class Resource {
		
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public static void UpdateIdValues() {
		}
		
		public class Activity_details {
			
			public const int content = 2131492864;
			
			public const int web_view = 2131492865;
			
			static Activity_details() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Activity_details() {
			}
		}
		
		public class Activity_main {
			
			public const int content = 2131558400;
			
			static Activity_main() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Activity_main() {
			}
		}
		
		public class Activity_settings {
			
			public const int content = 2131623936;
			
			static Activity_settings() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Activity_settings() {
			}
		}
		
		public class Attribute {
			
			public const int actionBarDivider = 2130771982;
			
			public const int actionBarItemBackground = 2130771983;
			
			public const int actionBarSize = 2130771981;
			
			public const int actionBarSplitStyle = 2130771979;
			
			public const int actionBarStyle = 2130771978;
			
			public const int actionBarTabBarStyle = 2130771975;
			
			public const int actionBarTabStyle = 2130771974;
			
			public const int actionBarTabTextStyle = 2130771976;
			
			public const int actionBarWidgetTheme = 2130771980;
			
			public const int actionButtonStyle = 2130772026;
			
			public const int actionDropDownStyle = 2130772025;
			
			public const int actionMenuTextAppearance = 2130771984;
			
			public const int actionMenuTextColor = 2130771985;
			
			public const int actionModeBackground = 2130771988;
			
			public const int actionModeCloseButtonStyle = 2130771987;
			
			public const int actionModeCloseDrawable = 2130771990;
			
			public const int actionModePopupWindowStyle = 2130771992;
			
			public const int actionModeShareDrawable = 2130771991;
			
			public const int actionModeSplitBackground = 2130771989;
			
			public const int actionModeStyle = 2130771986;
			
			public const int actionOverflowButtonStyle = 2130771977;
			
			public const int actionSpinnerItemStyle = 2130772031;
			
			public const int activatedBackgroundIndicator = 2130772039;
			
			public const int activityChooserViewStyle = 2130772038;
			
			public const int background = 2130771970;
			
			public const int backgroundSplit = 2130771971;
			
			public const int backgroundStacked = 2130772047;
			
			public const int buttonStyleSmall = 2130771993;
			
			public const int customNavigationLayout = 2130772048;
			
			public const int displayOptions = 2130772042;
			
			public const int divider = 2130771973;
			
			public const int dividerVertical = 2130772024;
			
			public const int dropDownHintAppearance = 2130772040;
			
			public const int dropDownListViewStyle = 2130772028;
			
			public const int dropdownListPreferredItemHeight = 2130772030;
			
			public const int expandActivityOverflowButtonDrawable = 2130772063;
			
			public const int headerBackground = 2130772057;
			
			public const int height = 2130771972;
			
			public const int homeAsUpIndicator = 2130772027;
			
			public const int homeLayout = 2130772049;
			
			public const int horizontalDivider = 2130772055;
			
			public const int icon = 2130772045;
			
			public const int iconifiedByDefault = 2130772064;
			
			public const int indeterminateProgressStyle = 2130772051;
			
			public const int initialActivityCount = 2130772062;
			
			public const int itemBackground = 2130772058;
			
			public const int itemIconDisabledAlpha = 2130772060;
			
			public const int itemPadding = 2130772053;
			
			public const int itemTextAppearance = 2130772054;
			
			public const int listPopupWindowStyle = 2130772037;
			
			public const int listPreferredItemHeightSmall = 2130772018;
			
			public const int listPreferredItemPaddingLeft = 2130772019;
			
			public const int listPreferredItemPaddingRight = 2130772020;
			
			public const int logo = 2130772046;
			
			public const int navigationMode = 2130772041;
			
			public const int popupMenuStyle = 2130772029;
			
			public const int preserveIconSpacing = 2130772061;
			
			public const int progressBarPadding = 2130772052;
			
			public const int progressBarStyle = 2130772050;
			
			public const int queryHint = 2130772065;
			
			public const int searchAutoCompleteTextView = 2130772004;
			
			public const int searchDropdownBackground = 2130772005;
			
			public const int searchResultListItemHeight = 2130772015;
			
			public const int searchViewCloseIcon = 2130772006;
			
			public const int searchViewEditQuery = 2130772010;
			
			public const int searchViewEditQueryBackground = 2130772011;
			
			public const int searchViewGoIcon = 2130772007;
			
			public const int searchViewSearchIcon = 2130772008;
			
			public const int searchViewTextField = 2130772012;
			
			public const int searchViewTextFieldRight = 2130772013;
			
			public const int searchViewVoiceIcon = 2130772009;
			
			public const int selectableItemBackground = 2130771994;
			
			public const int spinnerDropDownItemStyle = 2130772003;
			
			public const int spinnerItemStyle = 2130772002;
			
			public const int subtitle = 2130772044;
			
			public const int subtitleTextStyle = 2130771969;
			
			public const int textAppearanceLargePopupMenu = 2130771996;
			
			public const int textAppearanceListItemSmall = 2130772021;
			
			public const int textAppearanceSearchResultSubtitle = 2130772017;
			
			public const int textAppearanceSearchResultTitle = 2130772016;
			
			public const int textAppearanceSmall = 2130771998;
			
			public const int textAppearanceSmallPopupMenu = 2130771997;
			
			public const int textColorPrimary = 2130771999;
			
			public const int textColorPrimaryDisableOnly = 2130772000;
			
			public const int textColorPrimaryInverse = 2130772001;
			
			public const int textColorSearchUrl = 2130772014;
			
			public const int title = 2130772043;
			
			public const int titleTextStyle = 2130771968;
			
			public const int verticalDivider = 2130772056;
			
			public const int windowActionBar = 2130772033;
			
			public const int windowActionBarOverlay = 2130772034;
			
			public const int windowActionModeOverlay = 2130772035;
			
			public const int windowAnimationStyle = 2130772059;
			
			public const int windowContentOverlay = 2130771995;
			
			public const int windowMinWidthMajor = 2130772022;
			
			public const int windowMinWidthMinor = 2130772023;
			
			public const int windowNoTitle = 2130772032;
			
			public const int windowSplitActionBar = 2130772036;
			
			static Attribute() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
		}
		
		public class Boolean {
			
			public const int abs__action_bar_embed_tabs = 2131034112;
			
			public const int abs__action_bar_expanded_action_views_exclusive = 2131034114;
			
			public const int abs__config_actionMenuItemAllCaps = 2131034116;
			
			public const int abs__config_allowActionMenuItemTextWithIcon = 2131034117;
			
			public const int abs__config_showMenuShortcutsWhenKeyboardPresent = 2131034115;
			
			public const int abs__split_action_bar_is_narrow = 2131034113;
			
			public const int ga_autoActivityTracking = 2131034118;
			
			public const int ga_reportUncaughtExceptions = 2131034119;
			
			static Boolean() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Boolean() {
			}
		}
		
		public class Color {
			
			public const int abs__background_holo_dark = 2131099648;
			
			public const int abs__background_holo_light = 2131099649;
			
			public const int abs__bright_foreground_disabled_holo_dark = 2131099652;
			
			public const int abs__bright_foreground_disabled_holo_light = 2131099653;
			
			public const int abs__bright_foreground_holo_dark = 2131099650;
			
			public const int abs__bright_foreground_holo_light = 2131099651;
			
			public const int abs__primary_text_disable_only_holo_dark = 2131099661;
			
			public const int abs__primary_text_disable_only_holo_light = 2131099662;
			
			public const int abs__primary_text_holo_dark = 2131099663;
			
			public const int abs__primary_text_holo_light = 2131099664;
			
			public const int date_list_item_color = 2131099655;
			
			public const int search_hint_color = 2131099660;
			
			public const int std_text_black_color = 2131099658;
			
			public const int std_text_color = 2131099656;
			
			public const int std_text_light_color = 2131099657;
			
			public const int std_text_red_color = 2131099659;
			
			public const int white = 2131099654;
			
			static Color() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color() {
			}
		}
		
		public class Dimension {
			
			public const int abs__action_bar_default_height = 2131165185;
			
			public const int abs__action_bar_icon_vertical_padding = 2131165186;
			
			public const int abs__action_bar_subtitle_bottom_margin = 2131165190;
			
			public const int abs__action_bar_subtitle_text_size = 2131165188;
			
			public const int abs__action_bar_subtitle_top_margin = 2131165189;
			
			public const int abs__action_bar_title_text_size = 2131165187;
			
			public const int abs__action_button_min_width = 2131165191;
			
			public const int abs__config_prefDialogWidth = 2131165184;
			
			public const int abs__dialog_min_width_major = 2131165197;
			
			public const int abs__dialog_min_width_minor = 2131165198;
			
			public const int abs__dropdownitem_icon_width = 2131165194;
			
			public const int abs__dropdownitem_text_padding_left = 2131165192;
			
			public const int abs__dropdownitem_text_padding_right = 2131165193;
			
			public const int abs__search_view_preferred_width = 2131165196;
			
			public const int abs__search_view_text_min_width = 2131165195;
			
			public const int list_item_date_height = 2131165201;
			
			public const int list_item_height = 2131165199;
			
			public const int list_item_title_height = 2131165200;
			
			public const int next_button_size = 2131165211;
			
			public const int next_container_size = 2131165212;
			
			public const int std_list_padding = 2131165209;
			
			public const int std_settings_margin = 2131165210;
			
			public const int std_text_huge_size = 2131165207;
			
			public const int std_text_large_size = 2131165206;
			
			public const int std_text_middle_size = 2131165205;
			
			public const int std_text_padding = 2131165208;
			
			public const int std_text_size = 2131165202;
			
			public const int std_text_small_size = 2131165204;
			
			public const int std_text_smallest_size = 2131165203;
			
			static Dimension() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension() {
			}
		}
		
		public class Drawable {
			
			public const int abs__ab_bottom_solid_dark_holo = 2130837504;
			
			public const int abs__ab_bottom_solid_inverse_holo = 2130837505;
			
			public const int abs__ab_bottom_solid_light_holo = 2130837506;
			
			public const int abs__ab_bottom_transparent_dark_holo = 2130837507;
			
			public const int abs__ab_bottom_transparent_light_holo = 2130837508;
			
			public const int abs__ab_share_pack_holo_dark = 2130837509;
			
			public const int abs__ab_share_pack_holo_light = 2130837510;
			
			public const int abs__ab_solid_dark_holo = 2130837511;
			
			public const int abs__ab_solid_light_holo = 2130837512;
			
			public const int abs__ab_solid_shadow_holo = 2130837513;
			
			public const int abs__ab_stacked_solid_dark_holo = 2130837514;
			
			public const int abs__ab_stacked_solid_light_holo = 2130837515;
			
			public const int abs__ab_stacked_transparent_dark_holo = 2130837516;
			
			public const int abs__ab_stacked_transparent_light_holo = 2130837517;
			
			public const int abs__ab_transparent_dark_holo = 2130837518;
			
			public const int abs__ab_transparent_light_holo = 2130837519;
			
			public const int abs__activated_background_holo_dark = 2130837520;
			
			public const int abs__activated_background_holo_light = 2130837521;
			
			public const int abs__btn_cab_done_default_holo_dark = 2130837522;
			
			public const int abs__btn_cab_done_default_holo_light = 2130837523;
			
			public const int abs__btn_cab_done_focused_holo_dark = 2130837524;
			
			public const int abs__btn_cab_done_focused_holo_light = 2130837525;
			
			public const int abs__btn_cab_done_holo_dark = 2130837526;
			
			public const int abs__btn_cab_done_holo_light = 2130837527;
			
			public const int abs__btn_cab_done_pressed_holo_dark = 2130837528;
			
			public const int abs__btn_cab_done_pressed_holo_light = 2130837529;
			
			public const int abs__cab_background_bottom_holo_dark = 2130837530;
			
			public const int abs__cab_background_bottom_holo_light = 2130837531;
			
			public const int abs__cab_background_top_holo_dark = 2130837532;
			
			public const int abs__cab_background_top_holo_light = 2130837533;
			
			public const int abs__ic_ab_back_holo_dark = 2130837534;
			
			public const int abs__ic_ab_back_holo_light = 2130837535;
			
			public const int abs__ic_cab_done_holo_dark = 2130837536;
			
			public const int abs__ic_cab_done_holo_light = 2130837537;
			
			public const int abs__ic_clear = 2130837538;
			
			public const int abs__ic_clear_disabled = 2130837539;
			
			public const int abs__ic_clear_holo_light = 2130837540;
			
			public const int abs__ic_clear_normal = 2130837541;
			
			public const int abs__ic_clear_search_api_disabled_holo_light = 2130837542;
			
			public const int abs__ic_clear_search_api_holo_light = 2130837543;
			
			public const int abs__ic_commit_search_api_holo_dark = 2130837544;
			
			public const int abs__ic_commit_search_api_holo_light = 2130837545;
			
			public const int abs__ic_go = 2130837546;
			
			public const int abs__ic_go_search_api_holo_light = 2130837547;
			
			public const int abs__ic_menu_moreoverflow_holo_dark = 2130837548;
			
			public const int abs__ic_menu_moreoverflow_holo_light = 2130837549;
			
			public const int abs__ic_menu_moreoverflow_normal_holo_dark = 2130837550;
			
			public const int abs__ic_menu_moreoverflow_normal_holo_light = 2130837551;
			
			public const int abs__ic_menu_share_holo_dark = 2130837552;
			
			public const int abs__ic_menu_share_holo_light = 2130837553;
			
			public const int abs__ic_search = 2130837554;
			
			public const int abs__ic_search_api_holo_light = 2130837555;
			
			public const int abs__ic_voice_search = 2130837556;
			
			public const int abs__ic_voice_search_api_holo_light = 2130837557;
			
			public const int abs__item_background_holo_dark = 2130837558;
			
			public const int abs__item_background_holo_light = 2130837559;
			
			public const int abs__list_activated_holo = 2130837560;
			
			public const int abs__list_divider_holo_dark = 2130837561;
			
			public const int abs__list_divider_holo_light = 2130837562;
			
			public const int abs__list_focused_holo = 2130837563;
			
			public const int abs__list_longpressed_holo = 2130837564;
			
			public const int abs__list_pressed_holo_dark = 2130837565;
			
			public const int abs__list_pressed_holo_light = 2130837566;
			
			public const int abs__list_selector_background_transition_holo_dark = 2130837567;
			
			public const int abs__list_selector_background_transition_holo_light = 2130837568;
			
			public const int abs__list_selector_disabled_holo_dark = 2130837569;
			
			public const int abs__list_selector_disabled_holo_light = 2130837570;
			
			public const int abs__list_selector_holo_dark = 2130837571;
			
			public const int abs__list_selector_holo_light = 2130837572;
			
			public const int abs__menu_dropdown_panel_holo_dark = 2130837573;
			
			public const int abs__menu_dropdown_panel_holo_light = 2130837574;
			
			public const int abs__progress_bg_holo_dark = 2130837575;
			
			public const int abs__progress_bg_holo_light = 2130837576;
			
			public const int abs__progress_horizontal_holo_dark = 2130837577;
			
			public const int abs__progress_horizontal_holo_light = 2130837578;
			
			public const int abs__progress_medium_holo = 2130837579;
			
			public const int abs__progress_primary_holo_dark = 2130837580;
			
			public const int abs__progress_primary_holo_light = 2130837581;
			
			public const int abs__progress_secondary_holo_dark = 2130837582;
			
			public const int abs__progress_secondary_holo_light = 2130837583;
			
			public const int abs__search_dropdown_dark = 2130837584;
			
			public const int abs__search_dropdown_light = 2130837585;
			
			public const int abs__spinner_48_inner_holo = 2130837586;
			
			public const int abs__spinner_48_outer_holo = 2130837587;
			
			public const int abs__spinner_ab_default_holo_dark = 2130837588;
			
			public const int abs__spinner_ab_default_holo_light = 2130837589;
			
			public const int abs__spinner_ab_disabled_holo_dark = 2130837590;
			
			public const int abs__spinner_ab_disabled_holo_light = 2130837591;
			
			public const int abs__spinner_ab_focused_holo_dark = 2130837592;
			
			public const int abs__spinner_ab_focused_holo_light = 2130837593;
			
			public const int abs__spinner_ab_holo_dark = 2130837594;
			
			public const int abs__spinner_ab_holo_light = 2130837595;
			
			public const int abs__spinner_ab_pressed_holo_dark = 2130837596;
			
			public const int abs__spinner_ab_pressed_holo_light = 2130837597;

			public const int abs__tab_indicator_ab_holo = 2130837598;

			public const int abs__tab_selected_focused_holo = 2130837599;

			public const int abs__tab_selected_holo = 2130837600;

			public const int abs__tab_selected_pressed_holo = 2130837601;

			public const int abs__tab_unselected_pressed_holo = 2130837602;

			public const int abs__textfield_search_default_holo_dark = 2130837603;

			public const int abs__textfield_search_default_holo_light = 2130837604;

			public const int abs__textfield_search_right_default_holo_dark = 2130837605;

			public const int abs__textfield_search_right_default_holo_light = 2130837606;

			public const int abs__textfield_search_right_selected_holo_dark = 2130837607;

			public const int abs__textfield_search_right_selected_holo_light = 2130837608;

			public const int abs__textfield_search_selected_holo_dark = 2130837609;

			public const int abs__textfield_search_selected_holo_light = 2130837610;

			public const int abs__textfield_searchview_holo_dark = 2130837611;

			public const int abs__textfield_searchview_holo_light = 2130837612;

			public const int abs__textfield_searchview_right_holo_dark = 2130837613;

			public const int abs__textfield_searchview_right_holo_light = 2130837614;

			public const int abs__toast_frame = 2130837615;

			public const int bar_background = 2130837616;

			public const int btn_refresh_1 = 2130837617;

			public const int btn_refresh_10 = 2130837618;

			public const int btn_refresh_11 = 2130837619;

			public const int btn_refresh_12 = 2130837620;

			public const int btn_refresh_2 = 2130837621;

			public const int btn_refresh_3 = 2130837622;

			public const int btn_refresh_4 = 2130837623;

			public const int btn_refresh_5 = 2130837624;

			public const int btn_refresh_6 = 2130837625;

			public const int btn_refresh_7 = 2130837626;

			public const int btn_refresh_8 = 2130837627;

			public const int btn_refresh_9 = 2130837628;

			public const int ic_action_search = 2130837629;

			public const int Icon = 2130837630;

			public const int icon_tab_about = 2130837631;

			public const int icon_tab_recent = 2130837632;

			public const int icon_tab_settings = 2130837633;

			public const int icon_tab_topics = 2130837634;

			public const int next_small_button = 2130837635;

			public const int refresh_animation = 2130837636;

			public const int splash = 2130837637;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public class Fragment_about {
			
			public const int web_view = 2131689472;
			
			static Fragment_about() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Fragment_about() {
			}
		}
		
		public class Fragment_settings {
			
			public const int view_attachments_offline = 2131755009;
			
			public const int view_publications_offline = 2131755008;
			
			static Fragment_settings() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Fragment_settings() {
			}
		}
		
		public class Id {
			
			public const int abs__action_bar = 2130968609;
			
			public const int abs__action_bar_container = 2130968608;
			
			public const int abs__action_bar_subtitle = 2130968594;
			
			public const int abs__action_bar_title = 2130968593;
			
			public const int abs__action_context_bar = 2130968610;
			
			public const int abs__action_menu_divider = 2130968588;
			
			public const int abs__action_menu_presenter = 2130968589;
			
			public const int abs__action_mode_bar = 2130968614;
			
			public const int abs__action_mode_bar_stub = 2130968613;
			
			public const int abs__action_mode_close_button = 2130968597;
			
			public const int abs__activity_chooser_view_content = 2130968598;
			
			public const int abs__checkbox = 2130968605;
			
			public const int abs__content = 2130968611;
			
			public const int abs__default_activity_button = 2130968601;
			
			public const int abs__expand_activities_button = 2130968599;
			
			public const int abs__home = 2130968586;
			
			public const int abs__icon = 2130968603;
			
			public const int abs__image = 2130968600;
			
			public const int abs__imageButton = 2130968595;
			
			public const int abs__list_item = 2130968602;
			
			public const int abs__progress_circular = 2130968590;
			
			public const int abs__progress_horizontal = 2130968591;
			
			public const int abs__radio = 2130968606;
			
			public const int abs__search_badge = 2130968617;
			
			public const int abs__search_bar = 2130968616;
			
			public const int abs__search_button = 2130968618;
			
			public const int abs__search_close_btn = 2130968623;
			
			public const int abs__search_edit_frame = 2130968619;
			
			public const int abs__search_go_btn = 2130968625;
			
			public const int abs__search_mag_icon = 2130968620;
			
			public const int abs__search_plate = 2130968621;
			
			public const int abs__search_src_text = 2130968622;
			
			public const int abs__search_voice_btn = 2130968626;
			
			public const int abs__shortcut = 2130968607;
			
			public const int abs__split_action_bar = 2130968612;
			
			public const int abs__submit_area = 2130968624;
			
			public const int abs__textButton = 2130968596;
			
			public const int abs__title = 2130968604;
			
			public const int abs__up = 2130968587;
			
			public const int action_search = 2130968592;
			
			public const int disableHome = 2130968585;
			
			public const int edit_query = 2130968615;
			
			public const int homeAsUp = 2130968582;
			
			public const int listMode = 2130968578;
			
			public const int normal = 2130968577;
			
			public const int showCustom = 2130968584;
			
			public const int showHome = 2130968581;
			
			public const int showTitle = 2130968583;
			
			public const int tabMode = 2130968579;

			public const int topic_next_image = 2130968627;

			public const int useLogo = 2130968580;
			
			public const int wrap_content = 2130968576;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public class Integer {
			
			public const int abs__max_action_buttons = 2131230720;
			
			static Integer() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
		}
		
		public class Item_article {
			
			public const int root = 2131820544;
			
			public const int txt_datetime = 2131820546;
			
			public const int txt_title = 2131820545;
			
			static Item_article() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Item_article() {
			}
		}
		
		public class Item_topic {
			
			public const int root = 2131886080;
			
			public const int txt_title = 2131886081;
			
			static Item_topic() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Item_topic() {
			}
		}
		
		public class Layout {
			
			public const int abs__action_bar_home = 2130903040;
			
			public const int abs__action_bar_tab = 2130903041;
			
			public const int abs__action_bar_tab_bar_view = 2130903042;
			
			public const int abs__action_bar_title_item = 2130903043;
			
			public const int abs__action_menu_item_layout = 2130903044;
			
			public const int abs__action_menu_layout = 2130903045;
			
			public const int abs__action_mode_bar = 2130903046;
			
			public const int abs__action_mode_close_item = 2130903047;
			
			public const int abs__activity_chooser_view = 2130903048;
			
			public const int abs__activity_chooser_view_list_item = 2130903049;
			
			public const int abs__list_menu_item_checkbox = 2130903050;
			
			public const int abs__list_menu_item_icon = 2130903051;
			
			public const int abs__list_menu_item_radio = 2130903052;
			
			public const int abs__popup_menu_item_layout = 2130903053;
			
			public const int abs__screen_action_bar = 2130903054;
			
			public const int abs__screen_action_bar_overlay = 2130903055;
			
			public const int abs__screen_simple = 2130903056;
			
			public const int abs__screen_simple_overlay_action_mode = 2130903057;
			
			public const int abs__search_dropdown_item_icons_2line = 2130903058;
			
			public const int abs__search_view = 2130903059;
			
			public const int abs__simple_dropdown_hint = 2130903060;
			
			public const int activity_details = 2130903061;
			
			public const int activity_main = 2130903062;
			
			public const int activity_settings = 2130903063;
			
			public const int fragment_about = 2130903064;
			
			public const int fragment_settings = 2130903065;
			
			public const int item_article = 2130903066;
			
			public const int item_topic = 2130903067;
			
			public const int search_bar = 2130903068;
			
			public const int sherlock_spinner_dropdown_item = 2130903069;
			
			public const int sherlock_spinner_item = 2130903070;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public class Menu {
			
			public const int menu_main = 2131427328;
			
			public const int menu_search = 2131427329;
			
			public const int menu_share = 2131427330;
			
			static Menu() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu() {
			}
		}
		
		public class Menu_main {
			
			public const int action_refresh = 2132017154;
			
			public const int action_settings = 2132017155;
			
			public const int group_main = 2132017153;
			
			public const int group_search = 2132017152;
			
			static Menu_main() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu_main() {
			}
		}
		
		public class Menu_search {
			
			public const int action_search = 2132082688;
			
			static Menu_search() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu_search() {
			}
		}
		
		public class Menu_share {
			
			public const int action_share = 2132148224;
			
			static Menu_share() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu_share() {
			}
		}
		
		public class Search_bar {
			
			public const int txt_search_bar = 2131951616;
			
			static Search_bar() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Search_bar() {
			}
		}
		
		public class String {
			
			public const int about = 2131296275;
			
			public const int abs__action_bar_home_description = 2131296256;
			
			public const int abs__action_bar_up_description = 2131296257;
			
			public const int abs__action_menu_overflow_description = 2131296258;
			
			public const int abs__action_mode_done = 2131296259;
			
			public const int abs__activity_chooser_view_see_all = 2131296260;
			
			public const int abs__activitychooserview_choose_application = 2131296261;
			
			public const int abs__searchview_description_clear = 2131296266;
			
			public const int abs__searchview_description_query = 2131296265;
			
			public const int abs__searchview_description_search = 2131296264;
			
			public const int abs__searchview_description_submit = 2131296267;
			
			public const int abs__searchview_description_voice = 2131296268;
			
			public const int abs__shareactionprovider_share_with = 2131296262;
			
			public const int abs__shareactionprovider_share_with_application = 2131296263;
			
			public const int app_name = 2131296270;
			
			public const int Details = 2131296280;
			
			public const int ga_trackingId = 2131296269;
			
			public const int HomeArticlesTitle = 2131296279;
			
			public const int recent = 2131296273;
			
			public const int refresh = 2131296271;
			
			public const int search = 2131296272;
			
			public const int settings = 2131296276;
			
			public const int topics = 2131296274;
			
			public const int view_attachments_offline = 2131296278;
			
			public const int view_publications_offline = 2131296277;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
		
		public class Style {
			
			public const int AppBaseTheme = 2131361881;
			
			public const int Sherlock___TextAppearance_Small = 2131361862;
			
			public const int Sherlock___Theme = 2131361873;
			
			public const int Sherlock___Theme_DarkActionBar = 2131361875;
			
			public const int Sherlock___Theme_Light = 2131361874;
			
			public const int Sherlock___Widget_ActionBar = 2131361793;
			
			public const int Sherlock___Widget_ActionMode = 2131361814;
			
			public const int Sherlock___Widget_ActivityChooserView = 2131361822;
			
			public const int Sherlock___Widget_Holo_DropDownItem = 2131361833;
			
			public const int Sherlock___Widget_Holo_ListView = 2131361830;
			
			public const int Sherlock___Widget_Holo_Spinner = 2131361827;
			
			public const int Sherlock___Widget_SearchAutoCompleteTextView = 2131361843;
			
			public const int StdText = 2131361887;
			
			public const int StdTextBold = 2131361888;
			
			public const int StdTextHuge = 2131361894;
			
			public const int StdTextLarge = 2131361893;
			
			public const int StdTextMiddle = 2131361892;
			
			public const int StdTextSmall = 2131361889;
			
			public const int StdTextSmallest = 2131361890;
			
			public const int TextAppearance_Sherlock = 2131361866;
			
			public const int TextAppearance_Sherlock_Light_SearchResult = 2131361870;
			
			public const int TextAppearance_Sherlock_Light_SearchResult_Subtitle = 2131361872;
			
			public const int TextAppearance_Sherlock_Light_SearchResult_Title = 2131361871;
			
			public const int TextAppearance_Sherlock_Light_Small = 2131361864;
			
			public const int TextAppearance_Sherlock_Light_Widget_PopupMenu_Large = 2131361857;
			
			public const int TextAppearance_Sherlock_Light_Widget_PopupMenu_Small = 2131361859;
			
			public const int TextAppearance_Sherlock_SearchResult = 2131361867;
			
			public const int TextAppearance_Sherlock_SearchResult_Subtitle = 2131361869;
			
			public const int TextAppearance_Sherlock_SearchResult_Title = 2131361868;
			
			public const int TextAppearance_Sherlock_Small = 2131361863;
			
			public const int TextAppearance_Sherlock_Widget_ActionBar_Menu = 2131361846;
			
			public const int TextAppearance_Sherlock_Widget_ActionBar_Subtitle = 2131361849;
			
			public const int TextAppearance_Sherlock_Widget_ActionBar_Subtitle_Inverse = 2131361850;
			
			public const int TextAppearance_Sherlock_Widget_ActionBar_Title = 2131361847;
			
			public const int TextAppearance_Sherlock_Widget_ActionBar_Title_Inverse = 2131361848;
			
			public const int TextAppearance_Sherlock_Widget_ActionMode_Subtitle = 2131361853;
			
			public const int TextAppearance_Sherlock_Widget_ActionMode_Subtitle_Inverse = 2131361854;
			
			public const int TextAppearance_Sherlock_Widget_ActionMode_Title = 2131361851;
			
			public const int TextAppearance_Sherlock_Widget_ActionMode_Title_Inverse = 2131361852;
			
			public const int TextAppearance_Sherlock_Widget_DropDownHint = 2131361865;
			
			public const int TextAppearance_Sherlock_Widget_DropDownItem = 2131361861;
			
			public const int TextAppearance_Sherlock_Widget_PopupMenu = 2131361855;
			
			public const int TextAppearance_Sherlock_Widget_PopupMenu_Large = 2131361856;
			
			public const int TextAppearance_Sherlock_Widget_PopupMenu_Small = 2131361858;
			
			public const int TextAppearance_Sherlock_Widget_TextView_SpinnerItem = 2131361860;
			
			public const int Theme_ActionBar_TabText = 2131361885;
			
			public const int Theme_ActionBar_TitleTextStyleWhite = 2131361886;
			
			public const int Theme_ActionBarStyle = 2131361883;
			
			public const int Theme_Sherlock = 2131361876;
			
			public const int Theme_Sherlock_Light = 2131361877;
			
			public const int Theme_Sherlock_Light_DarkActionBar = 2131361878;
			
			public const int Theme_Sherlock_Light_NoActionBar = 2131361880;
			
			public const int Theme_Sherlock_NoActionBar = 2131361879;
			
			public const int Theme_Splash = 2131361891;
			
			public const int Theme_app_tabbar_style = 2131361882;
			
			public const int Widget = 2131361792;
			
			public const int Widget_Sherlock_ActionBar = 2131361794;
			
			public const int Widget_Sherlock_ActionBar_Solid = 2131361795;
			
			public const int Widget_Sherlock_ActionBar_TabBar = 2131361802;
			
			public const int Widget_Sherlock_ActionBar_TabText = 2131361805;
			
			public const int Widget_Sherlock_ActionBar_TabView = 2131361799;
			
			public const int Widget_Sherlock_ActionButton = 2131361808;
			
			public const int Widget_Sherlock_ActionButton_CloseMode = 2131361810;
			
			public const int Widget_Sherlock_ActionButton_Overflow = 2131361812;
			
			public const int Widget_Sherlock_ActionMode = 2131361815;
			
			public const int Widget_Sherlock_ActivityChooserView = 2131361823;
			
			public const int Widget_Sherlock_Button_Small = 2131361825;
			
			public const int Widget_Sherlock_DropDownItem_Spinner = 2131361834;
			
			public const int Widget_Sherlock_Light_ActionBar = 2131361796;
			
			public const int Widget_Sherlock_Light_ActionBar_Solid = 2131361797;
			
			public const int Widget_Sherlock_Light_ActionBar_Solid_Inverse = 2131361798;
			
			public const int Widget_Sherlock_Light_ActionBar_TabBar = 2131361803;
			
			public const int Widget_Sherlock_Light_ActionBar_TabBar_Inverse = 2131361804;
			
			public const int Widget_Sherlock_Light_ActionBar_TabText = 2131361806;
			
			public const int Widget_Sherlock_Light_ActionBar_TabText_Inverse = 2131361807;
			
			public const int Widget_Sherlock_Light_ActionBar_TabView = 2131361800;
			
			public const int Widget_Sherlock_Light_ActionBar_TabView_Inverse = 2131361801;
			
			public const int Widget_Sherlock_Light_ActionButton = 2131361809;
			
			public const int Widget_Sherlock_Light_ActionButton_CloseMode = 2131361811;
			
			public const int Widget_Sherlock_Light_ActionButton_Overflow = 2131361813;
			
			public const int Widget_Sherlock_Light_ActionMode = 2131361816;
			
			public const int Widget_Sherlock_Light_ActionMode_Inverse = 2131361817;
			
			public const int Widget_Sherlock_Light_ActivityChooserView = 2131361824;
			
			public const int Widget_Sherlock_Light_Button_Small = 2131361826;
			
			public const int Widget_Sherlock_Light_DropDownItem_Spinner = 2131361835;
			
			public const int Widget_Sherlock_Light_ListPopupWindow = 2131361819;
			
			public const int Widget_Sherlock_Light_ListView_DropDown = 2131361832;
			
			public const int Widget_Sherlock_Light_PopupMenu = 2131361821;
			
			public const int Widget_Sherlock_Light_PopupWindow_ActionMode = 2131361837;
			
			public const int Widget_Sherlock_Light_ProgressBar = 2131361839;
			
			public const int Widget_Sherlock_Light_ProgressBar_Horizontal = 2131361841;
			
			public const int Widget_Sherlock_Light_SearchAutoCompleteTextView = 2131361845;
			
			public const int Widget_Sherlock_Light_Spinner_DropDown_ActionBar = 2131361829;
			
			public const int Widget_Sherlock_ListPopupWindow = 2131361818;
			
			public const int Widget_Sherlock_ListView_DropDown = 2131361831;
			
			public const int Widget_Sherlock_PopupMenu = 2131361820;
			
			public const int Widget_Sherlock_PopupWindow_ActionMode = 2131361836;
			
			public const int Widget_Sherlock_ProgressBar = 2131361838;
			
			public const int Widget_Sherlock_ProgressBar_Horizontal = 2131361840;
			
			public const int Widget_Sherlock_SearchAutoCompleteTextView = 2131361844;
			
			public const int Widget_Sherlock_Spinner_DropDown_ActionBar = 2131361828;
			
			public const int Widget_Sherlock_TextView_SpinnerItem = 2131361842;
			
			public const int Widget_app_ActionBar_TabBar = 2131361884;
			
			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
		
		public class Styleable {
			
			public const int SherlockActionBar_background = 2;
			
			public const int SherlockActionBar_backgroundSplit = 3;
			
			public const int SherlockActionBar_backgroundStacked = 12;
			
			public const int SherlockActionBar_customNavigationLayout = 13;
			
			public const int SherlockActionBar_displayOptions = 7;
			
			public const int SherlockActionBar_divider = 5;
			
			public const int SherlockActionBar_height = 4;
			
			public const int SherlockActionBar_homeLayout = 14;
			
			public const int SherlockActionBar_icon = 10;
			
			public const int SherlockActionBar_indeterminateProgressStyle = 16;
			
			public const int SherlockActionBar_itemPadding = 18;
			
			public const int SherlockActionBar_logo = 11;
			
			public const int SherlockActionBar_navigationMode = 6;
			
			public const int SherlockActionBar_progressBarPadding = 17;
			
			public const int SherlockActionBar_progressBarStyle = 15;
			
			public const int SherlockActionBar_subtitle = 9;
			
			public const int SherlockActionBar_subtitleTextStyle = 1;
			
			public const int SherlockActionBar_title = 8;
			
			public const int SherlockActionBar_titleTextStyle = 0;
			
			public const int SherlockActionMenuItemView_android_minWidth = 0;
			
			public const int SherlockActionMode_background = 2;
			
			public const int SherlockActionMode_backgroundSplit = 3;
			
			public const int SherlockActionMode_height = 4;
			
			public const int SherlockActionMode_subtitleTextStyle = 1;
			
			public const int SherlockActionMode_titleTextStyle = 0;
			
			public const int SherlockActivityChooserView_android_background = 0;
			
			public const int SherlockActivityChooserView_expandActivityOverflowButtonDrawable = 2;
			
			public const int SherlockActivityChooserView_initialActivityCount = 1;
			
			public const int SherlockMenuGroup_android_checkableBehavior = 5;
			
			public const int SherlockMenuGroup_android_enabled = 0;
			
			public const int SherlockMenuGroup_android_id = 1;
			
			public const int SherlockMenuGroup_android_menuCategory = 3;
			
			public const int SherlockMenuGroup_android_orderInCategory = 4;
			
			public const int SherlockMenuGroup_android_visible = 2;
			
			public const int SherlockMenuItem_android_actionLayout = 14;
			
			public const int SherlockMenuItem_android_actionProviderClass = 16;
			
			public const int SherlockMenuItem_android_actionViewClass = 15;
			
			public const int SherlockMenuItem_android_alphabeticShortcut = 9;
			
			public const int SherlockMenuItem_android_checkable = 11;
			
			public const int SherlockMenuItem_android_checked = 3;
			
			public const int SherlockMenuItem_android_enabled = 1;
			
			public const int SherlockMenuItem_android_icon = 0;
			
			public const int SherlockMenuItem_android_id = 2;
			
			public const int SherlockMenuItem_android_menuCategory = 5;
			
			public const int SherlockMenuItem_android_numericShortcut = 10;
			
			public const int SherlockMenuItem_android_onClick = 12;
			
			public const int SherlockMenuItem_android_orderInCategory = 6;
			
			public const int SherlockMenuItem_android_showAsAction = 13;
			
			public const int SherlockMenuItem_android_title = 7;
			
			public const int SherlockMenuItem_android_titleCondensed = 8;
			
			public const int SherlockMenuItem_android_visible = 4;
			
			public const int SherlockMenuView_headerBackground = 3;
			
			public const int SherlockMenuView_horizontalDivider = 1;
			
			public const int SherlockMenuView_itemBackground = 4;
			
			public const int SherlockMenuView_itemIconDisabledAlpha = 6;
			
			public const int SherlockMenuView_itemTextAppearance = 0;
			
			public const int SherlockMenuView_preserveIconSpacing = 7;
			
			public const int SherlockMenuView_verticalDivider = 2;
			
			public const int SherlockMenuView_windowAnimationStyle = 5;
			
			public const int SherlockSearchView_android_imeOptions = 2;
			
			public const int SherlockSearchView_android_inputType = 1;
			
			public const int SherlockSearchView_android_maxWidth = 0;
			
			public const int SherlockSearchView_iconifiedByDefault = 3;
			
			public const int SherlockSearchView_queryHint = 4;
			
			public const int SherlockSpinner_android_dropDownHorizontalOffset = 5;
			
			public const int SherlockSpinner_android_dropDownSelector = 1;
			
			public const int SherlockSpinner_android_dropDownVerticalOffset = 6;
			
			public const int SherlockSpinner_android_dropDownWidth = 4;
			
			public const int SherlockSpinner_android_gravity = 0;
			
			public const int SherlockSpinner_android_popupBackground = 2;
			
			public const int SherlockSpinner_android_popupPromptView = 7;
			
			public const int SherlockSpinner_android_prompt = 3;
			
			public const int SherlockTheme_actionBarDivider = 8;
			
			public const int SherlockTheme_actionBarItemBackground = 9;
			
			public const int SherlockTheme_actionBarSize = 7;
			
			public const int SherlockTheme_actionBarSplitStyle = 5;
			
			public const int SherlockTheme_actionBarStyle = 4;
			
			public const int SherlockTheme_actionBarTabBarStyle = 1;
			
			public const int SherlockTheme_actionBarTabStyle = 0;
			
			public const int SherlockTheme_actionBarTabTextStyle = 2;
			
			public const int SherlockTheme_actionBarWidgetTheme = 6;
			
			public const int SherlockTheme_actionButtonStyle = 52;
			
			public const int SherlockTheme_actionDropDownStyle = 51;
			
			public const int SherlockTheme_actionMenuTextAppearance = 10;
			
			public const int SherlockTheme_actionMenuTextColor = 11;
			
			public const int SherlockTheme_actionModeBackground = 14;
			
			public const int SherlockTheme_actionModeCloseButtonStyle = 13;
			
			public const int SherlockTheme_actionModeCloseDrawable = 16;
			
			public const int SherlockTheme_actionModePopupWindowStyle = 18;
			
			public const int SherlockTheme_actionModeShareDrawable = 17;
			
			public const int SherlockTheme_actionModeSplitBackground = 15;
			
			public const int SherlockTheme_actionModeStyle = 12;
			
			public const int SherlockTheme_actionOverflowButtonStyle = 3;
			
			public const int SherlockTheme_actionSpinnerItemStyle = 57;
			
			public const int SherlockTheme_activatedBackgroundIndicator = 65;
			
			public const int SherlockTheme_activityChooserViewStyle = 64;
			
			public const int SherlockTheme_buttonStyleSmall = 19;
			
			public const int SherlockTheme_dividerVertical = 50;
			
			public const int SherlockTheme_dropDownHintAppearance = 66;
			
			public const int SherlockTheme_dropDownListViewStyle = 54;
			
			public const int SherlockTheme_dropdownListPreferredItemHeight = 56;
			
			public const int SherlockTheme_homeAsUpIndicator = 53;
			
			public const int SherlockTheme_listPopupWindowStyle = 63;
			
			public const int SherlockTheme_listPreferredItemHeightSmall = 44;
			
			public const int SherlockTheme_listPreferredItemPaddingLeft = 45;
			
			public const int SherlockTheme_listPreferredItemPaddingRight = 46;
			
			public const int SherlockTheme_popupMenuStyle = 55;
			
			public const int SherlockTheme_searchAutoCompleteTextView = 30;
			
			public const int SherlockTheme_searchDropdownBackground = 31;
			
			public const int SherlockTheme_searchResultListItemHeight = 41;
			
			public const int SherlockTheme_searchViewCloseIcon = 32;
			
			public const int SherlockTheme_searchViewEditQuery = 36;
			
			public const int SherlockTheme_searchViewEditQueryBackground = 37;
			
			public const int SherlockTheme_searchViewGoIcon = 33;
			
			public const int SherlockTheme_searchViewSearchIcon = 34;
			
			public const int SherlockTheme_searchViewTextField = 38;
			
			public const int SherlockTheme_searchViewTextFieldRight = 39;
			
			public const int SherlockTheme_searchViewVoiceIcon = 35;
			
			public const int SherlockTheme_selectableItemBackground = 20;
			
			public const int SherlockTheme_spinnerDropDownItemStyle = 29;
			
			public const int SherlockTheme_spinnerItemStyle = 28;
			
			public const int SherlockTheme_textAppearanceLargePopupMenu = 22;
			
			public const int SherlockTheme_textAppearanceListItemSmall = 47;
			
			public const int SherlockTheme_textAppearanceSearchResultSubtitle = 43;
			
			public const int SherlockTheme_textAppearanceSearchResultTitle = 42;
			
			public const int SherlockTheme_textAppearanceSmall = 24;
			
			public const int SherlockTheme_textAppearanceSmallPopupMenu = 23;
			
			public const int SherlockTheme_textColorPrimary = 25;
			
			public const int SherlockTheme_textColorPrimaryDisableOnly = 26;
			
			public const int SherlockTheme_textColorPrimaryInverse = 27;
			
			public const int SherlockTheme_textColorSearchUrl = 40;
			
			public const int SherlockTheme_windowActionBar = 59;
			
			public const int SherlockTheme_windowActionBarOverlay = 60;
			
			public const int SherlockTheme_windowActionModeOverlay = 61;
			
			public const int SherlockTheme_windowContentOverlay = 21;
			
			public const int SherlockTheme_windowMinWidthMajor = 48;
			
			public const int SherlockTheme_windowMinWidthMinor = 49;
			
			public const int SherlockTheme_windowNoTitle = 58;
			
			public const int SherlockTheme_windowSplitActionBar = 62;
			
			public const int SherlockView_android_focusable = 0;
			
			public static int[] SherlockActionBar = new int[] {
					2130771968,
					2130771969,
					2130771970,
					2130771971,
					2130771972,
					2130771973,
					2130772041,
					2130772042,
					2130772043,
					2130772044,
					2130772045,
					2130772046,
					2130772047,
					2130772048,
					2130772049,
					2130772050,
					2130772051,
					2130772052,
					2130772053};
			
			public static int[] SherlockActionMenuItemView = new int[] {
					16843071};
			
			public static int[] SherlockActionMode = new int[] {
					2130771968,
					2130771969,
					2130771970,
					2130771971,
					2130771972};
			
			public static int[] SherlockActivityChooserView = new int[] {
					16842964,
					2130772062,
					2130772063};
			
			public static int[] SherlockMenuGroup = new int[] {
					16842766,
					16842960,
					16843156,
					16843230,
					16843231,
					16843232};
			
			public static int[] SherlockMenuItem = new int[] {
					16842754,
					16842766,
					16842960,
					16843014,
					16843156,
					16843230,
					16843231,
					16843233,
					16843234,
					16843235,
					16843236,
					16843237,
					16843375,
					16843481,
					16843515,
					16843516,
					16843657};
			
			public static int[] SherlockMenuView = new int[] {
					2130772054,
					2130772055,
					2130772056,
					2130772057,
					2130772058,
					2130772059,
					2130772060,
					2130772061};
			
			public static int[] SherlockSearchView = new int[] {
					16843039,
					16843296,
					16843364,
					2130772064,
					2130772065};
			
			public static int[] SherlockSpinner = new int[] {
					16842927,
					16843125,
					16843126,
					16843131,
					16843362,
					16843436,
					16843437,
					16843759};
			
			public static int[] SherlockTheme = new int[] {
					2130771974,
					2130771975,
					2130771976,
					2130771977,
					2130771978,
					2130771979,
					2130771980,
					2130771981,
					2130771982,
					2130771983,
					2130771984,
					2130771985,
					2130771986,
					2130771987,
					2130771988,
					2130771989,
					2130771990,
					2130771991,
					2130771992,
					2130771993,
					2130771994,
					2130771995,
					2130771996,
					2130771997,
					2130771998,
					2130771999,
					2130772000,
					2130772001,
					2130772002,
					2130772003,
					2130772004,
					2130772005,
					2130772006,
					2130772007,
					2130772008,
					2130772009,
					2130772010,
					2130772011,
					2130772012,
					2130772013,
					2130772014,
					2130772015,
					2130772016,
					2130772017,
					2130772018,
					2130772019,
					2130772020,
					2130772021,
					2130772022,
					2130772023,
					2130772024,
					2130772025,
					2130772026,
					2130772027,
					2130772028,
					2130772029,
					2130772030,
					2130772031,
					2130772032,
					2130772033,
					2130772034,
					2130772035,
					2130772036,
					2130772037,
					2130772038,
					2130772039,
					2130772040};
			
			public static int[] SherlockView = new int[] {
					16842970};
			
			static Styleable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Styleable() {
			}
		}
	}
}
#pragma warning restore 1591
