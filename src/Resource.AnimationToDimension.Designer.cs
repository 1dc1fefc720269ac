#pragma warning disable 1591

namespace OBROVIO.Droid {
	
	
	/// <summary>
	///  Wrapper for Android resource IDs.
	/// </summary>
	public partial class Resource {
		
		public Resource() {
		}
		
		public class Animation {
			
			 
			public const int abc_fade_in = 2130968576;
			 
			public const int abc_fade_out = 2130968577;
			 
			public const int abc_grow_fade_in_from_bottom = 2130968578;
			 
			public const int abc_popup_enter = 2130968579;
			 
			public const int abc_popup_exit = 2130968580;
			 
			public const int abc_shrink_fade_out_from_bottom = 2130968581;
			 
			public const int abc_slide_in_bottom = 2130968582;
			 
			public const int abc_slide_in_top = 2130968583;
			 
			public const int abc_slide_out_bottom = 2130968584;
			 
			public const int abc_slide_out_top = 2130968585;
			 
			public const int tooltip_enter = 2130968586;
			 
			public const int tooltip_exit = 2130968587;
			
			static Animation() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Animation() {
			}
			
			// aapt resource value: 0x7f04000c
			public const int fade_in = 2130968588;
			
			// aapt resource value: 0x7f04000d
			public const int fade_out = 2130968589;
		}
		
		public class Attribute {
			
			 
			public const int actionBarDivider = 2130772041;
			 
			public const int actionBarItemBackground = 2130772042;
			 
			public const int actionBarPopupTheme = 2130772035;
			 
			public const int actionBarSize = 2130772040;
			 
			public const int actionBarSplitStyle = 2130772037;
			 
			public const int actionBarStyle = 2130772036;
			 
			public const int actionBarTabBarStyle = 2130772031;
			 
			public const int actionBarTabStyle = 2130772030;
			 
			public const int actionBarTabTextStyle = 2130772032;
			 
			public const int actionBarTheme = 2130772038;
			 
			public const int actionBarWidgetTheme = 2130772039;
			 
			public const int actionButtonStyle = 2130772068;
			 
			public const int actionDropDownStyle = 2130772064;
			 
			public const int actionLayout = 2130772155;
			 
			public const int actionMenuTextAppearance = 2130772043;
			 
			public const int actionMenuTextColor = 2130772044;
			 
			public const int actionModeBackground = 2130772047;
			 
			public const int actionModeCloseButtonStyle = 2130772046;
			 
			public const int actionModeCloseDrawable = 2130772049;
			 
			public const int actionModeCopyDrawable = 2130772051;
			 
			public const int actionModeCutDrawable = 2130772050;
			 
			public const int actionModeFindDrawable = 2130772055;
			 
			public const int actionModePasteDrawable = 2130772052;
			 
			public const int actionModePopupWindowStyle = 2130772057;
			 
			public const int actionModeSelectAllDrawable = 2130772053;
			 
			public const int actionModeShareDrawable = 2130772054;
			 
			public const int actionModeSplitBackground = 2130772048;
			 
			public const int actionModeStyle = 2130772045;
			 
			public const int actionModeWebSearchDrawable = 2130772056;
			 
			public const int actionOverflowButtonStyle = 2130772033;
			 
			public const int actionOverflowMenuStyle = 2130772034;
			 
			public const int actionProviderClass = 2130772157;
			 
			public const int actionViewClass = 2130772156;
			 
			public const int activityChooserViewStyle = 2130772076;
			 
			public const int alertDialogButtonGroupStyle = 2130772113;
			 
			public const int alertDialogCenterButtons = 2130772114;
			 
			public const int alertDialogStyle = 2130772112;
			 
			public const int alertDialogTheme = 2130772115;
			 
			public const int allowStacking = 2130772137;
			 
			public const int alpha = 2130772138;
			 
			public const int alphabeticModifiers = 2130772152;
			 
			public const int arrowHeadLength = 2130772145;
			 
			public const int arrowShaftLength = 2130772146;
			 
			public const int autoCompleteTextViewStyle = 2130772120;
			 
			public const int autoSizeMaxTextSize = 2130772018;
			 
			public const int autoSizeMinTextSize = 2130772017;
			 
			public const int autoSizePresetSizes = 2130772016;
			 
			public const int autoSizeStepGranularity = 2130772015;
			 
			public const int autoSizeTextType = 2130772014;
			 
			public const int background = 2130771980;
			 
			public const int backgroundSplit = 2130771982;
			 
			public const int backgroundStacked = 2130771981;
			 
			public const int backgroundTint = 2130772212;
			 
			public const int backgroundTintMode = 2130772213;
			 
			public const int barLength = 2130772147;
			 
			public const int borderlessButtonStyle = 2130772073;
			 
			public const int buttonBarButtonStyle = 2130772070;
			 
			public const int buttonBarNegativeButtonStyle = 2130772118;
			 
			public const int buttonBarNeutralButtonStyle = 2130772119;
			 
			public const int buttonBarPositiveButtonStyle = 2130772117;
			 
			public const int buttonBarStyle = 2130772069;
			 
			public const int buttonGravity = 2130772201;
			 
			public const int buttonPanelSideLayout = 2130772001;
			 
			public const int buttonStyle = 2130772121;
			 
			public const int buttonStyleSmall = 2130772122;
			 
			public const int buttonTint = 2130772139;
			 
			public const int buttonTintMode = 2130772140;
			 
			public const int checkboxStyle = 2130772123;
			 
			public const int checkedTextViewStyle = 2130772124;
			 
			public const int closeIcon = 2130772172;
			 
			public const int closeItemLayout = 2130771998;
			 
			public const int collapseContentDescription = 2130772203;
			 
			public const int collapseIcon = 2130772202;
			 
			public const int color = 2130772141;
			 
			public const int colorAccent = 2130772104;
			 
			public const int colorBackgroundFloating = 2130772111;
			 
			public const int colorButtonNormal = 2130772108;
			 
			public const int colorControlActivated = 2130772106;
			 
			public const int colorControlHighlight = 2130772107;
			 
			public const int colorControlNormal = 2130772105;
			 
			public const int colorError = 2130772136;
			 
			public const int colorPrimary = 2130772102;
			 
			public const int colorPrimaryDark = 2130772103;
			 
			public const int colorSwitchThumbNormal = 2130772109;
			 
			public const int commitIcon = 2130772177;
			 
			public const int contentDescription = 2130772158;
			 
			public const int contentInsetEnd = 2130771991;
			 
			public const int contentInsetEndWithActions = 2130771995;
			 
			public const int contentInsetLeft = 2130771992;
			 
			public const int contentInsetRight = 2130771993;
			 
			public const int contentInsetStart = 2130771990;
			 
			public const int contentInsetStartWithNavigation = 2130771994;
			 
			public const int controlBackground = 2130772110;
			 
			public const int customNavigationLayout = 2130771983;
			 
			public const int defaultQueryHint = 2130772171;
			 
			public const int dialogPreferredPadding = 2130772062;
			 
			public const int dialogTheme = 2130772061;
			 
			public const int displayOptions = 2130771973;
			 
			public const int divider = 2130771979;
			 
			public const int dividerHorizontal = 2130772075;
			 
			public const int dividerPadding = 2130772151;
			 
			public const int dividerVertical = 2130772074;
			 
			public const int drawableSize = 2130772143;
			 
			public const int drawerArrowStyle = 2130771968;
			 
			public const int dropDownListViewStyle = 2130772093;
			 
			public const int dropdownListPreferredItemHeight = 2130772065;
			 
			public const int editTextBackground = 2130772082;
			 
			public const int editTextColor = 2130772081;
			 
			public const int editTextStyle = 2130772125;
			 
			public const int elevation = 2130771996;
			 
			public const int expandActivityOverflowButtonDrawable = 2130772000;
			 
			public const int font = 2130772221;
			 
			public const int fontFamily = 2130772019;
			 
			public const int fontProviderAuthority = 2130772214;
			 
			public const int fontProviderCerts = 2130772217;
			 
			public const int fontProviderFetchStrategy = 2130772218;
			 
			public const int fontProviderFetchTimeout = 2130772219;
			 
			public const int fontProviderPackage = 2130772215;
			 
			public const int fontProviderQuery = 2130772216;
			 
			public const int fontStyle = 2130772220;
			 
			public const int fontWeight = 2130772222;
			 
			public const int gapBetweenBars = 2130772144;
			 
			public const int goIcon = 2130772173;
			 
			public const int height = 2130771969;
			 
			public const int hideOnContentScroll = 2130771989;
			 
			public const int homeAsUpIndicator = 2130772067;
			 
			public const int homeLayout = 2130771984;
			 
			public const int icon = 2130771977;
			 
			public const int iconTint = 2130772160;
			 
			public const int iconTintMode = 2130772161;
			 
			public const int iconifiedByDefault = 2130772169;
			 
			public const int imageButtonStyle = 2130772083;
			 
			public const int indeterminateProgressStyle = 2130771986;
			 
			public const int initialActivityCount = 2130771999;
			 
			public const int isLightTheme = 2130771970;
			 
			public const int itemPadding = 2130771988;
			 
			public const int layout = 2130772168;
			 
			public const int listChoiceBackgroundIndicator = 2130772101;
			 
			public const int listDividerAlertDialog = 2130772063;
			 
			public const int listItemLayout = 2130772005;
			 
			public const int listLayout = 2130772002;
			 
			public const int listMenuViewStyle = 2130772133;
			 
			public const int listPopupWindowStyle = 2130772094;
			 
			public const int listPreferredItemHeight = 2130772088;
			 
			public const int listPreferredItemHeightLarge = 2130772090;
			 
			public const int listPreferredItemHeightSmall = 2130772089;
			 
			public const int listPreferredItemPaddingLeft = 2130772091;
			 
			public const int listPreferredItemPaddingRight = 2130772092;
			 
			public const int logo = 2130771978;
			 
			public const int logoDescription = 2130772206;
			 
			public const int maxButtonHeight = 2130772200;
			 
			public const int measureWithLargestChild = 2130772149;
			 
			public const int multiChoiceItemLayout = 2130772003;
			 
			public const int navigationContentDescription = 2130772205;
			 
			public const int navigationIcon = 2130772204;
			 
			public const int navigationMode = 2130771972;
			 
			public const int numericModifiers = 2130772153;
			 
			public const int overlapAnchor = 2130772164;
			 
			public const int paddingBottomNoButtons = 2130772166;
			 
			public const int paddingEnd = 2130772210;
			 
			public const int paddingStart = 2130772209;
			 
			public const int paddingTopNoTitle = 2130772167;
			 
			public const int panelBackground = 2130772098;
			 
			public const int panelMenuListTheme = 2130772100;
			 
			public const int panelMenuListWidth = 2130772099;
			 
			public const int popupMenuStyle = 2130772079;
			 
			public const int popupTheme = 2130771997;
			 
			public const int popupWindowStyle = 2130772080;
			 
			public const int preserveIconSpacing = 2130772162;
			 
			public const int progressBarPadding = 2130771987;
			 
			public const int progressBarStyle = 2130771985;
			 
			public const int queryBackground = 2130772179;
			 
			public const int queryHint = 2130772170;
			 
			public const int radioButtonStyle = 2130772126;
			 
			public const int ratingBarStyle = 2130772127;
			 
			public const int ratingBarStyleIndicator = 2130772128;
			 
			public const int ratingBarStyleSmall = 2130772129;
			 
			public const int searchHintIcon = 2130772175;
			 
			public const int searchIcon = 2130772174;
			 
			public const int searchViewStyle = 2130772087;
			 
			public const int seekBarStyle = 2130772130;
			 
			public const int selectableItemBackground = 2130772071;
			 
			public const int selectableItemBackgroundBorderless = 2130772072;
			 
			public const int showAsAction = 2130772154;
			 
			public const int showDividers = 2130772150;
			 
			public const int showText = 2130772191;
			 
			public const int showTitle = 2130772006;
			 
			public const int singleChoiceItemLayout = 2130772004;
			 
			public const int spinBars = 2130772142;
			 
			public const int spinnerDropDownItemStyle = 2130772066;
			 
			public const int spinnerStyle = 2130772131;
			 
			public const int splitTrack = 2130772190;
			 
			public const int srcCompat = 2130772007;
			 
			public const int state_above_anchor = 2130772165;
			 
			public const int subMenuArrow = 2130772163;
			 
			public const int submitBackground = 2130772180;
			 
			public const int subtitle = 2130771974;
			 
			public const int subtitleTextAppearance = 2130772193;
			 
			public const int subtitleTextColor = 2130772208;
			 
			public const int subtitleTextStyle = 2130771976;
			 
			public const int suggestionRowLayout = 2130772178;
			 
			public const int switchMinWidth = 2130772188;
			 
			public const int switchPadding = 2130772189;
			 
			public const int switchStyle = 2130772132;
			 
			public const int switchTextAppearance = 2130772187;
			 
			public const int textAllCaps = 2130772013;
			 
			public const int textAppearanceLargePopupMenu = 2130772058;
			 
			public const int textAppearanceListItem = 2130772095;
			 
			public const int textAppearanceListItemSecondary = 2130772096;
			 
			public const int textAppearanceListItemSmall = 2130772097;
			 
			public const int textAppearancePopupMenuHeader = 2130772060;
			 
			public const int textAppearanceSearchResultSubtitle = 2130772085;
			 
			public const int textAppearanceSearchResultTitle = 2130772084;
			 
			public const int textAppearanceSmallPopupMenu = 2130772059;
			 
			public const int textColorAlertDialogListItem = 2130772116;
			 
			public const int textColorSearchUrl = 2130772086;
			 
			public const int theme = 2130772211;
			 
			public const int thickness = 2130772148;
			 
			public const int thumbTextPadding = 2130772186;
			 
			public const int thumbTint = 2130772181;
			 
			public const int thumbTintMode = 2130772182;
			 
			public const int tickMark = 2130772010;
			 
			public const int tickMarkTint = 2130772011;
			 
			public const int tickMarkTintMode = 2130772012;
			 
			public const int tint = 2130772008;
			 
			public const int tintMode = 2130772009;
			 
			public const int title = 2130771971;
			 
			public const int titleMargin = 2130772194;
			 
			public const int titleMarginBottom = 2130772198;
			 
			public const int titleMarginEnd = 2130772196;
			 
			public const int titleMarginStart = 2130772195;
			 
			public const int titleMarginTop = 2130772197;
			 
			public const int titleMargins = 2130772199;
			 
			public const int titleTextAppearance = 2130772192;
			 
			public const int titleTextColor = 2130772207;
			 
			public const int titleTextStyle = 2130771975;
			 
			public const int toolbarNavigationButtonStyle = 2130772078;
			 
			public const int toolbarStyle = 2130772077;
			 
			public const int tooltipForegroundColor = 2130772135;
			 
			public const int tooltipFrameBackground = 2130772134;
			 
			public const int tooltipText = 2130772159;
			 
			public const int track = 2130772183;
			 
			public const int trackTint = 2130772184;
			 
			public const int trackTintMode = 2130772185;
			 
			public const int voiceIcon = 2130772176;
			 
			public const int windowActionBar = 2130772020;
			 
			public const int windowActionBarOverlay = 2130772022;
			 
			public const int windowActionModeOverlay = 2130772023;
			 
			public const int windowFixedHeightMajor = 2130772027;
			 
			public const int windowFixedHeightMinor = 2130772025;
			 
			public const int windowFixedWidthMajor = 2130772024;
			 
			public const int windowFixedWidthMinor = 2130772026;
			 
			public const int windowMinWidthMajor = 2130772028;
			 
			public const int windowMinWidthMinor = 2130772029;
			 
			public const int windowNoTitle = 2130772021;
			
			static Attribute() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
		}
		
		public class Boolean {
			
			 
			public const int abc_action_bar_embed_tabs = 2131296256;
			 
			public const int abc_allow_stacked_button_bar = 2131296257;
			 
			public const int abc_config_actionMenuItemAllCaps = 2131296258;
			 
			public const int abc_config_closeDialogWhenTouchOutside = 2131296259;
			 
			public const int abc_config_showMenuShortcutsWhenKeyboardPresent = 2131296260;
			
			static Boolean() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Boolean() {
			}
		}
		
		public class Color {
			
			 
			public const int abc_background_cache_hint_selector_material_dark = 2131361865;
			 
			public const int abc_background_cache_hint_selector_material_light = 2131361866;
			 
			public const int abc_btn_colored_borderless_text_material = 2131361867;
			 
			public const int abc_btn_colored_text_material = 2131361868;
			 
			public const int abc_color_highlight_material = 2131361869;
			 
			public const int abc_hint_foreground_material_dark = 2131361870;
			 
			public const int abc_hint_foreground_material_light = 2131361871;
			 
			public const int abc_input_method_navigation_guard = 2131361792;
			 
			public const int abc_primary_text_disable_only_material_dark = 2131361872;
			 
			public const int abc_primary_text_disable_only_material_light = 2131361873;
			 
			public const int abc_primary_text_material_dark = 2131361874;
			 
			public const int abc_primary_text_material_light = 2131361875;
			 
			public const int abc_search_url_text = 2131361876;
			 
			public const int abc_search_url_text_normal = 2131361793;
			 
			public const int abc_search_url_text_pressed = 2131361794;
			 
			public const int abc_search_url_text_selected = 2131361795;
			 
			public const int abc_secondary_text_material_dark = 2131361877;
			 
			public const int abc_secondary_text_material_light = 2131361878;
			 
			public const int abc_tint_btn_checkable = 2131361879;
			 
			public const int abc_tint_default = 2131361880;
			 
			public const int abc_tint_edittext = 2131361881;
			 
			public const int abc_tint_seek_thumb = 2131361882;
			 
			public const int abc_tint_spinner = 2131361883;
			 
			public const int abc_tint_switch_track = 2131361884;
			 
			public const int accent = 2131361862;
			 
			public const int accent_material_dark = 2131361796;
			 
			public const int accent_material_light = 2131361797;
			 
			public const int assured = 2131361855;
			 
			public const int assured_light = 2131361856;
			 
			public const int background_floating_material_dark = 2131361798;
			 
			public const int background_floating_material_light = 2131361799;
			 
			public const int background_material_dark = 2131361800;
			 
			public const int background_material_light = 2131361801;
			 
			public const int black = 2131361859;
			 
			public const int bright_foreground_disabled_material_dark = 2131361802;
			 
			public const int bright_foreground_disabled_material_light = 2131361803;
			 
			public const int bright_foreground_inverse_material_dark = 2131361804;
			 
			public const int bright_foreground_inverse_material_light = 2131361805;
			 
			public const int bright_foreground_material_dark = 2131361806;
			 
			public const int bright_foreground_material_light = 2131361807;
			 
			public const int button_material_dark = 2131361808;
			 
			public const int button_material_light = 2131361809;
			 
			public const int cargrey = 2131361860;
			 
			public const int dim_foreground_disabled_material_dark = 2131361810;
			 
			public const int dim_foreground_disabled_material_light = 2131361811;
			 
			public const int dim_foreground_material_dark = 2131361812;
			 
			public const int dim_foreground_material_light = 2131361813;
			 
			public const int error_color_material = 2131361814;
			 
			public const int foreground_material_dark = 2131361815;
			 
			public const int foreground_material_light = 2131361816;
			 
			public const int grey = 2131361858;
			 
			public const int highlighted_text_material_dark = 2131361817;
			 
			public const int highlighted_text_material_light = 2131361818;
			 
			public const int material_blue_grey_800 = 2131361819;
			 
			public const int material_blue_grey_900 = 2131361820;
			 
			public const int material_blue_grey_950 = 2131361821;
			 
			public const int material_deep_teal_200 = 2131361822;
			 
			public const int material_deep_teal_500 = 2131361823;
			 
			public const int material_grey_100 = 2131361824;
			 
			public const int material_grey_300 = 2131361825;
			 
			public const int material_grey_50 = 2131361826;
			 
			public const int material_grey_600 = 2131361827;
			 
			public const int material_grey_800 = 2131361828;
			 
			public const int material_grey_850 = 2131361829;
			 
			public const int material_grey_900 = 2131361830;
			 
			public const int notification_action_color_filter = 2131361852;
			 
			public const int notification_icon_bg_color = 2131361853;
			 
			public const int notification_material_background_media_default_color = 2131361851;
			 
			public const int primary = 2131361854;
			 
			public const int primaryDark = 2131361861;
			 
			public const int primary_dark_material_dark = 2131361831;
			 
			public const int primary_dark_material_light = 2131361832;
			 
			public const int primary_material_dark = 2131361833;
			 
			public const int primary_material_light = 2131361834;
			 
			public const int primary_text_default_material_dark = 2131361835;
			 
			public const int primary_text_default_material_light = 2131361836;
			 
			public const int primary_text_disabled_material_dark = 2131361837;
			 
			public const int primary_text_disabled_material_light = 2131361838;
			 
			public const int ripple_material_dark = 2131361839;
			 
			public const int ripple_material_light = 2131361840;
			 
			public const int secondary_text_default_material_dark = 2131361841;
			 
			public const int secondary_text_default_material_light = 2131361842;
			 
			public const int secondary_text_disabled_material_dark = 2131361843;
			 
			public const int secondary_text_disabled_material_light = 2131361844;
			 
			public const int splash_background = 2131361864;
			 
			public const int switch_thumb_disabled_material_dark = 2131361845;
			 
			public const int switch_thumb_disabled_material_light = 2131361846;
			 
			public const int switch_thumb_material_dark = 2131361885;
			 
			public const int switch_thumb_material_light = 2131361886;
			 
			public const int switch_thumb_normal_material_dark = 2131361847;
			 
			public const int switch_thumb_normal_material_light = 2131361848;
			 
			public const int tooltip_background_dark = 2131361849;
			 
			public const int tooltip_background_light = 2131361850;
			 
			public const int white = 2131361857;
			 
			public const int window_background = 2131361863;
			
			static Color() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color() {
			}
		}
		
		public class Dimension {
			
			 
			public const int abc_action_bar_content_inset_material = 2131165196;
			 
			public const int abc_action_bar_content_inset_with_nav = 2131165197;
			 
			public const int abc_action_bar_default_height_material = 2131165185;
			 
			public const int abc_action_bar_default_padding_end_material = 2131165198;
			 
			public const int abc_action_bar_default_padding_start_material = 2131165199;
			 
			public const int abc_action_bar_elevation_material = 2131165201;
			 
			public const int abc_action_bar_icon_vertical_padding_material = 2131165202;
			 
			public const int abc_action_bar_overflow_padding_end_material = 2131165203;
			 
			public const int abc_action_bar_overflow_padding_start_material = 2131165204;
			 
			public const int abc_action_bar_progress_bar_size = 2131165186;
			 
			public const int abc_action_bar_stacked_max_height = 2131165205;
			 
			public const int abc_action_bar_stacked_tab_max_width = 2131165206;
			 
			public const int abc_action_bar_subtitle_bottom_margin_material = 2131165207;
			 
			public const int abc_action_bar_subtitle_top_margin_material = 2131165208;
			 
			public const int abc_action_button_min_height_material = 2131165209;
			 
			public const int abc_action_button_min_width_material = 2131165210;
			 
			public const int abc_action_button_min_width_overflow_material = 2131165211;
			 
			public const int abc_alert_dialog_button_bar_height = 2131165184;
			 
			public const int abc_button_inset_horizontal_material = 2131165212;
			 
			public const int abc_button_inset_vertical_material = 2131165213;
			 
			public const int abc_button_padding_horizontal_material = 2131165214;
			 
			public const int abc_button_padding_vertical_material = 2131165215;
			 
			public const int abc_cascading_menus_min_smallest_width = 2131165216;
			 
			public const int abc_config_prefDialogWidth = 2131165189;
			 
			public const int abc_control_corner_material = 2131165217;
			 
			public const int abc_control_inset_material = 2131165218;
			 
			public const int abc_control_padding_material = 2131165219;
			 
			public const int abc_dialog_fixed_height_major = 2131165190;
			 
			public const int abc_dialog_fixed_height_minor = 2131165191;
			 
			public const int abc_dialog_fixed_width_major = 2131165192;
			 
			public const int abc_dialog_fixed_width_minor = 2131165193;
			 
			public const int abc_dialog_list_padding_bottom_no_buttons = 2131165220;
			 
			public const int abc_dialog_list_padding_top_no_title = 2131165221;
			 
			public const int abc_dialog_min_width_major = 2131165194;
			 
			public const int abc_dialog_min_width_minor = 2131165195;
			 
			public const int abc_dialog_padding_material = 2131165222;
			 
			public const int abc_dialog_padding_top_material = 2131165223;
			 
			public const int abc_dialog_title_divider_material = 2131165224;
			 
			public const int abc_disabled_alpha_material_dark = 2131165225;
			 
			public const int abc_disabled_alpha_material_light = 2131165226;
			 
			public const int abc_dropdownitem_icon_width = 2131165227;
			 
			public const int abc_dropdownitem_text_padding_left = 2131165228;
			 
			public const int abc_dropdownitem_text_padding_right = 2131165229;
			 
			public const int abc_edit_text_inset_bottom_material = 2131165230;
			 
			public const int abc_edit_text_inset_horizontal_material = 2131165231;
			 
			public const int abc_edit_text_inset_top_material = 2131165232;
			 
			public const int abc_floating_window_z = 2131165233;
			 
			public const int abc_list_item_padding_horizontal_material = 2131165234;
			 
			public const int abc_panel_menu_list_width = 2131165235;
			 
			public const int abc_progress_bar_height_material = 2131165236;
			 
			public const int abc_search_view_preferred_height = 2131165237;
			 
			public const int abc_search_view_preferred_width = 2131165238;
			 
			public const int abc_seekbar_track_background_height_material = 2131165239;
			 
			public const int abc_seekbar_track_progress_height_material = 2131165240;
			 
			public const int abc_select_dialog_padding_start_material = 2131165241;
			 
			public const int abc_switch_padding = 2131165200;
			 
			public const int abc_text_size_body_1_material = 2131165242;
			 
			public const int abc_text_size_body_2_material = 2131165243;
			 
			public const int abc_text_size_button_material = 2131165244;
			 
			public const int abc_text_size_caption_material = 2131165245;
			 
			public const int abc_text_size_display_1_material = 2131165246;
			 
			public const int abc_text_size_display_2_material = 2131165247;
			 
			public const int abc_text_size_display_3_material = 2131165248;
			 
			public const int abc_text_size_display_4_material = 2131165249;
			 
			public const int abc_text_size_headline_material = 2131165250;
			 
			public const int abc_text_size_large_material = 2131165251;
			 
			public const int abc_text_size_medium_material = 2131165252;
			 
			public const int abc_text_size_menu_header_material = 2131165253;
			 
			public const int abc_text_size_menu_material = 2131165254;
			 
			public const int abc_text_size_small_material = 2131165255;
			 
			public const int abc_text_size_subhead_material = 2131165256;
			 
			public const int abc_text_size_subtitle_material_toolbar = 2131165187;
			 
			public const int abc_text_size_title_material = 2131165257;
			 
			public const int abc_text_size_title_material_toolbar = 2131165188;
			 
			public const int compat_button_inset_horizontal_material = 2131165279;
			 
			public const int compat_button_inset_vertical_material = 2131165280;
			 
			public const int compat_button_padding_horizontal_material = 2131165281;
			 
			public const int compat_button_padding_vertical_material = 2131165282;
			 
			public const int compat_control_corner_material = 2131165283;
			 
			public const int disabled_alpha_material_dark = 2131165258;
			 
			public const int disabled_alpha_material_light = 2131165259;
			 
			public const int highlight_alpha_material_colored = 2131165260;
			 
			public const int highlight_alpha_material_dark = 2131165261;
			 
			public const int highlight_alpha_material_light = 2131165262;
			 
			public const int hint_alpha_material_dark = 2131165263;
			 
			public const int hint_alpha_material_light = 2131165264;
			 
			public const int hint_pressed_alpha_material_dark = 2131165265;
			 
			public const int hint_pressed_alpha_material_light = 2131165266;
			 
			public const int notification_action_icon_size = 2131165284;
			 
			public const int notification_action_text_size = 2131165285;
			 
			public const int notification_big_circle_margin = 2131165286;
			 
			public const int notification_content_margin_start = 2131165276;
			 
			public const int notification_large_icon_height = 2131165287;
			 
			public const int notification_large_icon_width = 2131165288;
			 
			public const int notification_main_column_padding_top = 2131165277;
			 
			public const int notification_media_narrow_margin = 2131165278;
			 
			public const int notification_right_icon_size = 2131165289;
			 
			public const int notification_right_side_padding_top = 2131165275;
			 
			public const int notification_small_icon_background_padding = 2131165290;
			 
			public const int notification_small_icon_size_as_large = 2131165291;
			 
			public const int notification_subtext_size = 2131165292;
			 
			public const int notification_top_pad = 2131165293;
			 
			public const int notification_top_pad_large_text = 2131165294;
			 
			public const int tooltip_corner_radius = 2131165267;
			 
			public const int tooltip_horizontal_padding = 2131165268;
			 
			public const int tooltip_margin = 2131165269;
			 
			public const int tooltip_precise_anchor_extra_offset = 2131165270;
			 
			public const int tooltip_precise_anchor_threshold = 2131165271;
			 
			public const int tooltip_vertical_padding = 2131165272;
			 
			public const int tooltip_y_offset_non_touch = 2131165273;
			 
			public const int tooltip_y_offset_touch = 2131165274;
			
			static Dimension() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension() {
			}
		}
	}
}
#pragma warning restore 1591
