#pragma warning disable 1591

namespace WELTEVIA.APP {
	
	
	public partial class Resource {
		
		public partial class Color {
			
			// aapt resource value: 0x7f0a0056
			public const int abc_background_cache_hint_selector_material_dark = 2131361878;
			
			// aapt resource value: 0x7f0a0057
			public const int abc_background_cache_hint_selector_material_light = 2131361879;
			
			// aapt resource value: 0x7f0a0058
			public const int abc_btn_colored_borderless_text_material = 2131361880;
			
			// aapt resource value: 0x7f0a0059
			public const int abc_btn_colored_text_material = 2131361881;
			
			// aapt resource value: 0x7f0a005a
			public const int abc_color_highlight_material = 2131361882;
			
			// aapt resource value: 0x7f0a005b
			public const int abc_hint_foreground_material_dark = 2131361883;
			
			// aapt resource value: 0x7f0a005c
			public const int abc_hint_foreground_material_light = 2131361884;
			
			// aapt resource value: 0x7f0a0004
			public const int abc_input_method_navigation_guard = 2131361796;
			
			// aapt resource value: 0x7f0a005d
			public const int abc_primary_text_disable_only_material_dark = 2131361885;
			
			// aapt resource value: 0x7f0a005e
			public const int abc_primary_text_disable_only_material_light = 2131361886;
			
			// aapt resource value: 0x7f0a005f
			public const int abc_primary_text_material_dark = 2131361887;
			
			// aapt resource value: 0x7f0a0060
			public const int abc_primary_text_material_light = 2131361888;
			
			// aapt resource value: 0x7f0a0061
			public const int abc_search_url_text = 2131361889;
			
			// aapt resource value: 0x7f0a0005
			public const int abc_search_url_text_normal = 2131361797;
			
			// aapt resource value: 0x7f0a0006
			public const int abc_search_url_text_pressed = 2131361798;
			
			// aapt resource value: 0x7f0a0007
			public const int abc_search_url_text_selected = 2131361799;
			
			// aapt resource value: 0x7f0a0062
			public const int abc_secondary_text_material_dark = 2131361890;
			
			// aapt resource value: 0x7f0a0063
			public const int abc_secondary_text_material_light = 2131361891;
			
			// aapt resource value: 0x7f0a0064
			public const int abc_tint_btn_checkable = 2131361892;
			
			// aapt resource value: 0x7f0a0065
			public const int abc_tint_default = 2131361893;
			
			// aapt resource value: 0x7f0a0066
			public const int abc_tint_edittext = 2131361894;
			
			// aapt resource value: 0x7f0a0067
			public const int abc_tint_seek_thumb = 2131361895;
			
			// aapt resource value: 0x7f0a0068
			public const int abc_tint_spinner = 2131361896;
			
			// aapt resource value: 0x7f0a0069
			public const int abc_tint_switch_track = 2131361897;
			
			// aapt resource value: 0x7f0a0008
			public const int accent_material_dark = 2131361800;
			
			// aapt resource value: 0x7f0a0009
			public const int accent_material_light = 2131361801;
			
			// aapt resource value: 0x7f0a000a
			public const int background_floating_material_dark = 2131361802;
			
			// aapt resource value: 0x7f0a000b
			public const int background_floating_material_light = 2131361803;
			
			// aapt resource value: 0x7f0a000c
			public const int background_material_dark = 2131361804;
			
			// aapt resource value: 0x7f0a000d
			public const int background_material_light = 2131361805;
			
			// aapt resource value: 0x7f0a000e
			public const int bright_foreground_disabled_material_dark = 2131361806;
			
			// aapt resource value: 0x7f0a000f
			public const int bright_foreground_disabled_material_light = 2131361807;
			
			// aapt resource value: 0x7f0a0010
			public const int bright_foreground_inverse_material_dark = 2131361808;
			
			// aapt resource value: 0x7f0a0011
			public const int bright_foreground_inverse_material_light = 2131361809;
			
			// aapt resource value: 0x7f0a0012
			public const int bright_foreground_material_dark = 2131361810;
			
			// aapt resource value: 0x7f0a0013
			public const int bright_foreground_material_light = 2131361811;
			
			// aapt resource value: 0x7f0a0014
			public const int button_material_dark = 2131361812;
			
			// aapt resource value: 0x7f0a0015
			public const int button_material_light = 2131361813;
			
			// aapt resource value: 0x7f0a0000
			public const int cardview_dark_background = 2131361792;
			
			// aapt resource value: 0x7f0a0001
			public const int cardview_light_background = 2131361793;
			
			// aapt resource value: 0x7f0a0002
			public const int cardview_shadow_end_color = 2131361794;
			
			// aapt resource value: 0x7f0a0003
			public const int cardview_shadow_start_color = 2131361795;
			
			// aapt resource value: 0x7f0a0041
			public const int design_bottom_navigation_shadow_color = 2131361857;
			
			// aapt resource value: 0x7f0a0042
			public const int design_default_color_primary = 2131361858;
			
			// aapt resource value: 0x7f0a0043
			public const int design_default_color_primary_dark = 2131361859;
			
			// aapt resource value: 0x7f0a006a
			public const int design_error = 2131361898;
			
			// aapt resource value: 0x7f0a0044
			public const int design_fab_shadow_end_color = 2131361860;
			
			// aapt resource value: 0x7f0a0045
			public const int design_fab_shadow_mid_color = 2131361861;
			
			// aapt resource value: 0x7f0a0046
			public const int design_fab_shadow_start_color = 2131361862;
			
			// aapt resource value: 0x7f0a0047
			public const int design_fab_stroke_end_inner_color = 2131361863;
			
			// aapt resource value: 0x7f0a0048
			public const int design_fab_stroke_end_outer_color = 2131361864;
			
			// aapt resource value: 0x7f0a0049
			public const int design_fab_stroke_top_inner_color = 2131361865;
			
			// aapt resource value: 0x7f0a004a
			public const int design_fab_stroke_top_outer_color = 2131361866;
			
			// aapt resource value: 0x7f0a004b
			public const int design_snackbar_background_color = 2131361867;
			
			// aapt resource value: 0x7f0a006b
			public const int design_tint_password_toggle = 2131361899;
			
			// aapt resource value: 0x7f0a0016
			public const int dim_foreground_disabled_material_dark = 2131361814;
			
			// aapt resource value: 0x7f0a0017
			public const int dim_foreground_disabled_material_light = 2131361815;
			
			// aapt resource value: 0x7f0a0018
			public const int dim_foreground_material_dark = 2131361816;
			
			// aapt resource value: 0x7f0a0019
			public const int dim_foreground_material_light = 2131361817;
			
			// aapt resource value: 0x7f0a001a
			public const int error_color_material_dark = 2131361818;
			
			// aapt resource value: 0x7f0a001b
			public const int error_color_material_light = 2131361819;
			
			// aapt resource value: 0x7f0a001c
			public const int foreground_material_dark = 2131361820;
			
			// aapt resource value: 0x7f0a001d
			public const int foreground_material_light = 2131361821;
			
			// aapt resource value: 0x7f0a001e
			public const int highlighted_text_material_dark = 2131361822;
			
			// aapt resource value: 0x7f0a001f
			public const int highlighted_text_material_light = 2131361823;
			
			// aapt resource value: 0x7f0a0020
			public const int material_blue_grey_800 = 2131361824;
			
			// aapt resource value: 0x7f0a0021
			public const int material_blue_grey_900 = 2131361825;
			
			// aapt resource value: 0x7f0a0022
			public const int material_blue_grey_950 = 2131361826;
			
			// aapt resource value: 0x7f0a0023
			public const int material_deep_teal_200 = 2131361827;
			
			// aapt resource value: 0x7f0a0024
			public const int material_deep_teal_500 = 2131361828;
			
			// aapt resource value: 0x7f0a0025
			public const int material_grey_100 = 2131361829;
			
			// aapt resource value: 0x7f0a0026
			public const int material_grey_300 = 2131361830;
			
			// aapt resource value: 0x7f0a0027
			public const int material_grey_50 = 2131361831;
			
			// aapt resource value: 0x7f0a0028
			public const int material_grey_600 = 2131361832;
			
			// aapt resource value: 0x7f0a0029
			public const int material_grey_800 = 2131361833;
			
			// aapt resource value: 0x7f0a002a
			public const int material_grey_850 = 2131361834;
			
			// aapt resource value: 0x7f0a002b
			public const int material_grey_900 = 2131361835;
			
			// aapt resource value: 0x7f0a006c
			public const int mtrl_bottom_nav_colored_item_tint = 2131361900;
			
			// aapt resource value: 0x7f0a006d
			public const int mtrl_bottom_nav_item_tint = 2131361901;
			
			// aapt resource value: 0x7f0a004c
			public const int mtrl_btn_bg_color_disabled = 2131361868;
			
			// aapt resource value: 0x7f0a006e
			public const int mtrl_btn_bg_color_selector = 2131361902;
			
			// aapt resource value: 0x7f0a006f
			public const int mtrl_btn_ripple_color = 2131361903;
			
			// aapt resource value: 0x7f0a0070
			public const int mtrl_btn_stroke_color_selector = 2131361904;
			
			// aapt resource value: 0x7f0a0071
			public const int mtrl_btn_text_btn_ripple_color = 2131361905;
			
			// aapt resource value: 0x7f0a004d
			public const int mtrl_btn_text_color_disabled = 2131361869;
			
			// aapt resource value: 0x7f0a0072
			public const int mtrl_btn_text_color_selector = 2131361906;
			
			// aapt resource value: 0x7f0a004e
			public const int mtrl_btn_transparent_bg_color = 2131361870;
			
			// aapt resource value: 0x7f0a0073
			public const int mtrl_chip_background_color = 2131361907;
			
			// aapt resource value: 0x7f0a0074
			public const int mtrl_chip_close_icon_tint = 2131361908;
			
			// aapt resource value: 0x7f0a0075
			public const int mtrl_chip_ripple_color = 2131361909;
			
			// aapt resource value: 0x7f0a0076
			public const int mtrl_chip_text_color = 2131361910;
			
			// aapt resource value: 0x7f0a0077
			public const int mtrl_fab_ripple_color = 2131361911;
			
			// aapt resource value: 0x7f0a004f
			public const int mtrl_scrim_color = 2131361871;
			
			// aapt resource value: 0x7f0a0078
			public const int mtrl_tabs_colored_ripple_color = 2131361912;
			
			// aapt resource value: 0x7f0a0079
			public const int mtrl_tabs_icon_color_selector = 2131361913;
			
			// aapt resource value: 0x7f0a007a
			public const int mtrl_tabs_icon_color_selector_colored = 2131361914;
			
			// aapt resource value: 0x7f0a007b
			public const int mtrl_tabs_legacy_text_color_selector = 2131361915;
			
			// aapt resource value: 0x7f0a007c
			public const int mtrl_tabs_ripple_color = 2131361916;
			
			// aapt resource value: 0x7f0a007d
			public const int mtrl_text_btn_text_color_selector = 2131361917;
			
			// aapt resource value: 0x7f0a0050
			public const int mtrl_textinput_default_box_stroke_color = 2131361872;
			
			// aapt resource value: 0x7f0a0051
			public const int mtrl_textinput_disabled_color = 2131361873;
			
			// aapt resource value: 0x7f0a0052
			public const int mtrl_textinput_filled_box_default_background_color = 2131361874;
			
			// aapt resource value: 0x7f0a0053
			public const int mtrl_textinput_hovered_box_stroke_color = 2131361875;
			
			// aapt resource value: 0x7f0a0054
			public const int notification_action_color_filter = 2131361876;
			
			// aapt resource value: 0x7f0a0055
			public const int notification_icon_bg_color = 2131361877;
			
			// aapt resource value: 0x7f0a0040
			public const int notification_material_background_media_default_color = 2131361856;
			
			// aapt resource value: 0x7f0a002c
			public const int primary_dark_material_dark = 2131361836;
			
			// aapt resource value: 0x7f0a002d
			public const int primary_dark_material_light = 2131361837;
			
			// aapt resource value: 0x7f0a002e
			public const int primary_material_dark = 2131361838;
			
			// aapt resource value: 0x7f0a002f
			public const int primary_material_light = 2131361839;
			
			// aapt resource value: 0x7f0a0030
			public const int primary_text_default_material_dark = 2131361840;
			
			// aapt resource value: 0x7f0a0031
			public const int primary_text_default_material_light = 2131361841;
			
			// aapt resource value: 0x7f0a0032
			public const int primary_text_disabled_material_dark = 2131361842;
			
			// aapt resource value: 0x7f0a0033
			public const int primary_text_disabled_material_light = 2131361843;
			
			// aapt resource value: 0x7f0a0034
			public const int ripple_material_dark = 2131361844;
			
			// aapt resource value: 0x7f0a0035
			public const int ripple_material_light = 2131361845;
			
			// aapt resource value: 0x7f0a0036
			public const int secondary_text_default_material_dark = 2131361846;
			
			// aapt resource value: 0x7f0a0037
			public const int secondary_text_default_material_light = 2131361847;
			
			// aapt resource value: 0x7f0a0038
			public const int secondary_text_disabled_material_dark = 2131361848;
			
			// aapt resource value: 0x7f0a0039
			public const int secondary_text_disabled_material_light = 2131361849;
			
			// aapt resource value: 0x7f0a003a
			public const int switch_thumb_disabled_material_dark = 2131361850;
			
			// aapt resource value: 0x7f0a003b
			public const int switch_thumb_disabled_material_light = 2131361851;
			
			// aapt resource value: 0x7f0a007e
			public const int switch_thumb_material_dark = 2131361918;
			
			// aapt resource value: 0x7f0a007f
			public const int switch_thumb_material_light = 2131361919;
			
			// aapt resource value: 0x7f0a003c
			public const int switch_thumb_normal_material_dark = 2131361852;
			
			// aapt resource value: 0x7f0a003d
			public const int switch_thumb_normal_material_light = 2131361853;
			
			// aapt resource value: 0x7f0a003e
			public const int tooltip_background_dark = 2131361854;
			
			// aapt resource value: 0x7f0a003f
			public const int tooltip_background_light = 2131361855;
			
			// aapt resource value: 0x7f0a0080
			public const int lytHeaderBG = 2131361920;
			
			static Color() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color() {
			}
		}
		
		public partial class Dimension {
			
			// aapt resource value: 0x7f070015
			public const int abc_action_bar_content_inset_material = 2131165205;
			
			// aapt resource value: 0x7f070016
			public const int abc_action_bar_content_inset_with_nav = 2131165206;
			
			// aapt resource value: 0x7f07000b
			public const int abc_action_bar_default_height_material = 2131165195;
			
			// aapt resource value: 0x7f070017
			public const int abc_action_bar_default_padding_end_material = 2131165207;
			
			// aapt resource value: 0x7f070018
			public const int abc_action_bar_default_padding_start_material = 2131165208;
			
			// aapt resource value: 0x7f07001a
			public const int abc_action_bar_elevation_material = 2131165210;
			
			// aapt resource value: 0x7f07001b
			public const int abc_action_bar_icon_vertical_padding_material = 2131165211;
			
			// aapt resource value: 0x7f07001c
			public const int abc_action_bar_overflow_padding_end_material = 2131165212;
			
			// aapt resource value: 0x7f07001d
			public const int abc_action_bar_overflow_padding_start_material = 2131165213;
			
			// aapt resource value: 0x7f07001e
			public const int abc_action_bar_stacked_max_height = 2131165214;
			
			// aapt resource value: 0x7f07001f
			public const int abc_action_bar_stacked_tab_max_width = 2131165215;
			
			// aapt resource value: 0x7f070020
			public const int abc_action_bar_subtitle_bottom_margin_material = 2131165216;
			
			// aapt resource value: 0x7f070021
			public const int abc_action_bar_subtitle_top_margin_material = 2131165217;
			
			// aapt resource value: 0x7f070022
			public const int abc_action_button_min_height_material = 2131165218;
			
			// aapt resource value: 0x7f070023
			public const int abc_action_button_min_width_material = 2131165219;
			
			// aapt resource value: 0x7f070024
			public const int abc_action_button_min_width_overflow_material = 2131165220;
			
			// aapt resource value: 0x7f07000a
			public const int abc_alert_dialog_button_bar_height = 2131165194;
			
			// aapt resource value: 0x7f070025
			public const int abc_alert_dialog_button_dimen = 2131165221;
			
			// aapt resource value: 0x7f070026
			public const int abc_button_inset_horizontal_material = 2131165222;
			
			// aapt resource value: 0x7f070027
			public const int abc_button_inset_vertical_material = 2131165223;
			
			// aapt resource value: 0x7f070028
			public const int abc_button_padding_horizontal_material = 2131165224;
			
			// aapt resource value: 0x7f070029
			public const int abc_button_padding_vertical_material = 2131165225;
			
			// aapt resource value: 0x7f07002a
			public const int abc_cascading_menus_min_smallest_width = 2131165226;
			
			// aapt resource value: 0x7f07000e
			public const int abc_config_prefDialogWidth = 2131165198;
			
			// aapt resource value: 0x7f07002b
			public const int abc_control_corner_material = 2131165227;
			
			// aapt resource value: 0x7f07002c
			public const int abc_control_inset_material = 2131165228;
			
			// aapt resource value: 0x7f07002d
			public const int abc_control_padding_material = 2131165229;
			
			// aapt resource value: 0x7f07002e
			public const int abc_dialog_corner_radius_material = 2131165230;
			
			// aapt resource value: 0x7f07000f
			public const int abc_dialog_fixed_height_major = 2131165199;
			
			// aapt resource value: 0x7f070010
			public const int abc_dialog_fixed_height_minor = 2131165200;
			
			// aapt resource value: 0x7f070011
			public const int abc_dialog_fixed_width_major = 2131165201;
			
			// aapt resource value: 0x7f070012
			public const int abc_dialog_fixed_width_minor = 2131165202;
			
			// aapt resource value: 0x7f07002f
			public const int abc_dialog_list_padding_bottom_no_buttons = 2131165231;
			
			// aapt resource value: 0x7f070030
			public const int abc_dialog_list_padding_top_no_title = 2131165232;
			
			// aapt resource value: 0x7f070013
			public const int abc_dialog_min_width_major = 2131165203;
			
			// aapt resource value: 0x7f070014
			public const int abc_dialog_min_width_minor = 2131165204;
			
			// aapt resource value: 0x7f070031
			public const int abc_dialog_padding_material = 2131165233;
			
			// aapt resource value: 0x7f070032
			public const int abc_dialog_padding_top_material = 2131165234;
			
			// aapt resource value: 0x7f070033
			public const int abc_dialog_title_divider_material = 2131165235;
			
			// aapt resource value: 0x7f070034
			public const int abc_disabled_alpha_material_dark = 2131165236;
			
			// aapt resource value: 0x7f070035
			public const int abc_disabled_alpha_material_light = 2131165237;
			
			// aapt resource value: 0x7f070036
			public const int abc_dropdownitem_icon_width = 2131165238;
			
			// aapt resource value: 0x7f070037
			public const int abc_dropdownitem_text_padding_left = 2131165239;
			
			// aapt resource value: 0x7f070038
			public const int abc_dropdownitem_text_padding_right = 2131165240;
			
			// aapt resource value: 0x7f070039
			public const int abc_edit_text_inset_bottom_material = 2131165241;
			
			// aapt resource value: 0x7f07003a
			public const int abc_edit_text_inset_horizontal_material = 2131165242;
			
			// aapt resource value: 0x7f07003b
			public const int abc_edit_text_inset_top_material = 2131165243;
			
			// aapt resource value: 0x7f07003c
			public const int abc_floating_window_z = 2131165244;
			
			// aapt resource value: 0x7f07003d
			public const int abc_list_item_padding_horizontal_material = 2131165245;
			
			// aapt resource value: 0x7f07003e
			public const int abc_panel_menu_list_width = 2131165246;
			
			// aapt resource value: 0x7f07003f
			public const int abc_progress_bar_height_material = 2131165247;
			
			// aapt resource value: 0x7f070040
			public const int abc_search_view_preferred_height = 2131165248;
			
			// aapt resource value: 0x7f070041
			public const int abc_search_view_preferred_width = 2131165249;
			
			// aapt resource value: 0x7f070042
			public const int abc_seekbar_track_background_height_material = 2131165250;
			
			// aapt resource value: 0x7f070043
			public const int abc_seekbar_track_progress_height_material = 2131165251;
			
			// aapt resource value: 0x7f070044
			public const int abc_select_dialog_padding_start_material = 2131165252;
			
			// aapt resource value: 0x7f070019
			public const int abc_switch_padding = 2131165209;
			
			// aapt resource value: 0x7f070045
			public const int abc_text_size_body_1_material = 2131165253;
			
			// aapt resource value: 0x7f070046
			public const int abc_text_size_body_2_material = 2131165254;
			
			// aapt resource value: 0x7f070047
			public const int abc_text_size_button_material = 2131165255;
			
			// aapt resource value: 0x7f070048
			public const int abc_text_size_caption_material = 2131165256;
			
			// aapt resource value: 0x7f070049
			public const int abc_text_size_display_1_material = 2131165257;
			
			// aapt resource value: 0x7f07004a
			public const int abc_text_size_display_2_material = 2131165258;
			
			// aapt resource value: 0x7f07004b
			public const int abc_text_size_display_3_material = 2131165259;
			
			// aapt resource value: 0x7f07004c
			public const int abc_text_size_display_4_material = 2131165260;
			
			// aapt resource value: 0x7f07004d
			public const int abc_text_size_headline_material = 2131165261;
			
			// aapt resource value: 0x7f07004e
			public const int abc_text_size_large_material = 2131165262;
			
			// aapt resource value: 0x7f07004f
			public const int abc_text_size_medium_material = 2131165263;
			
			// aapt resource value: 0x7f070050
			public const int abc_text_size_menu_header_material = 2131165264;
			
			// aapt resource value: 0x7f070051
			public const int abc_text_size_menu_material = 2131165265;
			
			// aapt resource value: 0x7f070052
			public const int abc_text_size_small_material = 2131165266;
			
			// aapt resource value: 0x7f070053
			public const int abc_text_size_subhead_material = 2131165267;
			
			// aapt resource value: 0x7f07000c
			public const int abc_text_size_subtitle_material_toolbar = 2131165196;
			
			// aapt resource value: 0x7f070054
			public const int abc_text_size_title_material = 2131165268;
			
			// aapt resource value: 0x7f07000d
			public const int abc_text_size_title_material_toolbar = 2131165197;
			
			// aapt resource value: 0x7f0700dc
			public const int activity_horizontal_margin = 2131165404;
			
			// aapt resource value: 0x7f0700dd
			public const int activity_vertical_margin = 2131165405;
			
			// aapt resource value: 0x7f0700df
			public const int app_defaultsize_h = 2131165407;
			
			// aapt resource value: 0x7f0700de
			public const int app_defaultsize_w = 2131165406;
			
			// aapt resource value: 0x7f0700e1
			public const int app_minimumsize_h = 2131165409;
			
			// aapt resource value: 0x7f0700e0
			public const int app_minimumsize_w = 2131165408;
			
			// aapt resource value: 0x7f070007
			public const int cardview_compat_inset_shadow = 2131165191;
			
			// aapt resource value: 0x7f070008
			public const int cardview_default_elevation = 2131165192;
			
			// aapt resource value: 0x7f070009
			public const int cardview_default_radius = 2131165193;
			
			// aapt resource value: 0x7f0700ca
			public const int compat_button_inset_horizontal_material = 2131165386;
			
			// aapt resource value: 0x7f0700cb
			public const int compat_button_inset_vertical_material = 2131165387;
			
			// aapt resource value: 0x7f0700cc
			public const int compat_button_padding_horizontal_material = 2131165388;
			
			// aapt resource value: 0x7f0700cd
			public const int compat_button_padding_vertical_material = 2131165389;
			
			// aapt resource value: 0x7f0700ce
			public const int compat_control_corner_material = 2131165390;
			
			// aapt resource value: 0x7f0700cf
			public const int compat_notification_large_icon_max_height = 2131165391;
			
			// aapt resource value: 0x7f0700d0
			public const int compat_notification_large_icon_max_width = 2131165392;
			
			// aapt resource value: 0x7f070006
			public const int default_gap = 2131165190;
			
			// aapt resource value: 0x7f070072
			public const int design_appbar_elevation = 2131165298;
			
			// aapt resource value: 0x7f070073
			public const int design_bottom_navigation_active_item_max_width = 2131165299;
			
			// aapt resource value: 0x7f070074
			public const int design_bottom_navigation_active_item_min_width = 2131165300;
			
			// aapt resource value: 0x7f070075
			public const int design_bottom_navigation_active_text_size = 2131165301;
			
			// aapt resource value: 0x7f070076
			public const int design_bottom_navigation_elevation = 2131165302;
			
			// aapt resource value: 0x7f070077
			public const int design_bottom_navigation_height = 2131165303;
			
			// aapt resource value: 0x7f070078
			public const int design_bottom_navigation_icon_size = 2131165304;
			
			// aapt resource value: 0x7f070079
			public const int design_bottom_navigation_item_max_width = 2131165305;
			
			// aapt resource value: 0x7f07007a
			public const int design_bottom_navigation_item_min_width = 2131165306;
			
			// aapt resource value: 0x7f07007b
			public const int design_bottom_navigation_margin = 2131165307;
			
			// aapt resource value: 0x7f07007c
			public const int design_bottom_navigation_shadow_height = 2131165308;
			
			// aapt resource value: 0x7f07007d
			public const int design_bottom_navigation_text_size = 2131165309;
			
			// aapt resource value: 0x7f07007e
			public const int design_bottom_sheet_modal_elevation = 2131165310;
			
			// aapt resource value: 0x7f07007f
			public const int design_bottom_sheet_peek_height_min = 2131165311;
			
			// aapt resource value: 0x7f070080
			public const int design_fab_border_width = 2131165312;
			
			// aapt resource value: 0x7f070081
			public const int design_fab_elevation = 2131165313;
			
			// aapt resource value: 0x7f070082
			public const int design_fab_image_size = 2131165314;
			
			// aapt resource value: 0x7f070083
			public const int design_fab_size_mini = 2131165315;
			
			// aapt resource value: 0x7f070084
			public const int design_fab_size_normal = 2131165316;
			
			// aapt resource value: 0x7f070085
			public const int design_fab_translation_z_hovered_focused = 2131165317;
			
			// aapt resource value: 0x7f070086
			public const int design_fab_translation_z_pressed = 2131165318;
			
			// aapt resource value: 0x7f070087
			public const int design_navigation_elevation = 2131165319;
			
			// aapt resource value: 0x7f070088
			public const int design_navigation_icon_padding = 2131165320;
			
			// aapt resource value: 0x7f070089
			public const int design_navigation_icon_size = 2131165321;
			
			// aapt resource value: 0x7f07008a
			public const int design_navigation_item_horizontal_padding = 2131165322;
			
			// aapt resource value: 0x7f07008b
			public const int design_navigation_item_icon_padding = 2131165323;
			
			// aapt resource value: 0x7f07006a
			public const int design_navigation_max_width = 2131165290;
			
			// aapt resource value: 0x7f07008c
			public const int design_navigation_padding_bottom = 2131165324;
			
			// aapt resource value: 0x7f07008d
			public const int design_navigation_separator_vertical_padding = 2131165325;
			
			// aapt resource value: 0x7f07006b
			public const int design_snackbar_action_inline_max_width = 2131165291;
			
			// aapt resource value: 0x7f07006c
			public const int design_snackbar_background_corner_radius = 2131165292;
			
			// aapt resource value: 0x7f07008e
			public const int design_snackbar_elevation = 2131165326;
			
			// aapt resource value: 0x7f07006d
			public const int design_snackbar_extra_spacing_horizontal = 2131165293;
			
			// aapt resource value: 0x7f07006e
			public const int design_snackbar_max_width = 2131165294;
			
			// aapt resource value: 0x7f07006f
			public const int design_snackbar_min_width = 2131165295;
			
			// aapt resource value: 0x7f07008f
			public const int design_snackbar_padding_horizontal = 2131165327;
			
			// aapt resource value: 0x7f070090
			public const int design_snackbar_padding_vertical = 2131165328;
			
			// aapt resource value: 0x7f070070
			public const int design_snackbar_padding_vertical_2lines = 2131165296;
			
			// aapt resource value: 0x7f070091
			public const int design_snackbar_text_size = 2131165329;
			
			// aapt resource value: 0x7f070092
			public const int design_tab_max_width = 2131165330;
			
			// aapt resource value: 0x7f070071
			public const int design_tab_scrollable_min_width = 2131165297;
			
			// aapt resource value: 0x7f070093
			public const int design_tab_text_size = 2131165331;
			
			// aapt resource value: 0x7f070094
			public const int design_tab_text_size_2line = 2131165332;
			
			// aapt resource value: 0x7f070095
			public const int design_textinput_caption_translate_y = 2131165333;
			
			// aapt resource value: 0x7f070055
			public const int disabled_alpha_material_dark = 2131165269;
			
			// aapt resource value: 0x7f070056
			public const int disabled_alpha_material_light = 2131165270;
			
			// aapt resource value: 0x7f070000
			public const int fastscroll_default_thickness = 2131165184;
			
			// aapt resource value: 0x7f070001
			public const int fastscroll_margin = 2131165185;
			
			// aapt resource value: 0x7f070002
			public const int fastscroll_minimum_range = 2131165186;
			
			// aapt resource value: 0x7f070057
			public const int highlight_alpha_material_colored = 2131165271;
			
			// aapt resource value: 0x7f070058
			public const int highlight_alpha_material_dark = 2131165272;
			
			// aapt resource value: 0x7f070059
			public const int highlight_alpha_material_light = 2131165273;
			
			// aapt resource value: 0x7f07005a
			public const int hint_alpha_material_dark = 2131165274;
			
			// aapt resource value: 0x7f07005b
			public const int hint_alpha_material_light = 2131165275;
			
			// aapt resource value: 0x7f07005c
			public const int hint_pressed_alpha_material_dark = 2131165276;
			
			// aapt resource value: 0x7f07005d
			public const int hint_pressed_alpha_material_light = 2131165277;
			
			// aapt resource value: 0x7f070003
			public const int item_touch_helper_max_drag_scroll_per_frame = 2131165187;
			
			// aapt resource value: 0x7f070004
			public const int item_touch_helper_swipe_escape_max_velocity = 2131165188;
			
			// aapt resource value: 0x7f070005
			public const int item_touch_helper_swipe_escape_velocity = 2131165189;
			
			// aapt resource value: 0x7f070096
			public const int mtrl_bottomappbar_fabOffsetEndMode = 2131165334;
			
			// aapt resource value: 0x7f070097
			public const int mtrl_bottomappbar_fab_cradle_margin = 2131165335;
			
			// aapt resource value: 0x7f070098
			public const int mtrl_bottomappbar_fab_cradle_rounded_corner_radius = 2131165336;
			
			// aapt resource value: 0x7f070099
			public const int mtrl_bottomappbar_fab_cradle_vertical_offset = 2131165337;
			
			// aapt resource value: 0x7f07009a
			public const int mtrl_bottomappbar_height = 2131165338;
			
			// aapt resource value: 0x7f07009b
			public const int mtrl_btn_corner_radius = 2131165339;
			
			// aapt resource value: 0x7f07009c
			public const int mtrl_btn_dialog_btn_min_width = 2131165340;
			
			// aapt resource value: 0x7f07009d
			public const int mtrl_btn_disabled_elevation = 2131165341;
			
			// aapt resource value: 0x7f07009e
			public const int mtrl_btn_disabled_z = 2131165342;
			
			// aapt resource value: 0x7f07009f
			public const int mtrl_btn_elevation = 2131165343;
			
			// aapt resource value: 0x7f0700a0
			public const int mtrl_btn_focused_z = 2131165344;
			
			// aapt resource value: 0x7f0700a1
			public const int mtrl_btn_hovered_z = 2131165345;
			
			// aapt resource value: 0x7f0700a2
			public const int mtrl_btn_icon_btn_padding_left = 2131165346;
			
			// aapt resource value: 0x7f0700a3
			public const int mtrl_btn_icon_padding = 2131165347;
			
			// aapt resource value: 0x7f0700a4
			public const int mtrl_btn_inset = 2131165348;
			
			// aapt resource value: 0x7f0700a5
			public const int mtrl_btn_letter_spacing = 2131165349;
			
			// aapt resource value: 0x7f0700a6
			public const int mtrl_btn_padding_bottom = 2131165350;
			
			// aapt resource value: 0x7f0700a7
			public const int mtrl_btn_padding_left = 2131165351;
			
			// aapt resource value: 0x7f0700a8
			public const int mtrl_btn_padding_right = 2131165352;
			
			// aapt resource value: 0x7f0700a9
			public const int mtrl_btn_padding_top = 2131165353;
			
			// aapt resource value: 0x7f0700aa
			public const int mtrl_btn_pressed_z = 2131165354;
			
			// aapt resource value: 0x7f0700ab
			public const int mtrl_btn_stroke_size = 2131165355;
			
			// aapt resource value: 0x7f0700ac
			public const int mtrl_btn_text_btn_icon_padding = 2131165356;
			
			// aapt resource value: 0x7f0700ad
			public const int mtrl_btn_text_btn_padding_left = 2131165357;
			
			// aapt resource value: 0x7f0700ae
			public const int mtrl_btn_text_btn_padding_right = 2131165358;
			
			// aapt resource value: 0x7f0700af
			public const int mtrl_btn_text_size = 2131165359;
			
			// aapt resource value: 0x7f0700b0
			public const int mtrl_btn_z = 2131165360;
			
			// aapt resource value: 0x7f0700b1
			public const int mtrl_card_elevation = 2131165361;
			
			// aapt resource value: 0x7f0700b2
			public const int mtrl_card_spacing = 2131165362;
			
			// aapt resource value: 0x7f0700b3
			public const int mtrl_chip_pressed_translation_z = 2131165363;
			
			// aapt resource value: 0x7f0700b4
			public const int mtrl_chip_text_size = 2131165364;
			
			// aapt resource value: 0x7f0700b5
			public const int mtrl_fab_elevation = 2131165365;
			
			// aapt resource value: 0x7f0700b6
			public const int mtrl_fab_translation_z_hovered_focused = 2131165366;
			
			// aapt resource value: 0x7f0700b7
			public const int mtrl_fab_translation_z_pressed = 2131165367;
			
			// aapt resource value: 0x7f0700b8
			public const int mtrl_navigation_elevation = 2131165368;
			
			// aapt resource value: 0x7f0700b9
			public const int mtrl_navigation_item_horizontal_padding = 2131165369;
			
			// aapt resource value: 0x7f0700ba
			public const int mtrl_navigation_item_icon_padding = 2131165370;
			
			// aapt resource value: 0x7f0700bb
			public const int mtrl_snackbar_background_corner_radius = 2131165371;
			
			// aapt resource value: 0x7f0700bc
			public const int mtrl_snackbar_margin = 2131165372;
			
			// aapt resource value: 0x7f0700bd
			public const int mtrl_textinput_box_bottom_offset = 2131165373;
			
			// aapt resource value: 0x7f0700be
			public const int mtrl_textinput_box_corner_radius_medium = 2131165374;
			
			// aapt resource value: 0x7f0700bf
			public const int mtrl_textinput_box_corner_radius_small = 2131165375;
			
			// aapt resource value: 0x7f0700c0
			public const int mtrl_textinput_box_label_cutout_padding = 2131165376;
			
			// aapt resource value: 0x7f0700c1
			public const int mtrl_textinput_box_padding_end = 2131165377;
			
			// aapt resource value: 0x7f0700c2
			public const int mtrl_textinput_box_stroke_width_default = 2131165378;
			
			// aapt resource value: 0x7f0700c3
			public const int mtrl_textinput_box_stroke_width_focused = 2131165379;
			
			// aapt resource value: 0x7f0700c4
			public const int mtrl_textinput_outline_box_expanded_padding = 2131165380;
			
			// aapt resource value: 0x7f0700c5
			public const int mtrl_toolbar_default_height = 2131165381;
			
			// aapt resource value: 0x7f0700d1
			public const int notification_action_icon_size = 2131165393;
			
			// aapt resource value: 0x7f0700d2
			public const int notification_action_text_size = 2131165394;
			
			// aapt resource value: 0x7f0700d3
			public const int notification_big_circle_margin = 2131165395;
			
			// aapt resource value: 0x7f0700c7
			public const int notification_content_margin_start = 2131165383;
			
			// aapt resource value: 0x7f0700d4
			public const int notification_large_icon_height = 2131165396;
			
			// aapt resource value: 0x7f0700d5
			public const int notification_large_icon_width = 2131165397;
			
			// aapt resource value: 0x7f0700c8
			public const int notification_main_column_padding_top = 2131165384;
			
			// aapt resource value: 0x7f0700c9
			public const int notification_media_narrow_margin = 2131165385;
			
			// aapt resource value: 0x7f0700d6
			public const int notification_right_icon_size = 2131165398;
			
			// aapt resource value: 0x7f0700c6
			public const int notification_right_side_padding_top = 2131165382;
			
			// aapt resource value: 0x7f0700d7
			public const int notification_small_icon_background_padding = 2131165399;
			
			// aapt resource value: 0x7f0700d8
			public const int notification_small_icon_size_as_large = 2131165400;
			
			// aapt resource value: 0x7f0700d9
			public const int notification_subtext_size = 2131165401;
			
			// aapt resource value: 0x7f0700da
			public const int notification_top_pad = 2131165402;
			
			// aapt resource value: 0x7f0700db
			public const int notification_top_pad_large_text = 2131165403;
			
			// aapt resource value: 0x7f070066
			public const int subtitle_corner_radius = 2131165286;
			
			// aapt resource value: 0x7f070067
			public const int subtitle_outline_width = 2131165287;
			
			// aapt resource value: 0x7f070068
			public const int subtitle_shadow_offset = 2131165288;
			
			// aapt resource value: 0x7f070069
			public const int subtitle_shadow_radius = 2131165289;
			
			// aapt resource value: 0x7f07005e
			public const int tooltip_corner_radius = 2131165278;
			
			// aapt resource value: 0x7f07005f
			public const int tooltip_horizontal_padding = 2131165279;
			
			// aapt resource value: 0x7f070060
			public const int tooltip_margin = 2131165280;
			
			// aapt resource value: 0x7f070061
			public const int tooltip_precise_anchor_extra_offset = 2131165281;
			
			// aapt resource value: 0x7f070062
			public const int tooltip_precise_anchor_threshold = 2131165282;
			
			// aapt resource value: 0x7f070063
			public const int tooltip_vertical_padding = 2131165283;
			
			// aapt resource value: 0x7f070064
			public const int tooltip_y_offset_non_touch = 2131165284;
			
			// aapt resource value: 0x7f070065
			public const int tooltip_y_offset_touch = 2131165285;
			
			static Dimension() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension() {
			}
		}
		
		public partial class Drawable {
			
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
			public const int abc_list_divider_material = 2130837544;
			
			// aapt resource value: 0x7f020029
			public const int abc_list_divider_mtrl_alpha = 2130837545;
			
			// aapt resource value: 0x7f02002a
			public const int abc_list_focused_holo = 2130837546;
			
			// aapt resource value: 0x7f02002b
			public const int abc_list_longpressed_holo = 2130837547;
			
			// aapt resource value: 0x7f02002c
			public const int abc_list_pressed_holo_dark = 2130837548;
			
			// aapt resource value: 0x7f02002d
			public const int abc_list_pressed_holo_light = 2130837549;
			
			// aapt resource value: 0x7f02002e
			public const int abc_list_selector_background_transition_holo_dark = 2130837550;
			
			// aapt resource value: 0x7f02002f
			public const int abc_list_selector_background_transition_holo_light = 2130837551;
			
			// aapt resource value: 0x7f020030
			public const int abc_list_selector_disabled_holo_dark = 2130837552;
			
			// aapt resource value: 0x7f020031
			public const int abc_list_selector_disabled_holo_light = 2130837553;
			
			// aapt resource value: 0x7f020032
			public const int abc_list_selector_holo_dark = 2130837554;
			
			// aapt resource value: 0x7f020033
			public const int abc_list_selector_holo_light = 2130837555;
			
			// aapt resource value: 0x7f020034
			public const int abc_menu_hardkey_panel_mtrl_mult = 2130837556;
			
			// aapt resource value: 0x7f020035
			public const int abc_popup_background_mtrl_mult = 2130837557;
			
			// aapt resource value: 0x7f020036
			public const int abc_ratingbar_indicator_material = 2130837558;
			
			// aapt resource value: 0x7f020037
			public const int abc_ratingbar_material = 2130837559;
			
			// aapt resource value: 0x7f020038
			public const int abc_ratingbar_small_material = 2130837560;
			
			// aapt resource value: 0x7f020039
			public const int abc_scrubber_control_off_mtrl_alpha = 2130837561;
			
			// aapt resource value: 0x7f02003a
			public const int abc_scrubber_control_to_pressed_mtrl_000 = 2130837562;
			
			// aapt resource value: 0x7f02003b
			public const int abc_scrubber_control_to_pressed_mtrl_005 = 2130837563;
			
			// aapt resource value: 0x7f02003c
			public const int abc_scrubber_primary_mtrl_alpha = 2130837564;
			
			// aapt resource value: 0x7f02003d
			public const int abc_scrubber_track_mtrl_alpha = 2130837565;
			
			// aapt resource value: 0x7f02003e
			public const int abc_seekbar_thumb_material = 2130837566;
			
			// aapt resource value: 0x7f02003f
			public const int abc_seekbar_tick_mark_material = 2130837567;
			
			// aapt resource value: 0x7f020040
			public const int abc_seekbar_track_material = 2130837568;
			
			// aapt resource value: 0x7f020041
			public const int abc_spinner_mtrl_am_alpha = 2130837569;
			
			// aapt resource value: 0x7f020042
			public const int abc_spinner_textfield_background_material = 2130837570;
			
			// aapt resource value: 0x7f020043
			public const int abc_switch_thumb_material = 2130837571;
			
			// aapt resource value: 0x7f020044
			public const int abc_switch_track_mtrl_alpha = 2130837572;
			
			// aapt resource value: 0x7f020045
			public const int abc_tab_indicator_material = 2130837573;
			
			// aapt resource value: 0x7f020046
			public const int abc_tab_indicator_mtrl_alpha = 2130837574;
			
			// aapt resource value: 0x7f020047
			public const int abc_text_cursor_material = 2130837575;
			
			// aapt resource value: 0x7f020048
			public const int abc_text_select_handle_left_mtrl_dark = 2130837576;
			
			// aapt resource value: 0x7f020049
			public const int abc_text_select_handle_left_mtrl_light = 2130837577;
			
			// aapt resource value: 0x7f02004a
			public const int abc_text_select_handle_middle_mtrl_dark = 2130837578;
			
			// aapt resource value: 0x7f02004b
			public const int abc_text_select_handle_middle_mtrl_light = 2130837579;
			
			// aapt resource value: 0x7f02004c
			public const int abc_text_select_handle_right_mtrl_dark = 2130837580;
			
			// aapt resource value: 0x7f02004d
			public const int abc_text_select_handle_right_mtrl_light = 2130837581;
			
			// aapt resource value: 0x7f02004e
			public const int abc_textfield_activated_mtrl_alpha = 2130837582;
			
			// aapt resource value: 0x7f02004f
			public const int abc_textfield_default_mtrl_alpha = 2130837583;
			
			// aapt resource value: 0x7f020050
			public const int abc_textfield_search_activated_mtrl_alpha = 2130837584;
			
			// aapt resource value: 0x7f020051
			public const int abc_textfield_search_default_mtrl_alpha = 2130837585;
			
			// aapt resource value: 0x7f020052
			public const int abc_textfield_search_material = 2130837586;
			
			// aapt resource value: 0x7f020053
			public const int abc_vector_test = 2130837587;
			
			// aapt resource value: 0x7f020054
			public const int about_us = 2130837588;
			
			// aapt resource value: 0x7f020055
			public const int alert_bell = 2130837589;
			
			// aapt resource value: 0x7f020056
			public const int app_settings = 2130837590;
			
			// aapt resource value: 0x7f020057
			public const int avd_hide_password = 2130837591;
			
			// aapt resource value: 0x7f020058
			public const int avd_show_password = 2130837592;
			
			// aapt resource value: 0x7f020059
			public const int buy_button_layout = 2130837593;
			
			// aapt resource value: 0x7f02005a
			public const int buy_button_layout_down = 2130837594;
			
			// aapt resource value: 0x7f02005b
			public const int buy_button_layout_up = 2130837595;
			
			// aapt resource value: 0x7f02005c
			public const int buy_sell_layout = 2130837596;
			
			// aapt resource value: 0x7f02005d
			public const int calculator = 2130837597;
			
			// aapt resource value: 0x7f02005e
			public const int change_pass = 2130837598;
			
			// aapt resource value: 0x7f02005f
			public const int chart = 2130837599;
			
			// aapt resource value: 0x7f020060
			public const int connected = 2130837600;
			
			// aapt resource value: 0x7f020061
			public const int contract_info = 2130837601;
			
			// aapt resource value: 0x7f020062
			public const int design_bottom_navigation_item_background = 2130837602;
			
			// aapt resource value: 0x7f020063
			public const int design_fab_background = 2130837603;
			
			// aapt resource value: 0x7f020064
			public const int design_ic_visibility = 2130837604;
			
			// aapt resource value: 0x7f020065
			public const int design_ic_visibility_off = 2130837605;
			
			// aapt resource value: 0x7f020066
			public const int design_password_eye = 2130837606;
			
			// aapt resource value: 0x7f020067
			public const int design_snackbar_background = 2130837607;
			
			// aapt resource value: 0x7f020068
			public const int dialog_corner = 2130837608;
			
			// aapt resource value: 0x7f020069
			public const int directory_icon = 2130837609;
			
			// aapt resource value: 0x7f02006a
			public const int directory_up = 2130837610;
			
			// aapt resource value: 0x7f02006b
			public const int disconnected = 2130837611;
			
			// aapt resource value: 0x7f02006c
			public const int downar = 2130837612;
			
			// aapt resource value: 0x7f02006d
			public const int valrodor = 2130837613;
			
			// aapt resource value: 0x7f02006e
			public const int file_icon = 2130837614;
			
			// aapt resource value: 0x7f02006f
			public const int formula = 2130837615;
			
			// aapt resource value: 0x7f020070
			public const int weltevia = 2130837616;
			
			// aapt resource value: 0x7f020071
			public const int green20 = 2130837617;
			
			// aapt resource value: 0x7f020072
			public const int grid_header_layout = 2130837618;
			
			// aapt resource value: 0x7f020073
			public const int ic_launcher = 2130837619;
			
			// aapt resource value: 0x7f020074
			public const int ic_mtrl_chip_checked_black = 2130837620;
			
			// aapt resource value: 0x7f020075
			public const int ic_mtrl_chip_checked_circle = 2130837621;
			
			// aapt resource value: 0x7f020076
			public const int ic_mtrl_chip_close_circle = 2130837622;
			
			// aapt resource value: 0x7f020077
			public const int logo = 2130837623;
			
			// aapt resource value: 0x7f020078
			public const int logo_small = 2130837624;
			
			// aapt resource value: 0x7f020079
			public const int logout = 2130837625;
			
			// aapt resource value: 0x7f02007a
			public const int mail25 = 2130837626;
			
			// aapt resource value: 0x7f02007b
			public const int MaketWatch100 = 2130837627;
			
			// aapt resource value: 0x7f02007c
			public const int market_watch = 2130837628;
			
			// aapt resource value: 0x7f02007d
			public const int mtrl_snackbar_background = 2130837629;
			
			// aapt resource value: 0x7f02007e
			public const int mtrl_tabs_default_indicator = 2130837630;
			
			// aapt resource value: 0x7f02007f
			public const int navigation_empty_icon = 2130837631;
			
			// aapt resource value: 0x7f020080
			public const int NetPosition100 = 2130837632;
			
			// aapt resource value: 0x7f020081
			public const int news = 2130837633;
			
			// aapt resource value: 0x7f020082
			public const int newweb = 2130837634;
			
			// aapt resource value: 0x7f020083
			public const int notification_action_background = 2130837635;
			
			// aapt resource value: 0x7f020084
			public const int notification_bg = 2130837636;
			
			// aapt resource value: 0x7f020085
			public const int notification_bg_low = 2130837637;
			
			// aapt resource value: 0x7f020086
			public const int notification_bg_low_normal = 2130837638;
			
			// aapt resource value: 0x7f020087
			public const int notification_bg_low_pressed = 2130837639;
			
			// aapt resource value: 0x7f020088
			public const int notification_bg_normal = 2130837640;
			
			// aapt resource value: 0x7f020089
			public const int notification_bg_normal_pressed = 2130837641;
			
			// aapt resource value: 0x7f02008a
			public const int notification_icon_background = 2130837642;
			
			// aapt resource value: 0x7f02008b
			public const int notification_tile_bg = 2130837643;
			
			// aapt resource value: 0x7f02008c
			public const int notify_panel_notification_icon_bg = 2130837644;
			
			// aapt resource value: 0x7f02008d
			public const int ok_done = 2130837645;
			
			// aapt resource value: 0x7f02008e
			public const int OrderBook100 = 2130837646;
			
			// aapt resource value: 0x7f02008f
			public const int red20 = 2130837647;
			
			// aapt resource value: 0x7f020090
			public const int Suvillance100 = 2130837648;
			
			// aapt resource value: 0x7f020091
			public const int tel30 = 2130837649;
			
			// aapt resource value: 0x7f020092
			public const int tooltip_frame_dark = 2130837650;
			
			// aapt resource value: 0x7f020093
			public const int tooltip_frame_light = 2130837651;
			
			// aapt resource value: 0x7f020094
			public const int trade_history = 2130837652;
			
			// aapt resource value: 0x7f020095
			public const int TradeBook100 = 2130837653;
			
			// aapt resource value: 0x7f020096
			public const int uparrow = 2130837654;
			
			// aapt resource value: 0x7f020097
			public const int website_title_corner = 2130837655;
			
			// aapt resource value: 0x7f020098
			public const int WhatsApp30 = 2130837656;
			
			// aapt resource value: 0x7f020099
			public const int notification_template_icon_bg = 2130837657;
			
			// aapt resource value: 0x7f02009a
			public const int notification_template_icon_low_bg = 2130837658;
			
			// aapt resource value: 0x7f02009b
			public const int avd_hide_password_1 = 2130837659;
			
			// aapt resource value: 0x7f02009c
			public const int avd_hide_password_2 = 2130837660;
			
			// aapt resource value: 0x7f02009d
			public const int avd_hide_password_3 = 2130837661;
			
			// aapt resource value: 0x7f02009e
			public const int avd_show_password_1 = 2130837662;
			
			// aapt resource value: 0x7f02009f
			public const int avd_show_password_2 = 2130837663;
			
			// aapt resource value: 0x7f0200a0
			public const int avd_show_password_3 = 2130837664;
			
			// aapt resource value: 0x7f0200a1
			public const int Green = 2130837665;
			
			// aapt resource value: 0x7f0200a2
			public const int Red = 2130837666;
			
			// aapt resource value: 0x7f0200a3
			public const int Yellow = 2130837667;
			
			// aapt resource value: 0x7f0200a4
			public const int arrow_black = 2130837668;
			
			// aapt resource value: 0x7f0200a5
			public const int arrow_red = 2130837669;
			
			// aapt resource value: 0x7f0200a6
			public const int blinkColor = 2130837670;
			
			// aapt resource value: 0x7f0200a7
			public const int cell_shape_headerchart = 2130837671;
			
			// aapt resource value: 0x7f0200a8
			public const int dir_icon = 2130837672;
			
			// aapt resource value: 0x7f0200a9
			public const int djpllogo = 2130837673;
			
			// aapt resource value: 0x7f0200aa
			public const int doc_icon = 2130837674;
			
			// aapt resource value: 0x7f0200ab
			public const int header_background = 2130837675;
			
			// aapt resource value: 0x7f0200ac
			public const int pdf_icon = 2130837676;
			
			// aapt resource value: 0x7f0200ad
			public const int rec_header_color = 2130837677;
			
			// aapt resource value: 0x7f0200ae
			public const int tabIconMessages = 2130837678;
			
			// aapt resource value: 0x7f0200af
			public const int tabIconNews = 2130837679;
			
			// aapt resource value: 0x7f0200b0
			public const int tabIconProductSettings = 2130837680;
			
			// aapt resource value: 0x7f0200b1
			public const int tabIconSettings = 2130837681;
			
			// aapt resource value: 0x7f0200b2
			public const int tabIconWindow = 2130837682;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
	}
}
#pragma warning restore 1591
