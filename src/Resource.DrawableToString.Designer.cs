#pragma warning disable 1591

namespace OBROVIO.Droid {
	
	
	public partial class Resource {
		
		public class Drawable {
			
			// aapt resource value: 0x7f020000
			public const int abc_ab_share_pack_mtrl_alpha = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int abc_action_bar_item_background_material = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int abc_btn_borderless_material = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int abc_btn_check_material = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int abc_btn_check_to_on_mtrl_000 = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int abc_btn_check_to_on_mtrl_015 = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int abc_btn_colored_material = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int abc_btn_default_mtrl_shape = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int abc_btn_radio_material = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int abc_btn_radio_to_on_mtrl_000 = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int abc_btn_radio_to_on_mtrl_015 = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int abc_btn_switch_to_on_mtrl_00001 = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int abc_btn_switch_to_on_mtrl_00012 = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int abc_cab_background_internal_bg = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int abc_cab_background_top_material = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public const int abc_cab_background_top_mtrl_alpha = 2130837519;
			
			// aapt resource value: 0x7f020010
			public const int abc_control_background_material = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int abc_dialog_material_background = 2130837521;
			
			// aapt resource value: 0x7f020012
			public const int abc_edit_text_material = 2130837522;
			
			// aapt resource value: 0x7f020013
			public const int abc_ic_ab_back_material = 2130837523;
			
			// aapt resource value: 0x7f020014
			public const int abc_ic_arrow_drop_right_black_24dp = 2130837524;
			
			// aapt resource value: 0x7f020015
			public const int abc_ic_clear_material = 2130837525;
			
			// aapt resource value: 0x7f020016
			public const int abc_ic_commit_search_api_mtrl_alpha = 2130837526;
			
			// aapt resource value: 0x7f020017
			public const int abc_ic_go_search_api_material = 2130837527;
			
			// aapt resource value: 0x7f020018
			public const int abc_ic_menu_copy_mtrl_am_alpha = 2130837528;
			
			// aapt resource value: 0x7f020019
			public const int abc_ic_menu_cut_mtrl_alpha = 2130837529;
			
			// aapt resource value: 0x7f02001a
			public const int abc_ic_menu_overflow_material = 2130837530;
			
			// aapt resource value: 0x7f02001b
			public const int abc_ic_menu_paste_mtrl_am_alpha = 2130837531;
			
			// aapt resource value: 0x7f02001c
			public const int abc_ic_menu_selectall_mtrl_alpha = 2130837532;
			
			// aapt resource value: 0x7f02001d
			public const int abc_ic_menu_share_mtrl_alpha = 2130837533;
			
			// aapt resource value: 0x7f02001e
			public const int abc_ic_search_api_material = 2130837534;
			
			// aapt resource value: 0x7f02001f
			public const int abc_ic_star_black_16dp = 2130837535;
			
			// aapt resource value: 0x7f020020
			public const int abc_ic_star_black_36dp = 2130837536;
			
			// aapt resource value: 0x7f020021
			public const int abc_ic_star_black_48dp = 2130837537;
			
			// aapt resource value: 0x7f020022
			public const int abc_ic_star_half_black_16dp = 2130837538;
			
			// aapt resource value: 0x7f020023
			public const int abc_ic_star_half_black_36dp = 2130837539;
			
			// aapt resource value: 0x7f020024
			public const int abc_ic_star_half_black_48dp = 2130837540;
			
			// aapt resource value: 0x7f020025
			public const int abc_ic_voice_search_api_material = 2130837541;
			
			// aapt resource value: 0x7f020026
			public const int abc_item_background_holo_dark = 2130837542;
			
			// aapt resource value: 0x7f020027
			public const int abc_item_background_holo_light = 2130837543;
			
			// aapt resource value: 0x7f020028
			public const int abc_list_divider_mtrl_alpha = 2130837544;
			
			// aapt resource value: 0x7f020029
			public const int abc_list_focused_holo = 2130837545;
			
			// aapt resource value: 0x7f02002a
			public const int abc_list_longpressed_holo = 2130837546;
			
			// aapt resource value: 0x7f02002b
			public const int abc_list_pressed_holo_dark = 2130837547;
			
			// aapt resource value: 0x7f02002c
			public const int abc_list_pressed_holo_light = 2130837548;
			
			// aapt resource value: 0x7f02002d
			public const int abc_list_selector_background_transition_holo_dark = 2130837549;
			
			// aapt resource value: 0x7f02002e
			public const int abc_list_selector_background_transition_holo_light = 2130837550;
			
			// aapt resource value: 0x7f02002f
			public const int abc_list_selector_disabled_holo_dark = 2130837551;
			
			// aapt resource value: 0x7f020030
			public const int abc_list_selector_disabled_holo_light = 2130837552;
			
			// aapt resource value: 0x7f020031
			public const int abc_list_selector_holo_dark = 2130837553;
			
			// aapt resource value: 0x7f020032
			public const int abc_list_selector_holo_light = 2130837554;
			
			// aapt resource value: 0x7f020033
			public const int abc_menu_hardkey_panel_mtrl_mult = 2130837555;
			
			// aapt resource value: 0x7f020034
			public const int abc_popup_background_mtrl_mult = 2130837556;
			
			// aapt resource value: 0x7f020035
			public const int abc_ratingbar_indicator_material = 2130837557;
			
			// aapt resource value: 0x7f020036
			public const int abc_ratingbar_material = 2130837558;
			
			// aapt resource value: 0x7f020037
			public const int abc_ratingbar_small_material = 2130837559;
			
			// aapt resource value: 0x7f020038
			public const int abc_scrubber_control_off_mtrl_alpha = 2130837560;
			
			// aapt resource value: 0x7f020039
			public const int abc_scrubber_control_to_pressed_mtrl_000 = 2130837561;
			
			// aapt resource value: 0x7f02003a
			public const int abc_scrubber_control_to_pressed_mtrl_005 = 2130837562;
			
			// aapt resource value: 0x7f02003b
			public const int abc_scrubber_primary_mtrl_alpha = 2130837563;
			
			// aapt resource value: 0x7f02003c
			public const int abc_scrubber_track_mtrl_alpha = 2130837564;
			
			// aapt resource value: 0x7f02003d
			public const int abc_seekbar_thumb_material = 2130837565;
			
			// aapt resource value: 0x7f02003e
			public const int abc_seekbar_tick_mark_material = 2130837566;
			
			// aapt resource value: 0x7f02003f
			public const int abc_seekbar_track_material = 2130837567;
			
			// aapt resource value: 0x7f020040
			public const int abc_spinner_mtrl_am_alpha = 2130837568;
			
			// aapt resource value: 0x7f020041
			public const int abc_spinner_textfield_background_material = 2130837569;
			
			// aapt resource value: 0x7f020042
			public const int abc_switch_thumb_material = 2130837570;
			
			// aapt resource value: 0x7f020043
			public const int abc_switch_track_mtrl_alpha = 2130837571;
			
			// aapt resource value: 0x7f020044
			public const int abc_tab_indicator_material = 2130837572;
			
			// aapt resource value: 0x7f020045
			public const int abc_tab_indicator_mtrl_alpha = 2130837573;
			
			// aapt resource value: 0x7f020046
			public const int abc_text_cursor_material = 2130837574;
			
			// aapt resource value: 0x7f020047
			public const int abc_text_select_handle_left_mtrl_dark = 2130837575;
			
			// aapt resource value: 0x7f020048
			public const int abc_text_select_handle_left_mtrl_light = 2130837576;
			
			// aapt resource value: 0x7f020049
			public const int abc_text_select_handle_middle_mtrl_dark = 2130837577;
			
			// aapt resource value: 0x7f02004a
			public const int abc_text_select_handle_middle_mtrl_light = 2130837578;
			
			// aapt resource value: 0x7f02004b
			public const int abc_text_select_handle_right_mtrl_dark = 2130837579;
			
			// aapt resource value: 0x7f02004c
			public const int abc_text_select_handle_right_mtrl_light = 2130837580;
			
			// aapt resource value: 0x7f02004d
			public const int abc_textfield_activated_mtrl_alpha = 2130837581;
			
			// aapt resource value: 0x7f02004e
			public const int abc_textfield_default_mtrl_alpha = 2130837582;
			
			// aapt resource value: 0x7f02004f
			public const int abc_textfield_search_activated_mtrl_alpha = 2130837583;
			
			// aapt resource value: 0x7f020050
			public const int abc_textfield_search_default_mtrl_alpha = 2130837584;
			
			// aapt resource value: 0x7f020051
			public const int abc_textfield_search_material = 2130837585;
			
			// aapt resource value: 0x7f020052
			public const int abc_vector_test = 2130837586;
			
			// aapt resource value: 0x7f020053
			public const int add_icon = 2130837587;
			
			// aapt resource value: 0x7f020054
			public const int add_icon_guy = 2130837588;
			
			// aapt resource value: 0x7f020055
			public const int assured_bar = 2130837589;
			
			// aapt resource value: 0x7f020056
			public const int OBROVIO_icon = 2130837590;
			
			// aapt resource value: 0x7f020057
			public const int blue_button = 2130837591;
			
			// aapt resource value: 0x7f020058
			public const int blue_button_small = 2130837592;
			
			// aapt resource value: 0x7f020059
			public const int blue_button_small_chart = 2130837593;
			
			// aapt resource value: 0x7f02005a
			public const int building_icon = 2130837594;
			
			// aapt resource value: 0x7f02005b
			public const int building_icon_white = 2130837595;
			
			// aapt resource value: 0x7f02005c
			public const int button_forms = 2130837596;
			
			// aapt resource value: 0x7f02005d
			public const int camera_icon = 2130837597;
			
			// aapt resource value: 0x7f02005e
			public const int caroutline1 = 2130837598;
			
			// aapt resource value: 0x7f02005f
			public const int caroverlay1 = 2130837599;
			
			// aapt resource value: 0x7f020060
			public const int caroverlay5 = 2130837600;
			
			// aapt resource value: 0x7f020061
			public const int carview2 = 2130837601;
			
			// aapt resource value: 0x7f020062
			public const int carview3 = 2130837602;
			
			// aapt resource value: 0x7f020063
			public const int carview4 = 2130837603;
			
			// aapt resource value: 0x7f020064
			public const int carview4_nobg = 2130837604;
			
			// aapt resource value: 0x7f020065
			public const int clock_loader = 2130837605;
			
			// aapt resource value: 0x7f020066
			public const int cloudyes_icon = 2130837606;
			
			// aapt resource value: 0x7f020067
			public const int dot = 2130837607;
			
			// aapt resource value: 0x7f020068
			public const int drop_icon = 2130837608;
			
			// aapt resource value: 0x7f020069
			public const int edit_icon = 2130837609;
			
			// aapt resource value: 0x7f02006a
			public const int EditTextStyle = 2130837610;
			
			// aapt resource value: 0x7f02006b
			public const int EditTextStyleReg = 2130837611;
			
			// aapt resource value: 0x7f02006c
			public const int EditTextStyleReg_selector = 2130837612;
			
			// aapt resource value: 0x7f02006d
			public const int face_silhouette = 2130837613;
			
			// aapt resource value: 0x7f02006e
			public const int green_button = 2130837614;
			
			// aapt resource value: 0x7f02006f
			public const int home_icon = 2130837615;
			
			// aapt resource value: 0x7f020070
			public const int icicon = 2130837616;
			
			// aapt resource value: 0x7f020071
			public const int images_icon = 2130837617;
			
			// aapt resource value: 0x7f020072
			public const int lock_ico = 2130837618;
			
			// aapt resource value: 0x7f020073
			public const int lock_ico_white = 2130837619;
			
			// aapt resource value: 0x7f020074
			public const int logo = 2130837620;
			
			// aapt resource value: 0x7f020075
			public const int logout_icon = 2130837621;
			
			// aapt resource value: 0x7f020076
			public const int nfcsymbol_icon = 2130837622;
			
			// aapt resource value: 0x7f020077
			public const int no_icon = 2130837623;
			
			// aapt resource value: 0x7f020078
			public const int no_icon_nook = 2130837624;
			
			// aapt resource value: 0x7f020079
			public const int notification_action_background = 2130837625;
			
			// aapt resource value: 0x7f02007a
			public const int notification_bg = 2130837626;
			
			// aapt resource value: 0x7f02007b
			public const int notification_bg_low = 2130837627;
			
			// aapt resource value: 0x7f02007c
			public const int notification_bg_low_normal = 2130837628;
			
			// aapt resource value: 0x7f02007d
			public const int notification_bg_low_pressed = 2130837629;
			
			// aapt resource value: 0x7f02007e
			public const int notification_bg_normal = 2130837630;
			
			// aapt resource value: 0x7f02007f
			public const int notification_bg_normal_pressed = 2130837631;
			
			// aapt resource value: 0x7f020080
			public const int notification_icon_background = 2130837632;
			
			// aapt resource value: 0x7f0200a9
			public const int notification_template_icon_bg = 2130837673;
			
			// aapt resource value: 0x7f0200aa
			public const int notification_template_icon_low_bg = 2130837674;
			
			// aapt resource value: 0x7f020081
			public const int notification_tile_bg = 2130837633;
			
			// aapt resource value: 0x7f020082
			public const int notify_panel_notification_icon_bg = 2130837634;
			
			// aapt resource value: 0x7f020083
			public const int plate = 2130837635;
			
			// aapt resource value: 0x7f020084
			public const int plate_overlay = 2130837636;
			
			// aapt resource value: 0x7f020085
			public const int qr_circle_ico = 2130837637;
			
			// aapt resource value: 0x7f020086
			public const int qr_ico_white = 2130837638;
			
			// aapt resource value: 0x7f020087
			public const int qr_icon = 2130837639;
			
			// aapt resource value: 0x7f020088
			public const int qr_scan_icon = 2130837640;
			
			// aapt resource value: 0x7f020089
			public const int question_icon = 2130837641;
			
			// aapt resource value: 0x7f02008a
			public const int red_button = 2130837642;
			
			// aapt resource value: 0x7f02008b
			public const int red_button_big = 2130837643;
			
			// aapt resource value: 0x7f02008c
			public const int refresh_icon = 2130837644;
			
			// aapt resource value: 0x7f02008d
			public const int repeat_icon = 2130837645;
			
			// aapt resource value: 0x7f02008e
			public const int report_icon = 2130837646;
			
			// aapt resource value: 0x7f02008f
			public const int report_icon_grey = 2130837647;
			
			// aapt resource value: 0x7f020090
			public const int scanningwoohoo = 2130837648;
			
			// aapt resource value: 0x7f020091
			public const int searchcar_icon = 2130837649;
			
			// aapt resource value: 0x7f020092
			public const int SeekBarCustom = 2130837650;
			
			// aapt resource value: 0x7f020093
			public const int Shoot = 2130837651;
			
			// aapt resource value: 0x7f020094
			public const int spinner_custom = 2130837652;
			
			// aapt resource value: 0x7f020095
			public const int spinner_custom_reg = 2130837653;
			
			// aapt resource value: 0x7f020096
			public const int spinner_dropdown = 2130837654;
			
			// aapt resource value: 0x7f020097
			public const int spinner_dropdown_forms = 2130837655;
			
			// aapt resource value: 0x7f020098
			public const int spinner_Forms = 2130837656;
			
			// aapt resource value: 0x7f020099
			public const int spinner_item_border = 2130837657;
			
			// aapt resource value: 0x7f02009a
			public const int SplashScreen = 2130837658;
			
			// aapt resource value: 0x7f02009b
			public const int submitok_icon = 2130837659;
			
			// aapt resource value: 0x7f02009c
			public const int success = 2130837660;
			
			// aapt resource value: 0x7f02009d
			public const int takeimg_icon = 2130837661;
			
			// aapt resource value: 0x7f02009e
			public const int team_icon = 2130837662;
			
			// aapt resource value: 0x7f02009f
			public const int tooltip_frame_dark = 2130837663;
			
			// aapt resource value: 0x7f0200a0
			public const int tooltip_frame_light = 2130837664;
			
			// aapt resource value: 0x7f0200a1
			public const int uploadprogress = 2130837665;
			
			// aapt resource value: 0x7f0200a2
			public const int user_confirm_icon = 2130837666;
			
			// aapt resource value: 0x7f0200a3
			public const int user_search_icon = 2130837667;
			
			// aapt resource value: 0x7f0200a4
			public const int usr_ico = 2130837668;
			
			// aapt resource value: 0x7f0200a5
			public const int usr_ico_white = 2130837669;
			
			// aapt resource value: 0x7f0200a6
			public const int white_logo = 2130837670;
			
			// aapt resource value: 0x7f0200a7
			public const int yes_icon = 2130837671;
			
			// aapt resource value: 0x7f0200a8
			public const int yes_icon_ok = 2130837672;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
			
			// aapt resource value: 0x7f0200ab
			public const int aButtonWelcome231 = 2130837675;
			
			// aapt resource value: 0x7f0200ac
			public const int aPurpleRoundRectangle = 2130837676;
			
			// aapt resource value: 0x7f0200ad
			public const int banner = 2130837677;
			
			// aapt resource value: 0x7f0200ae
			public const int button_green = 2130837678;
			
			// aapt resource value: 0x7f0200af
			public const int button_red = 2130837679;
			
			// aapt resource value: 0x7f0200b0
			public const int button_style_green = 2130837680;
			
			// aapt resource value: 0x7f0200b1
			public const int button_style_grey = 2130837681;
			
			// aapt resource value: 0x7f0200b2
			public const int camera = 2130837682;
			
			// aapt resource value: 0x7f0200b3
			public const int cancel = 2130837683;
			
			// aapt resource value: 0x7f0200b4
			public const int costar = 2130837684;
			
			// aapt resource value: 0x7f0200b5
			public const int edittext = 2130837685;
			
			// aapt resource value: 0x7f0200b6
			public const int edittext_with_border = 2130837686;
			
			// aapt resource value: 0x7f0200b7
			public const int finalOne = 2130837687;
			
			// aapt resource value: 0x7f0200b8
			public const int greenCheck = 2130837688;
			
			// aapt resource value: 0x7f0200b9
			public const int ic_camera = 2130837689;
			
			// aapt resource value: 0x7f0200ba
			public const int ic_check = 2130837690;
			
			// aapt resource value: 0x7f0200bb
			public const int icbca = 2130837691;
			
			// aapt resource value: 0x7f0200bc
			public const int input_design = 2130837692;
			
			// aapt resource value: 0x7f0200bd
			public const int input_round = 2130837693;
			
			// aapt resource value: 0x7f0200be
			public const int loading = 2130837694;
			
			// aapt resource value: 0x7f0200bf
			public const int newappbanner = 2130837695;
			
			// aapt resource value: 0x7f0200c0
			public const int newshutter = 2130837696;
			
			// aapt resource value: 0x7f0200c1
			public const int overlay1 = 2130837697;
			
			// aapt resource value: 0x7f0200c2
			public const int plate_lines = 2130837698;
			
			// aapt resource value: 0x7f0200c3
			public const int rectangle_border = 2130837699;
			
			// aapt resource value: 0x7f0200c4
			public const int redx = 2130837700;
			
			// aapt resource value: 0x7f0200c5
			public const int round_button_checkout = 2130837701;
			
			// aapt resource value: 0x7f0200c6
			public const int rounded_button = 2130837702;
			
			// aapt resource value: 0x7f0200c7
			public const int rounded_button_red = 2130837703;
			
			// aapt resource value: 0x7f0200c8
			public const int shootbutton = 2130837704;
			
			// aapt resource value: 0x7f0200c9
			public const int spinner_dropdown_layout = 2130837705;
			
			// aapt resource value: 0x7f0200ca
			public const int spinner_layout = 2130837706;
			
			// aapt resource value: 0x7f0200cb
			public const int take_icon = 2130837707;
		}
		
		public class Id {
			
			// aapt resource value: 0x7f0b0024
			public const int ALT = 2131427364;
			
			// aapt resource value: 0x7f0b0025
			public const int CTRL = 2131427365;
			
			// aapt resource value: 0x7f0b0026
			public const int FUNCTION = 2131427366;
			
			// aapt resource value: 0x7f0b0027
			public const int META = 2131427367;
			
			// aapt resource value: 0x7f0b0028
			public const int SHIFT = 2131427368;
			
			// aapt resource value: 0x7f0b0029
			public const int SYM = 2131427369;
			
			// aapt resource value: 0x7f0b00a5
			public const int action0 = 2131427493;
			
			// aapt resource value: 0x7f0b0057
			public const int action_bar = 2131427415;
			
			// aapt resource value: 0x7f0b0000
			public const int action_bar_activity_content = 2131427328;
			
			// aapt resource value: 0x7f0b0056
			public const int action_bar_container = 2131427414;
			
			// aapt resource value: 0x7f0b0052
			public const int action_bar_root = 2131427410;
			
			// aapt resource value: 0x7f0b0001
			public const int action_bar_spinner = 2131427329;
			
			// aapt resource value: 0x7f0b0036
			public const int action_bar_subtitle = 2131427382;
			
			// aapt resource value: 0x7f0b0035
			public const int action_bar_title = 2131427381;
			
			// aapt resource value: 0x7f0b00a2
			public const int action_container = 2131427490;
			
			// aapt resource value: 0x7f0b0058
			public const int action_context_bar = 2131427416;
			
			// aapt resource value: 0x7f0b00a9
			public const int action_divider = 2131427497;
			
			// aapt resource value: 0x7f0b00a3
			public const int action_image = 2131427491;
			
			// aapt resource value: 0x7f0b0002
			public const int action_menu_divider = 2131427330;
			
			// aapt resource value: 0x7f0b0003
			public const int action_menu_presenter = 2131427331;
			
			// aapt resource value: 0x7f0b0054
			public const int action_mode_bar = 2131427412;
			
			// aapt resource value: 0x7f0b0053
			public const int action_mode_bar_stub = 2131427411;
			
			// aapt resource value: 0x7f0b0037
			public const int action_mode_close_button = 2131427383;
			
			// aapt resource value: 0x7f0b00a4
			public const int action_text = 2131427492;
			
			// aapt resource value: 0x7f0b00b2
			public const int actions = 2131427506;
			
			// aapt resource value: 0x7f0b0038
			public const int activity_chooser_view_content = 2131427384;
			
			// aapt resource value: 0x7f0b0019
			public const int @add = 2131427353;
			
			// aapt resource value: 0x7f0b004b
			public const int alertTitle = 2131427403;
			
			// aapt resource value: 0x7f0b002a
			public const int always = 2131427370;
			
			// aapt resource value: 0x7f0b0031
			public const int @async = 2131427377;
			
			// aapt resource value: 0x7f0b0021
			public const int beginning = 2131427361;
			
			// aapt resource value: 0x7f0b0032
			public const int blocking = 2131427378;
			
			// aapt resource value: 0x7f0b002f
			public const int bottom = 2131427375;
			
			// aapt resource value: 0x7f0b006f
			public const int btnAdd = 2131427439;
			
			// aapt resource value: 0x7f0b0090
			public const int btnAddImages = 2131427472;
			
			// aapt resource value: 0x7f0b0070
			public const int btnCancel = 2131427440;
			
			// aapt resource value: 0x7f0b0078
			public const int btnCancelDamage = 2131427448;
			
			// aapt resource value: 0x7f0b0091
			public const int btnComplete = 2131427473;
			
			// aapt resource value: 0x7f0b0093
			public const int btnCpl = 2131427475;
			
			// aapt resource value: 0x7f0b0079
			public const int btnEditDamages = 2131427449;
			
			// aapt resource value: 0x7f0b00b6
			public const int btnGenerateReport = 2131427510;
			
			// aapt resource value: 0x7f0b009a
			public const int btnLogin = 2131427482;
			
			// aapt resource value: 0x7f0b006c
			public const int btnLogout = 2131427436;
			
			// aapt resource value: 0x7f0b006a
			public const int btnManageTeam = 2131427434;
			
			// aapt resource value: 0x7f0b007d
			public const int btnNewDamage = 2131427453;
			
			// aapt resource value: 0x7f0b008d
			public const int btnPreviewImg = 2131427469;
			
			// aapt resource value: 0x7f0b0069
			public const int btnRegLookup = 2131427433;
			
			// aapt resource value: 0x7f0b008b
			public const int btnRegScan = 2131427467;
			
			// aapt resource value: 0x7f0b006b
			public const int btnReport = 2131427435;
			
			// aapt resource value: 0x7f0b008c
			public const int btnRetakePhoto = 2131427468;
			
			// aapt resource value: 0x7f0b007a
			public const int btnSaveDamages = 2131427450;
			
			// aapt resource value: 0x7f0b009b
			public const int btnScanQR = 2131427483;
			
			// aapt resource value: 0x7f0b0068
			public const int btnStartJob = 2131427432;
			
			// aapt resource value: 0x7f0b008e
			public const int btnSubmit = 2131427470;
			
			// aapt resource value: 0x7f0b003e
			public const int buttonPanel = 2131427390;
			
			// aapt resource value: 0x7f0b00a6
			public const int cancel_action = 2131427494;
			
			// aapt resource value: 0x7f0b004e
			public const int checkbox = 2131427406;
			
			// aapt resource value: 0x7f0b00ae
			public const int chronometer = 2131427502;
			
			// aapt resource value: 0x7f0b008a
			public const int codes = 2131427466;
			
			// aapt resource value: 0x7f0b002b
			public const int collapseActionView = 2131427371;
			
			// aapt resource value: 0x7f0b00dd
			public const int contentFrame = 2131427549;
			
			// aapt resource value: 0x7f0b0041
			public const int contentPanel = 2131427393;
			
			// aapt resource value: 0x7f0b0048
			public const int custom = 2131427400;
			
			// aapt resource value: 0x7f0b0047
			public const int customPanel = 2131427399;
			
			// aapt resource value: 0x7f0b0055
			public const int decor_content_parent = 2131427413;
			
			// aapt resource value: 0x7f0b003b
			public const int default_activity_button = 2131427387;
			
			// aapt resource value: 0x7f0b0012
			public const int disableHome = 2131427346;
			
			// aapt resource value: 0x7f0b0059
			public const int edit_query = 2131427417;
			
			// aapt resource value: 0x7f0b0022
			public const int end = 2131427362;
			
			// aapt resource value: 0x7f0b00b4
			public const int end_padder = 2131427508;
			
			// aapt resource value: 0x7f0b0039
			public const int expand_activities_button = 2131427385;
			
			// aapt resource value: 0x7f0b004d
			public const int expanded_menu = 2131427405;
			
			// aapt resource value: 0x7f0b00b5
			public const int filterSpinner = 2131427509;
			
			// aapt resource value: 0x7f0b0033
			public const int forever = 2131427379;
			
			// aapt resource value: 0x7f0b007e
			public const int gridView1 = 2131427454;
			
			// aapt resource value: 0x7f0b0004
			public const int home = 2131427332;
			
			// aapt resource value: 0x7f0b0013
			public const int homeAsUp = 2131427347;
			
			// aapt resource value: 0x7f0b003d
			public const int icon = 2131427389;
			
			// aapt resource value: 0x7f0b00b3
			public const int icon_group = 2131427507;
			
			// aapt resource value: 0x7f0b002c
			public const int ifRoom = 2131427372;
			
			// aapt resource value: 0x7f0b003a
			public const int image = 2131427386;
			
			// aapt resource value: 0x7f0b0081
			public const int imageView1 = 2131427457;
			
			// aapt resource value: 0x7f0b007b
			public const int imageView15436 = 2131427451;
			
			// aapt resource value: 0x7f0b0066
			public const int imageView1546 = 2131427430;
			
			// aapt resource value: 0x7f0b008f
			public const int imageView231 = 2131427471;
			
			// aapt resource value: 0x7f0b00a1
			public const int imgCellular = 2131427489;
			
			// aapt resource value: 0x7f0b00dc
			public const int imgF = 2131427548;
			
			// aapt resource value: 0x7f0b009d
			public const int imgInternet = 2131427485;
			
			// aapt resource value: 0x7f0b00db
			public const int imgVC = 2131427547;
			
			// aapt resource value: 0x7f0b0077
			public const int imgView = 2131427447;
			
			// aapt resource value: 0x7f0b009f
			public const int imgWifi = 2131427487;
			
			// aapt resource value: 0x7f0b00af
			public const int info = 2131427503;
			
			// aapt resource value: 0x7f0b0034
			public const int italic = 2131427380;
			
			// aapt resource value: 0x7f0b0009
			public const int line1 = 2131427337;
			
			// aapt resource value: 0x7f0b000a
			public const int line3 = 2131427338;
			
			// aapt resource value: 0x7f0b0097
			public const int linearLayout2 = 2131427479;
			
			// aapt resource value: 0x7f0b000f
			public const int listMode = 2131427343;
			
			// aapt resource value: 0x7f0b003c
			public const int list_item = 2131427388;
			
			// aapt resource value: 0x7f0b006e
			public const int ll1 = 2131427438;
			
			// aapt resource value: 0x7f0b0084
			public const int ll3 = 2131427460;
			
			// aapt resource value: 0x7f0b0087
			public const int ll4 = 2131427463;
			
			// aapt resource value: 0x7f0b0089
			public const int ll5 = 2131427465;
			
			// aapt resource value: 0x7f0b0076
			public const int llArea = 2131427446;
			
			// aapt resource value: 0x7f0b0075
			public const int llMain = 2131427445;
			
			// aapt resource value: 0x7f0b006d
			public const int lvMembers = 2131427437;
			
			// aapt resource value: 0x7f0b00c3
			public const int main_backgroundImage = 2131427523;
			
			// aapt resource value: 0x7f0b00c4
			public const int main_root = 2131427524;
			
			// aapt resource value: 0x7f0b0082
			public const int mainview = 2131427458;
			
			// aapt resource value: 0x7f0b00a8
			public const int media_actions = 2131427496;
			
			// aapt resource value: 0x7f0b00be
			public const int message = 2131427518;
			
			// aapt resource value: 0x7f0b0023
			public const int middle = 2131427363;
			
			// aapt resource value: 0x7f0b001a
			public const int multiply = 2131427354;
			
			// aapt resource value: 0x7f0b002d
			public const int never = 2131427373;
			
			// aapt resource value: 0x7f0b0014
			public const int none = 2131427348;
			
			// aapt resource value: 0x7f0b0010
			public const int normal = 2131427344;
			
			// aapt resource value: 0x7f0b00b1
			public const int notification_background = 2131427505;
			
			// aapt resource value: 0x7f0b00ab
			public const int notification_main_column = 2131427499;
			
			// aapt resource value: 0x7f0b00aa
			public const int notification_main_column_container = 2131427498;
			
			// aapt resource value: 0x7f0b0072
			public const int overlay_image = 2131427442;
			
			// aapt resource value: 0x7f0b0040
			public const int parentPanel = 2131427392;
			
			// aapt resource value: 0x7f0b00b7
			public const int plot_view = 2131427511;
			
			// aapt resource value: 0x7f0b0005
			public const int progress_circular = 2131427333;
			
			// aapt resource value: 0x7f0b0006
			public const int progress_horizontal = 2131427334;
			
			// aapt resource value: 0x7f0b0050
			public const int radio = 2131427408;
			
			// aapt resource value: 0x7f0b00b0
			public const int right_icon = 2131427504;
			
			// aapt resource value: 0x7f0b00ac
			public const int right_side = 2131427500;
			
			// aapt resource value: 0x7f0b001b
			public const int screen = 2131427355;
			
			// aapt resource value: 0x7f0b0046
			public const int scrollIndicatorDown = 2131427398;
			
			// aapt resource value: 0x7f0b0042
			public const int scrollIndicatorUp = 2131427394;
			
			// aapt resource value: 0x7f0b0043
			public const int scrollView = 2131427395;
			
			// aapt resource value: 0x7f0b005b
			public const int search_badge = 2131427419;
			
			// aapt resource value: 0x7f0b005a
			public const int search_bar = 2131427418;
			
			// aapt resource value: 0x7f0b005c
			public const int search_button = 2131427420;
			
			// aapt resource value: 0x7f0b0061
			public const int search_close_btn = 2131427425;
			
			// aapt resource value: 0x7f0b005d
			public const int search_edit_frame = 2131427421;
			
			// aapt resource value: 0x7f0b0063
			public const int search_go_btn = 2131427427;
			
			// aapt resource value: 0x7f0b005e
			public const int search_mag_icon = 2131427422;
			
			// aapt resource value: 0x7f0b005f
			public const int search_plate = 2131427423;
			
			// aapt resource value: 0x7f0b0060
			public const int search_src_text = 2131427424;
			
			// aapt resource value: 0x7f0b0064
			public const int search_voice_btn = 2131427428;
			
			// aapt resource value: 0x7f0b0065
			public const int select_dialog_listview = 2131427429;
			
			// aapt resource value: 0x7f0b0073
			public const int shoot_button = 2131427443;
			
			// aapt resource value: 0x7f0b0074
			public const int shoot_progress = 2131427444;
			
			// aapt resource value: 0x7f0b004f
			public const int shortcut = 2131427407;
			
			// aapt resource value: 0x7f0b0015
			public const int showCustom = 2131427349;
			
			// aapt resource value: 0x7f0b0016
			public const int showHome = 2131427350;
			
			// aapt resource value: 0x7f0b0017
			public const int showTitle = 2131427351;
			
			// aapt resource value: 0x7f0b003f
			public const int spacer = 2131427391;
			
			// aapt resource value: 0x7f0b0007
			public const int split_action_bar = 2131427335;
			
			// aapt resource value: 0x7f0b001c
			public const int src_atop = 2131427356;
			
			// aapt resource value: 0x7f0b001d
			public const int src_in = 2131427357;
			
			// aapt resource value: 0x7f0b001e
			public const int src_over = 2131427358;
			
			// aapt resource value: 0x7f0b00a7
			public const int status_bar_latest_event_content = 2131427495;
			
			// aapt resource value: 0x7f0b0051
			public const int submenuarrow = 2131427409;
			
			// aapt resource value: 0x7f0b0062
			public const int submit_area = 2131427426;
			
			// aapt resource value: 0x7f0b0071
			public const int surface_view = 2131427441;
			
			// aapt resource value: 0x7f0b00d4
			public const int swDoorLocking = 2131427540;
			
			// aapt resource value: 0x7f0b00d3
			public const int swExteriorLights = 2131427539;
			
			// aapt resource value: 0x7f0b00d5
			public const int swLockingWheelNut = 2131427541;
			
			// aapt resource value: 0x7f0b00d1
			public const int swRequireService = 2131427537;
			
			// aapt resource value: 0x7f0b00d2
			public const int swTools = 2131427538;
			
			// aapt resource value: 0x7f0b00d6
			public const int swWingMirrors = 2131427542;
			
			// aapt resource value: 0x7f0b0011
			public const int tabMode = 2131427345;
			
			// aapt resource value: 0x7f0b000b
			public const int tag_transition_group = 2131427339;
			
			// aapt resource value: 0x7f0b000c
			public const int text = 2131427340;
			
			// aapt resource value: 0x7f0b000d
			public const int text2 = 2131427341;
			
			// aapt resource value: 0x7f0b0045
			public const int textSpacerNoButtons = 2131427397;
			
			// aapt resource value: 0x7f0b0044
			public const int textSpacerNoTitle = 2131427396;
			
			// aapt resource value: 0x7f0b0083
			public const int textView1 = 2131427459;
			
			// aapt resource value: 0x7f0b0096
			public const int textView2 = 2131427478;
			
			// aapt resource value: 0x7f0b007c
			public const int textView3341 = 2131427452;
			
			// aapt resource value: 0x7f0b00ad
			public const int time = 2131427501;
			
			// aapt resource value: 0x7f0b000e
			public const int title = 2131427342;
			
			// aapt resource value: 0x7f0b004c
			public const int titleDividerNoCustom = 2131427404;
			
			// aapt resource value: 0x7f0b004a
			public const int title_template = 2131427402;
			
			// aapt resource value: 0x7f0b0030
			public const int top = 2131427376;
			
			// aapt resource value: 0x7f0b0049
			public const int topPanel = 2131427401;
			
			// aapt resource value: 0x7f0b0088
			public const int txtCarReg = 2131427464;
			
			// aapt resource value: 0x7f0b0067
			public const int txtCustomer = 2131427431;
			
			// aapt resource value: 0x7f0b00d8
			public const int txtEntryAccount = 2131427544;
			
			// aapt resource value: 0x7f0b00d9
			public const int txtEntryCode = 2131427545;
			
			// aapt resource value: 0x7f0b00d7
			public const int txtEntryDate = 2131427543;
			
			// aapt resource value: 0x7f0b00da
			public const int txtEntryOps = 2131427546;
			
			// aapt resource value: 0x7f0b007f
			public const int txtForm = 2131427455;
			
			// aapt resource value: 0x7f0b0080
			public const int txtFormId = 2131427456;
			
			// aapt resource value: 0x7f0b00ce
			public const int txtFuelBar = 2131427534;
			
			// aapt resource value: 0x7f0b00cf
			public const int txtFuelText = 2131427535;
			
			// aapt resource value: 0x7f0b0092
			public const int txtImages = 2131427474;
			
			// aapt resource value: 0x7f0b0086
			public const int txtLocation = 2131427462;
			
			// aapt resource value: 0x7f0b0094
			public const int txtLocationId = 2131427476;
			
			// aapt resource value: 0x7f0b00c1
			public const int txtMileage = 2131427521;
			
			// aapt resource value: 0x7f0b0099
			public const int txtPassword = 2131427481;
			
			// aapt resource value: 0x7f0b00b8
			public const int txtReportCode = 2131427512;
			
			// aapt resource value: 0x7f0b00b9
			public const int txtReportCount = 2131427513;
			
			// aapt resource value: 0x7f0b00ba
			public const int txtSite = 2131427514;
			
			// aapt resource value: 0x7f0b00bb
			public const int txtSiteId = 2131427515;
			
			// aapt resource value: 0x7f0b00c8
			public const int txtTdNsf = 2131427528;
			
			// aapt resource value: 0x7f0b00cc
			public const int txtTdNsr = 2131427532;
			
			// aapt resource value: 0x7f0b00ca
			public const int txtTdOsf = 2131427530;
			
			// aapt resource value: 0x7f0b00cb
			public const int txtTdOsr = 2131427531;
			
			// aapt resource value: 0x7f0b00cd
			public const int txtTdSpare = 2131427533;
			
			// aapt resource value: 0x7f0b00bc
			public const int txtTeamMember = 2131427516;
			
			// aapt resource value: 0x7f0b00bd
			public const int txtTeamMemberId = 2131427517;
			
			// aapt resource value: 0x7f0b00c2
			public const int txtTpNsf = 2131427522;
			
			// aapt resource value: 0x7f0b00c7
			public const int txtTpNsr = 2131427527;
			
			// aapt resource value: 0x7f0b00c5
			public const int txtTpOsf = 2131427525;
			
			// aapt resource value: 0x7f0b00c6
			public const int txtTpOsr = 2131427526;
			
			// aapt resource value: 0x7f0b00c9
			public const int txtTpSpare = 2131427529;
			
			// aapt resource value: 0x7f0b0085
			public const int txtUser = 2131427461;
			
			// aapt resource value: 0x7f0b00bf
			public const int txtUserCode = 2131427519;
			
			// aapt resource value: 0x7f0b00c0
			public const int txtUserConfirm = 2131427520;
			
			// aapt resource value: 0x7f0b0098
			public const int txtUsername = 2131427480;
			
			// aapt resource value: 0x7f0b00d0
			public const int txtVCNotes = 2131427536;
			
			// aapt resource value: 0x7f0b0095
			public const int txtVersion = 2131427477;
			
			// aapt resource value: 0x7f0b009c
			public const int txtsam1 = 2131427484;
			
			// aapt resource value: 0x7f0b009e
			public const int txtsam2 = 2131427486;
			
			// aapt resource value: 0x7f0b00a0
			public const int txtsam3 = 2131427488;
			
			// aapt resource value: 0x7f0b001f
			public const int uniform = 2131427359;
			
			// aapt resource value: 0x7f0b0008
			public const int up = 2131427336;
			
			// aapt resource value: 0x7f0b0018
			public const int useLogo = 2131427352;
			
			// aapt resource value: 0x7f0b002e
			public const int withText = 2131427374;
			
			// aapt resource value: 0x7f0b0020
			public const int wrap_content = 2131427360;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
			
			// aapt resource value: 0x7f0b00de
			public const int FuellevelSlider = 2131427550;
			
			// aapt resource value: 0x7f0b00df
			public const int addButton = 2131427551;
			
			// aapt resource value: 0x7f0b00e0
			public const int badLTEImage = 2131427552;
			
			// aapt resource value: 0x7f0b00e1
			public const int badWifiImage = 2131427553;
			
			// aapt resource value: 0x7f0b00e2
			public const int btVChkCancel = 2131427554;
			
			// aapt resource value: 0x7f0b00e3
			public const int btVChkSave = 2131427555;
			
			// aapt resource value: 0x7f0b00e4
			public const int btnAMSJob = 2131427556;
			
			// aapt resource value: 0x7f0b00e5
			public const int btnAddCameraImages = 2131427557;
			
			// aapt resource value: 0x7f0b00e6
			public const int btnAddTeam = 2131427558;
			
			// aapt resource value: 0x7f0b00e7
			public const int btnBack = 2131427559;
			
			// aapt resource value: 0x7f0b00e8
			public const int btnBilling = 2131427560;
			
			// aapt resource value: 0x7f0b00e9
			public const int btnCompleteJob = 2131427561;
			
			// aapt resource value: 0x7f0b00ea
			public const int btnIssuesComplete = 2131427562;
			
			// aapt resource value: 0x7f0b00eb
			public const int btnLookup = 2131427563;
			
			// aapt resource value: 0x7f0b00ec
			public const int btnReports = 2131427564;
			
			// aapt resource value: 0x7f0b00ed
			public const int btnRetake = 2131427565;
			
			// aapt resource value: 0x7f0b00ee
			public const int buttonCapture = 2131427566;
			
			// aapt resource value: 0x7f0b00ef
			public const int code = 2131427567;
			
			// aapt resource value: 0x7f0b00f0
			public const int completed = 2131427568;
			
			// aapt resource value: 0x7f0b00f1
			public const int completedby = 2131427569;
			
			// aapt resource value: 0x7f0b00f2
			public const int countItem = 2131427570;
			
			// aapt resource value: 0x7f0b00f3
			public const int dialog_opname = 2131427571;
			
			// aapt resource value: 0x7f0b00f4
			public const int dialog_opnumber = 2131427572;
			
			// aapt resource value: 0x7f0b00f5
			public const int editTextCarReg = 2131427573;
			
			// aapt resource value: 0x7f0b00f6
			public const int excheck = 2131427574;
			
			// aapt resource value: 0x7f0b00f7
			public const int gotocamera = 2131427575;
			
			// aapt resource value: 0x7f0b00f8
			public const int gotomap = 2131427576;
			
			// aapt resource value: 0x7f0b00f9
			public const int gridView = 2131427577;
			
			// aapt resource value: 0x7f0b00fa
			public const int homeButton = 2131427578;
			
			// aapt resource value: 0x7f0b00fb
			public const int ibtnLogin = 2131427579;
			
			// aapt resource value: 0x7f0b00fc
			public const int imageViewCam = 2131427580;
			
			// aapt resource value: 0x7f0b00fd
			public const int imgview = 2131427581;
			
			// aapt resource value: 0x7f0b00fe
			public const int itemImageView = 2131427582;
			
			// aapt resource value: 0x7f0b00ff
			public const int llBackEditDamages = 2131427583;
			
			// aapt resource value: 0x7f0b0100
			public const int llBtnCancel = 2131427584;
			
			// aapt resource value: 0x7f0b0101
			public const int llBtnSaveDamages = 2131427585;
			
			// aapt resource value: 0x7f0b0102
			public const int lookupdate = 2131427586;
			
			// aapt resource value: 0x7f0b0103
			public const int lvTeam = 2131427587;
			
			// aapt resource value: 0x7f0b0104
			public const int name = 2131427588;
			
			// aapt resource value: 0x7f0b0105
			public const int nameItem = 2131427589;
			
			// aapt resource value: 0x7f0b0106
			public const int noInternetImage = 2131427590;
			
			// aapt resource value: 0x7f0b0107
			public const int recheck = 2131427591;
			
			// aapt resource value: 0x7f0b0108
			public const int siteIdViewN = 2131427592;
			
			// aapt resource value: 0x7f0b0109
			public const int spinnerCode = 2131427593;
			
			// aapt resource value: 0x7f0b010a
			public const int spnHpaReg = 2131427594;
			
			// aapt resource value: 0x7f0b010b
			public const int store = 2131427595;
			
			// aapt resource value: 0x7f0b010c
			public const int teammembername = 2131427596;
			
			// aapt resource value: 0x7f0b010d
			public const int teammembernumber = 2131427597;
			
			// aapt resource value: 0x7f0b010e
			public const int textViewOpsName = 2131427598;
			
			// aapt resource value: 0x7f0b010f
			public const int textViewOpsNumber = 2131427599;
			
			// aapt resource value: 0x7f0b0110
			public const int tvVersion = 2131427600;
			
			// aapt resource value: 0x7f0b0111
			public const int txtAmsLocationId = 2131427601;
			
			// aapt resource value: 0x7f0b0112
			public const int txtAmsLocationName = 2131427602;
			
			// aapt resource value: 0x7f0b0113
			public const int txtCustomerName = 2131427603;
			
			// aapt resource value: 0x7f0b0114
			public const int txtFormName = 2131427604;
			
			// aapt resource value: 0x7f0b0115
			public const int txtJobOperator = 2131427605;
			
			// aapt resource value: 0x7f0b0116
			public const int txtLabelEmployeeName = 2131427606;
			
			// aapt resource value: 0x7f0b0117
			public const int txtLocationName = 2131427607;
			
			// aapt resource value: 0x7f0b0118
			public const int txtPass = 2131427608;
		}
		
		public class Integer {
			
			// aapt resource value: 0x7f0c0000
			public const int abc_config_activityDefaultDur = 2131492864;
			
			// aapt resource value: 0x7f0c0001
			public const int abc_config_activityShortDur = 2131492865;
			
			// aapt resource value: 0x7f0c0002
			public const int cancel_button_image_alpha = 2131492866;
			
			// aapt resource value: 0x7f0c0003
			public const int config_tooltipAnimTime = 2131492867;
			
			// aapt resource value: 0x7f0c0004
			public const int status_bar_notification_info_maxnum = 2131492868;
			
			static Integer() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
		}
		
		public class Layout {
			
			// aapt resource value: 0x7f030000
			public const int abc_action_bar_title_item = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int abc_action_bar_up_container = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int abc_action_menu_item_layout = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int abc_action_menu_layout = 2130903043;
			
			// aapt resource value: 0x7f030004
			public const int abc_action_mode_bar = 2130903044;
			
			// aapt resource value: 0x7f030005
			public const int abc_action_mode_close_item_material = 2130903045;
			
			// aapt resource value: 0x7f030006
			public const int abc_activity_chooser_view = 2130903046;
			
			// aapt resource value: 0x7f030007
			public const int abc_activity_chooser_view_list_item = 2130903047;
			
			// aapt resource value: 0x7f030008
			public const int abc_alert_dialog_button_bar_material = 2130903048;
			
			// aapt resource value: 0x7f030009
			public const int abc_alert_dialog_material = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public const int abc_alert_dialog_title_material = 2130903050;
			
			// aapt resource value: 0x7f03000b
			public const int abc_dialog_title_material = 2130903051;
			
			// aapt resource value: 0x7f03000c
			public const int abc_expanded_menu_layout = 2130903052;
			
			// aapt resource value: 0x7f03000d
			public const int abc_list_menu_item_checkbox = 2130903053;
			
			// aapt resource value: 0x7f03000e
			public const int abc_list_menu_item_icon = 2130903054;
			
			// aapt resource value: 0x7f03000f
			public const int abc_list_menu_item_layout = 2130903055;
			
			// aapt resource value: 0x7f030010
			public const int abc_list_menu_item_radio = 2130903056;
			
			// aapt resource value: 0x7f030011
			public const int abc_popup_menu_header_item_layout = 2130903057;
			
			// aapt resource value: 0x7f030012
			public const int abc_popup_menu_item_layout = 2130903058;
			
			// aapt resource value: 0x7f030013
			public const int abc_screen_content_include = 2130903059;
			
			// aapt resource value: 0x7f030014
			public const int abc_screen_simple = 2130903060;
			
			// aapt resource value: 0x7f030015
			public const int abc_screen_simple_overlay_action_mode = 2130903061;
			
			// aapt resource value: 0x7f030016
			public const int abc_screen_toolbar = 2130903062;
			
			// aapt resource value: 0x7f030017
			public const int abc_search_dropdown_item_icons_2line = 2130903063;
			
			// aapt resource value: 0x7f030018
			public const int abc_search_view = 2130903064;
			
			// aapt resource value: 0x7f030019
			public const int abc_select_dialog_material = 2130903065;
			
			// aapt resource value: 0x7f03001a
			public const int ObrovioStart = 2130903066;
			
			// aapt resource value: 0x7f03001b
			public const int ObrovioTeam = 2130903067;
			
			// aapt resource value: 0x7f03001c
			public const int CustomCamera = 2130903068;
			
			// aapt resource value: 0x7f03001d
			public const int DamageDetails = 2130903069;
			
			// aapt resource value: 0x7f03001e
			public const int DamageMain = 2130903070;
			
			// aapt resource value: 0x7f03001f
			public const int FormsList = 2130903071;
			
			// aapt resource value: 0x7f030020
			public const int GridViewDamageLayout = 2130903072;
			
			// aapt resource value: 0x7f030021
			public const int GridViewLayout = 2130903073;
			
			// aapt resource value: 0x7f030022
			public const int JobComplete = 2130903074;
			
			// aapt resource value: 0x7f030023
			public const int JobSuccess = 2130903075;
			
			// aapt resource value: 0x7f030024
			public const int LocationList = 2130903076;
			
			// aapt resource value: 0x7f030025
			public const int Main = 2130903077;
			
			// aapt resource value: 0x7f030026
			public const int NfcWaiting = 2130903078;
			
			// aapt resource value: 0x7f030027
			public const int NoAmsMenu = 2130903079;
			
			// aapt resource value: 0x7f030028
			public const int notification_action = 2130903080;
			
			// aapt resource value: 0x7f030029
			public const int notification_action_tombstone = 2130903081;
			
			// aapt resource value: 0x7f03002a
			public const int notification_media_action = 2130903082;
			
			// aapt resource value: 0x7f03002b
			public const int notification_media_cancel_action = 2130903083;
			
			// aapt resource value: 0x7f03002c
			public const int notification_template_big_media = 2130903084;
			
			// aapt resource value: 0x7f03002d
			public const int notification_template_big_media_custom = 2130903085;
			
			// aapt resource value: 0x7f03002e
			public const int notification_template_big_media_narrow = 2130903086;
			
			// aapt resource value: 0x7f03002f
			public const int notification_template_big_media_narrow_custom = 2130903087;
			
			// aapt resource value: 0x7f030030
			public const int notification_template_custom_big = 2130903088;
			
			// aapt resource value: 0x7f030031
			public const int notification_template_icon_group = 2130903089;
			
			// aapt resource value: 0x7f030032
			public const int notification_template_lines_media = 2130903090;
			
			// aapt resource value: 0x7f030033
			public const int notification_template_media = 2130903091;
			
			// aapt resource value: 0x7f030034
			public const int notification_template_media_custom = 2130903092;
			
			// aapt resource value: 0x7f030035
			public const int notification_template_part_chronometer = 2130903093;
			
			// aapt resource value: 0x7f030036
			public const int notification_template_part_time = 2130903094;
			
			// aapt resource value: 0x7f030037
			public const int Questions = 2130903095;
			
			// aapt resource value: 0x7f030038
			public const int Report = 2130903096;
			
			// aapt resource value: 0x7f030039
			public const int ReportList = 2130903097;
			
			// aapt resource value: 0x7f03003a
			public const int select_dialog_item_material = 2130903098;
			
			// aapt resource value: 0x7f03003b
			public const int select_dialog_multichoice_material = 2130903099;
			
			// aapt resource value: 0x7f03003c
			public const int select_dialog_singlechoice_material = 2130903100;
			
			// aapt resource value: 0x7f03003d
			public const int SiteList = 2130903101;
			
			// aapt resource value: 0x7f03003e
			public const int Splash = 2130903102;
			
			// aapt resource value: 0x7f03003f
			public const int support_simple_spinner_dropdown_item = 2130903103;
			
			// aapt resource value: 0x7f030040
			public const int TeamList = 2130903104;
			
			// aapt resource value: 0x7f030041
			public const int tooltip = 2130903105;
			
			// aapt resource value: 0x7f030042
			public const int UserPrompt = 2130903106;
			
			// aapt resource value: 0x7f030043
			public const int UserPromptConfirm = 2130903107;
			
			// aapt resource value: 0x7f030044
			public const int UserPromptImage = 2130903108;
			
			// aapt resource value: 0x7f030045
			public const int UserPromptNoManual = 2130903109;
			
			// aapt resource value: 0x7f030046
			public const int VehicleCheck = 2130903110;
			
			// aapt resource value: 0x7f030047
			public const int VehicleCheckOver = 2130903111;
			
			// aapt resource value: 0x7f030048
			public const int VehicleLookupList = 2130903112;
			
			// aapt resource value: 0x7f030049
			public const int zxingscanneractivitylayout = 2130903113;
			
			// aapt resource value: 0x7f03004a
			public const int zxingscannerfragmentlayout = 2130903114;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
			
			// aapt resource value: 0x7f03004b
			public const int SpinnerDropDownItem = 2130903115;
			
			// aapt resource value: 0x7f03004c
			public const int SpinnerList = 2130903116;
			
			// aapt resource value: 0x7f03004d
			public const int SplashScreen = 2130903117;
			
			// aapt resource value: 0x7f03004e
			public const int Step1 = 2130903118;
			
			// aapt resource value: 0x7f03004f
			public const int a_VehicleLookup = 2130903119;
			
			// aapt resource value: 0x7f030050
			public const int activity_cameraImages = 2130903120;
			
			// aapt resource value: 0x7f030051
			public const int activity_nfc = 2130903121;
			
			// aapt resource value: 0x7f030052
			public const int gridview_item_image = 2130903122;
			
			// aapt resource value: 0x7f030053
			public const int items_ams_locations = 2130903123;
			
			// aapt resource value: 0x7f030054
			public const int items_referal = 2130903124;
			
			// aapt resource value: 0x7f030055
			public const int items_report = 2130903125;
			
			// aapt resource value: 0x7f030056
			public const int jobcomplete = 2130903126;
			
			// aapt resource value: 0x7f030057
			public const int layout_alert_and_ams_qr_nfc = 2130903127;
			
			// aapt resource value: 0x7f030058
			public const int layout_alert_takepicture = 2130903128;
			
			// aapt resource value: 0x7f030059
			public const int message = 2130903129;
			
			// aapt resource value: 0x7f03005a
			public const int name_view = 2130903130;
			
			// aapt resource value: 0x7f03005b
			public const int no_ams_main = 2130903131;
			
			// aapt resource value: 0x7f03005c
			public const int operator_message_dialog = 2130903132;
			
			// aapt resource value: 0x7f03005d
			public const int preferencelayout = 2130903133;
			
			// aapt resource value: 0x7f03005e
			public const int site_card_items = 2130903134;
			
			// aapt resource value: 0x7f03005f
			public const int spinner_dropdown_item = 2130903135;
			
			// aapt resource value: 0x7f030060
			public const int step2 = 2130903136;
			
			// aapt resource value: 0x7f030061
			public const int takepicture = 2130903137;
			
			// aapt resource value: 0x7f030062
			public const int team_activity = 2130903138;
			
			// aapt resource value: 0x7f030063
			public const int teammemberslayout = 2130903139;
			
			// aapt resource value: 0x7f030064
			public const int test_layout = 2130903140;
			
			// aapt resource value: 0x7f030065
			public const int vehiclelookuplayout = 2130903141;
		}
		
		public class String {
			
			// aapt resource value: 0x7f060000
			public const int abc_action_bar_home_description = 2131099648;
			
			// aapt resource value: 0x7f060001
			public const int abc_action_bar_up_description = 2131099649;
			
			// aapt resource value: 0x7f060002
			public const int abc_action_menu_overflow_description = 2131099650;
			
			// aapt resource value: 0x7f060003
			public const int abc_action_mode_done = 2131099651;
			
			// aapt resource value: 0x7f060004
			public const int abc_activity_chooser_view_see_all = 2131099652;
			
			// aapt resource value: 0x7f060005
			public const int abc_activitychooserview_choose_application = 2131099653;
			
			// aapt resource value: 0x7f060006
			public const int abc_capital_off = 2131099654;
			
			// aapt resource value: 0x7f060007
			public const int abc_capital_on = 2131099655;
			
			// aapt resource value: 0x7f060012
			public const int abc_font_family_body_1_material = 2131099666;
			
			// aapt resource value: 0x7f060013
			public const int abc_font_family_body_2_material = 2131099667;
			
			// aapt resource value: 0x7f060014
			public const int abc_font_family_button_material = 2131099668;
			
			// aapt resource value: 0x7f060015
			public const int abc_font_family_caption_material = 2131099669;
			
			// aapt resource value: 0x7f060016
			public const int abc_font_family_display_1_material = 2131099670;
			
			// aapt resource value: 0x7f060017
			public const int abc_font_family_display_2_material = 2131099671;
			
			// aapt resource value: 0x7f060018
			public const int abc_font_family_display_3_material = 2131099672;
			
			// aapt resource value: 0x7f060019
			public const int abc_font_family_display_4_material = 2131099673;
			
			// aapt resource value: 0x7f06001a
			public const int abc_font_family_headline_material = 2131099674;
			
			// aapt resource value: 0x7f06001b
			public const int abc_font_family_menu_material = 2131099675;
			
			// aapt resource value: 0x7f06001c
			public const int abc_font_family_subhead_material = 2131099676;
			
			// aapt resource value: 0x7f06001d
			public const int abc_font_family_title_material = 2131099677;
			
			// aapt resource value: 0x7f060008
			public const int abc_search_hint = 2131099656;
			
			// aapt resource value: 0x7f060009
			public const int abc_searchview_description_clear = 2131099657;
			
			// aapt resource value: 0x7f06000a
			public const int abc_searchview_description_query = 2131099658;
			
			// aapt resource value: 0x7f06000b
			public const int abc_searchview_description_search = 2131099659;
			
			// aapt resource value: 0x7f06000c
			public const int abc_searchview_description_submit = 2131099660;
			
			// aapt resource value: 0x7f06000d
			public const int abc_searchview_description_voice = 2131099661;
			
			// aapt resource value: 0x7f06000e
			public const int abc_shareactionprovider_share_with = 2131099662;
			
			// aapt resource value: 0x7f06000f
			public const int abc_shareactionprovider_share_with_application = 2131099663;
			
			// aapt resource value: 0x7f060010
			public const int abc_toolbar_collapse_description = 2131099664;
			
			// aapt resource value: 0x7f06001f
			public const int app_name = 2131099679;
			
			// aapt resource value: 0x7f060011
			public const int search_menu_title = 2131099665;
			
			// aapt resource value: 0x7f06001e
			public const int status_bar_notification_info_overflow = 2131099678;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
	}
}
#pragma warning restore 1591
