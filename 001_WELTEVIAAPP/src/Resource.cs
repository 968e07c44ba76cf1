#pragma warning disable 1591

namespace WELTEVIA.APP
{
	public partial class Resource
	{
		
		/// <summary>
		/// Each id packs three fields: the top byte is the package (0x7f for the app), the next
		/// byte is the resource type, and the low 16 bits are the entry index within that type. All
		/// layouts share type 0x03, so 0x7f030000 = 127*16777216 + 3*65536 + 0 = 2130903040. The
		/// decimal value and the hex in each comment must stay in step. The ids are const, so the
		/// compiler copies them into every caller. If a value changes, every assembly that reads it
		/// must be rebuilt, or it keeps the old number.
		/// </summary>
		public class Layout
		{
			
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
			public const int abc_cascading_menu_item_layout = 2130903051;
			
			// aapt resource value: 0x7f03000c
			public const int abc_dialog_title_material = 2130903052;
			
			// aapt resource value: 0x7f03000d
			public const int abc_expanded_menu_layout = 2130903053;
			
			// aapt resource value: 0x7f03000e
			public const int abc_list_menu_item_checkbox = 2130903054;
			
			// aapt resource value: 0x7f03000f
			public const int abc_list_menu_item_icon = 2130903055;
			
			// aapt resource value: 0x7f030010
			public const int abc_list_menu_item_layout = 2130903056;
			
			// aapt resource value: 0x7f030011
			public const int abc_list_menu_item_radio = 2130903057;
			
			// aapt resource value: 0x7f030012
			public const int abc_popup_menu_header_item_layout = 2130903058;
			
			// aapt resource value: 0x7f030013
			public const int abc_popup_menu_item_layout = 2130903059;
			
			// aapt resource value: 0x7f030014
			public const int abc_screen_content_include = 2130903060;
			
			// aapt resource value: 0x7f030015
			public const int abc_screen_simple = 2130903061;
			
			// aapt resource value: 0x7f030016
			public const int abc_screen_simple_overlay_action_mode = 2130903062;
			
			// aapt resource value: 0x7f030017
			public const int abc_screen_toolbar = 2130903063;
			
			// aapt resource value: 0x7f030018
			public const int abc_search_dropdown_item_icons_2line = 2130903064;
			
			// aapt resource value: 0x7f030019
			public const int abc_search_view = 2130903065;
			
			// aapt resource value: 0x7f03001a
			public const int abc_select_dialog_material = 2130903066;
			
			// aapt resource value: 0x7f03001b
			public const int abc_tooltip = 2130903067;
			
			// aapt resource value: 0x7f03001c
			public const int activity_about_us = 2130903068;
			
			// aapt resource value: 0x7f03001d
			public const int activity_explorer = 2130903069;
			
			// aapt resource value: 0x7f03001e
			public const int activity_first = 2130903070;
			
			// aapt resource value: 0x7f03001f
			public const int activity_login = 2130903071;
			
			// aapt resource value: 0x7f030020
			public const int activity_main = 2130903072;
			
			// aapt resource value: 0x7f030021
			public const int activity_mdi = 2130903073;
			
			// aapt resource value: 0x7f030022
			public const int activity_news = 2130903074;
			
			// aapt resource value: 0x7f030023
			public const int activity_settings = 2130903075;
			
			// aapt resource value: 0x7f030024
			public const int activity_splash = 2130903076;
			
			// aapt resource value: 0x7f030025
			public const int activity_website = 2130903077;
			
			// aapt resource value: 0x7f030026
			public const int app_bar = 2130903078;
			
			// aapt resource value: 0x7f030027
			public const int change_password = 2130903079;
			
			// aapt resource value: 0x7f030028
			public const int connecting_dialog = 2130903080;
			
			// aapt resource value: 0x7f030029
			public const int contact_us_layout = 2130903081;
			
			// aapt resource value: 0x7f03002a
			public const int design_bottom_navigation_item = 2130903082;
			
			// aapt resource value: 0x7f03002b
			public const int design_bottom_sheet_dialog = 2130903083;
			
			// aapt resource value: 0x7f03002c
			public const int design_layout_snackbar = 2130903084;
			
			// aapt resource value: 0x7f03002d
			public const int design_layout_snackbar_include = 2130903085;
			
			// aapt resource value: 0x7f03002e
			public const int design_layout_tab_icon = 2130903086;
			
			// aapt resource value: 0x7f03002f
			public const int design_layout_tab_text = 2130903087;
			
			// aapt resource value: 0x7f030030
			public const int design_menu_item_action_area = 2130903088;
			
			// aapt resource value: 0x7f030031
			public const int design_navigation_item = 2130903089;
			
			// aapt resource value: 0x7f030032
			public const int design_navigation_item_header = 2130903090;
			
			// aapt resource value: 0x7f030033
			public const int design_navigation_item_separator = 2130903091;
			
			// aapt resource value: 0x7f030034
			public const int design_navigation_item_subheader = 2130903092;
			
			// aapt resource value: 0x7f030035
			public const int design_navigation_menu = 2130903093;
			
			// aapt resource value: 0x7f030036
			public const int design_navigation_menu_item = 2130903094;
			
			// aapt resource value: 0x7f030037
			public const int design_text_input_password_icon = 2130903095;
			
			// aapt resource value: 0x7f030038
			public const int explorer_row_layout = 2130903096;
			
			// aapt resource value: 0x7f030039
			public const int forgot_password = 2130903097;
			
			// aapt resource value: 0x7f03003a
			public const int header_drawer_layout = 2130903098;
			
			// aapt resource value: 0x7f03003b
			public const int marketwatch_layout = 2130903099;
			
			// aapt resource value: 0x7f03003c
			public const int marketwatch_row_layout = 2130903100;
			
			// aapt resource value: 0x7f03003d
			public const int modify_trade_remark = 2130903101;
			
			// aapt resource value: 0x7f03003e
			public const int move_symbol_layout = 2130903102;
			
			// aapt resource value: 0x7f03003f
			public const int move_symbol_row_layout = 2130903103;
			
			// aapt resource value: 0x7f030040
			public const int mtrl_layout_snackbar = 2130903104;
			
			// aapt resource value: 0x7f030041
			public const int mtrl_layout_snackbar_include = 2130903105;
			
			// aapt resource value: 0x7f030042
			public const int net_position_layout = 2130903106;
			
			// aapt resource value: 0x7f030043
			public const int net_position_row_layout = 2130903107;
			
			// aapt resource value: 0x7f030044
			public const int news_detail_layout = 2130903108;
			
			// aapt resource value: 0x7f030045
			public const int news_row_layout = 2130903109;
			
			// aapt resource value: 0x7f030046
			public const int notification_action = 2130903110;
			
			// aapt resource value: 0x7f030047
			public const int notification_action_tombstone = 2130903111;
			
			// aapt resource value: 0x7f030048
			public const int notification_media_action = 2130903112;
			
			// aapt resource value: 0x7f030049
			public const int notification_media_cancel_action = 2130903113;
			
			// aapt resource value: 0x7f03004a
			public const int notification_template_big_media = 2130903114;
			
			// aapt resource value: 0x7f03004b
			public const int notification_template_big_media_custom = 2130903115;
			
			// aapt resource value: 0x7f03004c
			public const int notification_template_big_media_narrow = 2130903116;
			
			// aapt resource value: 0x7f03004d
			public const int notification_template_big_media_narrow_custom = 2130903117;
			
			// aapt resource value: 0x7f03004e
			public const int notification_template_custom_big = 2130903118;
			
			// aapt resource value: 0x7f03004f
			public const int notification_template_icon_group = 2130903119;
			
			// aapt resource value: 0x7f030050
			public const int notification_template_lines_media = 2130903120;
			
			// aapt resource value: 0x7f030051
			public const int notification_template_media = 2130903121;
			
			// aapt resource value: 0x7f030052
			public const int notification_template_media_custom = 2130903122;
			
			// aapt resource value: 0x7f030053
			public const int notification_template_part_chronometer = 2130903123;
			
			// aapt resource value: 0x7f030054
			public const int notification_template_part_time = 2130903124;
			
			// aapt resource value: 0x7f030055
			public const int order_book_layout = 2130903125;
			
			// aapt resource value: 0x7f030056
			public const int order_book_row_layout = 2130903126;
			
			// aapt resource value: 0x7f030057
			public const int order_entry_layout = 2130903127;
			
			// aapt resource value: 0x7f030058
			public const int reset_password = 2130903128;
			
			// aapt resource value: 0x7f030059
			public const int select_dialog_item_material = 2130903129;
			
			// aapt resource value: 0x7f03005a
			public const int select_dialog_multichoice_material = 2130903130;
			
			// aapt resource value: 0x7f03005b
			public const int select_dialog_singlechoice_material = 2130903131;
			
			// aapt resource value: 0x7f03005c
			public const int support_simple_spinner_dropdown_item = 2130903132;
			
			// aapt resource value: 0x7f03005d
			public const int surveillance_layout = 2130903133;
			
			// aapt resource value: 0x7f03005e
			public const int surveillance_row_layout = 2130903134;
			
			// aapt resource value: 0x7f03005f
			public const int symbol_info_layout = 2130903135;
			
			// aapt resource value: 0x7f030060
			public const int tab_icon_layout = 2130903136;
			
			// aapt resource value: 0x7f030061
			public const int tab_layout = 2130903137;
			
			// aapt resource value: 0x7f030062
			public const int ticker_layout = 2130903138;
			
			// aapt resource value: 0x7f030063
			public const int trade_book_layout = 2130903139;
			
			// aapt resource value: 0x7f030064
			public const int trade_book_row_layout = 2130903140;
			
			// aapt resource value: 0x7f030065
			public const int trading_switch_layout = 2130903141;
			
			// aapt resource value: 0x7f030066
			public const int website_row_layout = 2130903142;
			
			// aapt resource value: 0x7f030067
			public const int ChangePassword = 2130903143;
			
			// aapt resource value: 0x7f030068
			public const int Connecting = 2130903144;
			
			// aapt resource value: 0x7f030069
			public const int ContactUs = 2130903145;
			
			// aapt resource value: 0x7f03006a
			public const int ExplorerRow = 2130903146;
			
			// aapt resource value: 0x7f03006b
			public const int FragmentSurveillance = 2130903147;
			
			// aapt resource value: 0x7f03006c
			public const int GridFragment = 2130903148;
			
			// aapt resource value: 0x7f03006d
			public const int Item_Surveiillance = 2130903149;
			
			// aapt resource value: 0x7f03006e
			public const int Item_TradeBook = 2130903150;
			
			// aapt resource value: 0x7f03006f
			public const int MarketWatchRow = 2130903151;
			
			// aapt resource value: 0x7f030070
			public const int MoveSymbol = 2130903152;
			
			// aapt resource value: 0x7f030071
			public const int Movesymbol = 2130903153;
			
			// aapt resource value: 0x7f030072
			public const int NetPositionRow = 2130903154;
			
			// aapt resource value: 0x7f030073
			public const int OrderBook = 2130903155;
			
			// aapt resource value: 0x7f030074
			public const int PriceRow = 2130903156;
			
			// aapt resource value: 0x7f030075
			public const int SearchTabLayout = 2130903157;
			
			// aapt resource value: 0x7f030076
			public const int Settings = 2130903158;
			
			// aapt resource value: 0x7f030077
			public const int Splash = 2130903159;
			
			// aapt resource value: 0x7f030078
			public const int SurveillanceGridHeaderItem = 2130903160;
			
			// aapt resource value: 0x7f030079
			public const int WELTEVIATabItem = 2130903161;
			
			// aapt resource value: 0x7f03007a
			public const int WebSite = 2130903162;
			
			// aapt resource value: 0x7f03007b
			public const int about_us = 2130903163;
			
			// aapt resource value: 0x7f03007c
			public const int explorer = 2130903164;
			
			// aapt resource value: 0x7f03007d
			public const int fragment_order_book = 2130903165;
			
			// aapt resource value: 0x7f03007e
			public const int include_row_item_ob = 2130903166;
			
			// aapt resource value: 0x7f03007f
			public const int layout_ForgotPassword = 2130903167;
			
			// aapt resource value: 0x7f030080
			public const int layout_LoginActivity = 2130903168;
			
			// aapt resource value: 0x7f030081
			public const int layout_ResetPassword = 2130903169;
			
			// aapt resource value: 0x7f030082
			public const int layout_trade_book = 2130903170;
			
			// aapt resource value: 0x7f030083
			public const int layout_tradebook_header_rows = 2130903171;
			
			// aapt resource value: 0x7f030084
			public const int lv_news = 2130903172;
			
			// aapt resource value: 0x7f030085
			public const int main = 2130903173;
			
			// aapt resource value: 0x7f030086
			public const int market_watch = 2130903174;
			
			// aapt resource value: 0x7f030087
			public const int move_symbol = 2130903175;
			
			// aapt resource value: 0x7f030088
			public const int movedialog = 2130903176;
			
			// aapt resource value: 0x7f030089
			public const int news = 2130903177;
			
			// aapt resource value: 0x7f03008a
			public const int newsDialogs = 2130903178;
			
			// aapt resource value: 0x7f03008b
			public const int popupSymbolInfo = 2130903179;
			
			// aapt resource value: 0x7f03008c
			public const int popup_modify_remark = 2130903180;
			
			// aapt resource value: 0x7f03008d
			public const int popup_move_symbol = 2130903181;
			
			// aapt resource value: 0x7f03008e
			public const int textview_middle = 2130903182;
			
			/// <summary>
			/// The static constructor runs before the first access to a static member of the class
			/// that is not const. Const ids are copied inline, so reading one alone may never
			/// trigger this constructor.
			/// </summary>
			static Layout()
			{
				// Asks the Xamarin.Android runtime to refresh resource id values at run time, so
				// that ids seen by referenced library assemblies match this app's final table. It
				// runs once per class. Layout, Menu and String each make the same call, so
				// whichever class is touched first triggers it.
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			/// <summary>
			/// The private constructor keeps anyone from creating an instance. The class serves
			/// only as a namespace of id constants.
			/// </summary>
			private Layout()
			{
			}
		}
		
		/// <summary>
		/// Menu ids use type byte 0x0f, so they start at 0x7f0f0000 = 127*16777216 + 15*65536 =
		/// 2131689472 and count up by one per menu. For example, tradebook_menu at index 8 is
		/// 2131689480. Each id here must be passed to a menu inflater, not to a layout inflater.
		/// The type byte is what tells the resource system which table to look in.
		/// </summary>
		public class Menu
		{
			
			// aapt resource value: 0x7f0f0000
			public const int explorer_menu = 2131689472;
			
			// aapt resource value: 0x7f0f0001
			public const int marketwatch_menu = 2131689473;
			
			// aapt resource value: 0x7f0f0002
			public const int nav_menu = 2131689474;
			
			// aapt resource value: 0x7f0f0003
			public const int netposition_menu = 2131689475;
			
			// aapt resource value: 0x7f0f0004
			public const int news_menu = 2131689476;
			
			// aapt resource value: 0x7f0f0005
			public const int orderbook_menu = 2131689477;
			
			// aapt resource value: 0x7f0f0006
			public const int settings_menu = 2131689478;
			
			// aapt resource value: 0x7f0f0007
			public const int surveillance_menu = 2131689479;
			
			// aapt resource value: 0x7f0f0008
			public const int tradebook_menu = 2131689480;
			
			// aapt resource value: 0x7f0f0009
			public const int FontSize_MoveColumn_Menu = 2131689481;
			
			// aapt resource value: 0x7f0f000a
			public const int Menu_Explorer = 2131689482;
			
			// aapt resource value: 0x7f0f000b
			public const int SettingsMenu = 2131689483;
			
			// aapt resource value: 0x7f0f000c
			public const int contextmenu = 2131689484;
			
			// aapt resource value: 0x7f0f000d
			public const int menu_common_option = 2131689485;
			
			// aapt resource value: 0x7f0f000e
			public const int order_menu = 2131689486;
			
			// aapt resource value: 0x7f0f000f
			public const int tradebook = 2131689487;
			
			/// <summary>
			/// Same pattern as Layout: this runs the runtime id refresh before the first access to
			/// a member of Menu that is not const.
			/// </summary>
			static Menu()
			{
				// The call is repeated in every nested class so the refresh does not depend on
				// which resource kind is touched first.
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			/// <summary>
			/// The private constructor blocks instances. Only the constants are meant to be used.
			/// </summary>
			private Menu()
			{
			}
		}
		
		/// <summary>
		/// String ids use type byte 0x0b, so 0x7f0b0000 = 127*16777216 + 11*65536 = 2131427328. The
		/// fields are listed in ordinal name order, not id order: uppercase names such as
		/// Loadin_pleaseWait (0x7f0b003d) and UserName (0x7f0b003a) sort ahead of the lowercase
		/// abc_ entries. So the position of a field says nothing about its id, and gaps in the
		/// sequence are expected. Within one type every index must be unique. Two names with the
		/// same low 16 bits would resolve to the same text.
		/// </summary>
		public class String
		{
			
			// aapt resource value: 0x7f0b003d
			public const int Loadin_pleaseWait = 2131427389;
			
			// aapt resource value: 0x7f0b003a
			public const int UserName = 2131427386;
			
			// aapt resource value: 0x7f0b0040
			public const int ZeroText = 2131427392;
			
			// aapt resource value: 0x7f0b0000
			public const int abc_action_bar_home_description = 2131427328;
			
			// aapt resource value: 0x7f0b0001
			public const int abc_action_bar_up_description = 2131427329;
			
			// aapt resource value: 0x7f0b0002
			public const int abc_action_menu_overflow_description = 2131427330;
			
			// aapt resource value: 0x7f0b0003
			public const int abc_action_mode_done = 2131427331;
			
			// aapt resource value: 0x7f0b0004
			public const int abc_activity_chooser_view_see_all = 2131427332;
			
			// aapt resource value: 0x7f0b0005
			public const int abc_activitychooserview_choose_application = 2131427333;
			
			// aapt resource value: 0x7f0b0006
			public const int abc_capital_off = 2131427334;
			
			// aapt resource value: 0x7f0b0007
			public const int abc_capital_on = 2131427335;
			
			// aapt resource value: 0x7f0b001c
			public const int abc_font_family_body_1_material = 2131427356;
			
			// aapt resource value: 0x7f0b001d
			public const int abc_font_family_body_2_material = 2131427357;
			
			// aapt resource value: 0x7f0b001e
			public const int abc_font_family_button_material = 2131427358;
			
			// aapt resource value: 0x7f0b001f
			public const int abc_font_family_caption_material = 2131427359;
			
			// aapt resource value: 0x7f0b0020
			public const int abc_font_family_display_1_material = 2131427360;
			
			// aapt resource value: 0x7f0b0021
			public const int abc_font_family_display_2_material = 2131427361;
			
			// aapt resource value: 0x7f0b0022
			public const int abc_font_family_display_3_material = 2131427362;
			
			// aapt resource value: 0x7f0b0023
			public const int abc_font_family_display_4_material = 2131427363;
			
			// aapt resource value: 0x7f0b0024
			public const int abc_font_family_headline_material = 2131427364;
			
			// aapt resource value: 0x7f0b0025
			public const int abc_font_family_menu_material = 2131427365;
			
			// aapt resource value: 0x7f0b0026
			public const int abc_font_family_subhead_material = 2131427366;
			
			// aapt resource value: 0x7f0b0027
			public const int abc_font_family_title_material = 2131427367;
			
			// aapt resource value: 0x7f0b0008
			public const int abc_menu_alt_shortcut_label = 2131427336;
			
			// aapt resource value: 0x7f0b0009
			public const int abc_menu_ctrl_shortcut_label = 2131427337;
			
			// aapt resource value: 0x7f0b000a
			public const int abc_menu_delete_shortcut_label = 2131427338;
			
			// aapt resource value: 0x7f0b000b
			public const int abc_menu_enter_shortcut_label = 2131427339;
			
			// aapt resource value: 0x7f0b000c
			public const int abc_menu_function_shortcut_label = 2131427340;
			
			// aapt resource value: 0x7f0b000d
			public const int abc_menu_meta_shortcut_label = 2131427341;
			
			// aapt resource value: 0x7f0b000e
			public const int abc_menu_shift_shortcut_label = 2131427342;
			
			// aapt resource value: 0x7f0b000f
			public const int abc_menu_space_shortcut_label = 2131427343;
			
			// aapt resource value: 0x7f0b0010
			public const int abc_menu_sym_shortcut_label = 2131427344;
			
			// aapt resource value: 0x7f0b0011
			public const int abc_prepend_shortcut_label = 2131427345;
			
			// aapt resource value: 0x7f0b0012
			public const int abc_search_hint = 2131427346;
			
			// aapt resource value: 0x7f0b0013
			public const int abc_searchview_description_clear = 2131427347;
			
			// aapt resource value: 0x7f0b0014
			public const int abc_searchview_description_query = 2131427348;
			
			// aapt resource value: 0x7f0b0015
			public const int abc_searchview_description_search = 2131427349;
			
			// aapt resource value: 0x7f0b0016
			public const int abc_searchview_description_submit = 2131427350;
			
			// aapt resource value: 0x7f0b0017
			public const int abc_searchview_description_voice = 2131427351;
			
			// aapt resource value: 0x7f0b0018
			public const int abc_shareactionprovider_share_with = 2131427352;
			
			// aapt resource value: 0x7f0b0019
			public const int abc_shareactionprovider_share_with_application = 2131427353;
			
			// aapt resource value: 0x7f0b001a
			public const int abc_toolbar_collapse_description = 2131427354;
			
			// aapt resource value: 0x7f0b0054
			public const int address_text = 2131427412;
			
			// aapt resource value: 0x7f0b0046
			public const int admin_id_text = 2131427398;
			
			// aapt resource value: 0x7f0b0036
			public const int app_name = 2131427382;
			
			// aapt resource value: 0x7f0b0037
			public const int app_versionName = 2131427383;
			
			// aapt resource value: 0x7f0b0028
			public const int appbar_scrolling_view_behavior = 2131427368;
			
			// aapt resource value: 0x7f0b003f
			public const int auto_login_text = 2131427391;
			
			// aapt resource value: 0x7f0b0029
			public const int bottom_sheet_behavior = 2131427369;
			
			// aapt resource value: 0x7f0b0052
			public const int cancel_limit_text = 2131427410;
			
			// aapt resource value: 0x7f0b002a
			public const int character_counter_content_description = 2131427370;
			
			// aapt resource value: 0x7f0b002b
			public const int character_counter_pattern = 2131427371;
			
			// aapt resource value: 0x7f0b004b
			public const int close_drawer = 2131427403;
			
			// aapt resource value: 0x7f0b0056
			public const int djplspot_desc_text = 2131427414;
			
			// aapt resource value: 0x7f0b0051
			public const int edit_limit_text = 2131427409;
			
			// aapt resource value: 0x7f0b0044
			public const int error_field_current_mismatch_password = 2131427396;
			
			// aapt resource value: 0x7f0b0043
			public const int error_field_mismatch_password = 2131427395;
			
			// aapt resource value: 0x7f0b0042
			public const int error_field_required = 2131427394;
			
			// aapt resource value: 0x7f0b0045
			public const int error_field_too_short_password = 2131427397;
			
			// aapt resource value: 0x7f0b002c
			public const int fab_transformation_scrim_behavior = 2131427372;
			
			// aapt resource value: 0x7f0b002d
			public const int fab_transformation_sheet_behavior = 2131427373;
			
			// aapt resource value: 0x7f0b002e
			public const int hide_bottom_view_on_scroll_behavior = 2131427374;
			
			// aapt resource value: 0x7f0b0048
			public const int label_confirm_password_text = 2131427400;
			
			// aapt resource value: 0x7f0b0047
			public const int label_new_password_text = 2131427399;
			
			// aapt resource value: 0x7f0b003b
			public const int loggingIn_Message = 2131427387;
			
			// aapt resource value: 0x7f0b0055
			public const int member_of_exchenge_text = 2131427413;
			
			// aapt resource value: 0x7f0b0053
			public const int modify_trade_text = 2131427411;
			
			// aapt resource value: 0x7f0b002f
			public const int mtrl_chip_close_icon_content_description = 2131427375;
			
			// aapt resource value: 0x7f0b004a
			public const int open_drawer = 2131427402;
			
			// aapt resource value: 0x7f0b0030
			public const int password_toggle_content_description = 2131427376;
			
			// aapt resource value: 0x7f0b0031
			public const int path_password_eye = 2131427377;
			
			// aapt resource value: 0x7f0b0032
			public const int path_password_eye_mask_strike_through = 2131427378;
			
			// aapt resource value: 0x7f0b0033
			public const int path_password_eye_mask_visible = 2131427379;
			
			// aapt resource value: 0x7f0b0034
			public const int path_password_strike_through = 2131427380;
			
			// aapt resource value: 0x7f0b003c
			public const int processing_Message = 2131427388;
			
			// aapt resource value: 0x7f0b0057
			public const int promoters_text = 2131427415;
			
			// aapt resource value: 0x7f0b0041
			public const int prompt_password = 2131427393;
			
			// aapt resource value: 0x7f0b001b
			public const int search_menu_title = 2131427355;
			
			// aapt resource value: 0x7f0b0035
			public const int status_bar_notification_info_overflow = 2131427381;
			
			// aapt resource value: 0x7f0b004c
			public const int tab_title_marketwatch = 2131427404;
			
			// aapt resource value: 0x7f0b004f
			public const int tab_title_netposition = 2131427407;
			
			// aapt resource value: 0x7f0b004d
			public const int tab_title_orderbook = 2131427405;
			
			// aapt resource value: 0x7f0b0050
			public const int tab_title_surveillance = 2131427408;
			
			// aapt resource value: 0x7f0b004e
			public const int tab_title_tradebook = 2131427406;
			
			// aapt resource value: 0x7f0b0049
			public const int text_confirm = 2131427401;
			
			// aapt resource value: 0x7f0b003e
			public const int title_activity_home = 2131427390;
			
			// aapt resource value: 0x7f0b0038
			public const int title_activity_login = 2131427384;
			
			// aapt resource value: 0x7f0b0039
			public const int title_activity_splash = 2131427385;
			
			// aapt resource value: 0x7f0b0058
			public const int Error_field_required = 2131427416;
			
			// aapt resource value: 0x7f0b0059
			public const int Error_password_compare = 2131427417;
			
			// aapt resource value: 0x7f0b005a
			public const int Error_password_length = 2131427418;
			
			// aapt resource value: 0x7f0b005b
			public const int Error_valid_password = 2131427419;
			
			// aapt resource value: 0x7f0b005c
			public const int error_field_confirm_password_not_match = 2131427420;
			
			// aapt resource value: 0x7f0b005d
			public const int error_min_password = 2131427421;
			
			// aapt resource value: 0x7f0b005e
			public const int lbl_modify_remark = 2131427422;
			
			// aapt resource value: 0x7f0b005f
			public const int tabTitleMessages = 2131427423;
			
			// aapt resource value: 0x7f0b0060
			public const int tabTitleNews = 2131427424;
			
			// aapt resource value: 0x7f0b0061
			public const int tabTitleProductSettings = 2131427425;
			
			// aapt resource value: 0x7f0b0062
			public const int tabTitleSettings = 2131427426;
			
			// aapt resource value: 0x7f0b0063
			public const int tabTitleWindow = 2131427427;
			
			// aapt resource value: 0x7f0b0064
			public const int txtCancel = 2131427428;
			
			// aapt resource value: 0x7f0b0065
			public const int txtModify = 2131427429;
			
			// aapt resource value: 0x7f0b0066
			public const int version = 2131427430;
			
			/// <summary>
			/// Same pattern as the other nested classes: the runtime id refresh runs before the
			/// first access to a member of String that is not const.
			/// </summary>
			static String()
			{
				// This keeps string ids used across assemblies in step with the values packaged in
				// the app, just like the calls in Layout and Menu.
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			/// <summary>
			/// The private constructor prevents instances. String here is this nested class, not
			/// System.String, so code inside Resource that means the framework type must write
			/// System.String or string.
			/// </summary>
			private String()
			{
			}
		}
	}
}
#pragma warning restore 1591
