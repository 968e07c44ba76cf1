#pragma warning disable 1591

namespace WELTEVIA.APP {
	
	
	public partial class Resource {
		
		public class Id {
			
			public const int ALT = 2131230794;
			
			public const int CTRL = 2131230795;
			
			public const int FUNCTION = 2131230796;
			
			public const int LogoImage = 2131230887;
			
			public const int META = 2131230797;
			
			public const int SHIFT = 2131230798;
			
			public const int SYM = 2131230799;
			
			public const int action0 = 2131231048;
			
			public const int action_bar = 2131230865;
			
			public const int action_bar_activity_content = 2131230721;
			
			public const int action_bar_container = 2131230864;
			
			public const int action_bar_root = 2131230860;
			
			public const int action_bar_spinner = 2131230722;
			
			public const int action_bar_subtitle = 2131230830;
			
			public const int action_bar_title = 2131230829;
			
			public const int action_container = 2131231045;
			
			public const int action_context_bar = 2131230866;
			
			public const int action_divider = 2131231052;
			
			public const int action_image = 2131231046;
			
			public const int action_menu_divider = 2131230723;
			
			public const int action_menu_presenter = 2131230724;
			
			public const int action_mode_bar = 2131230862;
			
			public const int action_mode_bar_stub = 2131230861;
			
			public const int action_mode_close_button = 2131230831;
			
			public const int action_text = 2131231047;
			
			public const int actions = 2131231061;
			
			public const int activity_chooser_view_content = 2131230832;
			
			public const int @add = 2131230784;
			
			public const int alertTitle = 2131230851;
			
			public const int alignBounds = 2131230758;
			
			public const int alignMargins = 2131230759;
			
			public const int all = 2131230824;
			
			public const int always = 2131230800;
			
			public const int app_bar = 2131230942;
			
			public const int @async = 2131230825;
			
			public const int auto = 2131230811;
			
			public const int beginning = 2131230792;
			
			public const int blocking = 2131230826;
			
			public const int bottom = 2131230760;
			
			public const int btnAskMarketWatch = 2131230984;
			
			public const int btnBidMarketWatch = 2131230981;
			
			public const int btnCancelForgotPassword = 2131230972;
			
			public const int btnCancelOrderEntry = 2131231106;
			
			public const int btnChangePassword = 2131230946;
			
			public const int btnEmailContactUs1 = 2131230948;
			
			public const int btnEmailContactUs2 = 2131230949;
			
			public const int btnForgotPassword = 2131230899;
			
			public const int btnLoginWebSite = 2131230936;
			
			public const int btnMailWebSite1 = 2131230938;
			
			public const int btnMailWebSite2 = 2131230939;
			
			public const int btnModifyTradeRemark = 2131230989;
			
			public const int btnMoveDown = 2131230992;
			
			public const int btnMoveOk = 2131230993;
			
			public const int btnMoveUp = 2131230991;
			
			public const int btnPhonContactUs1 = 2131230950;
			
			public const int btnPhonContactUs2 = 2131230951;
			
			public const int btnPhonContactUs3 = 2131230952;
			
			public const int btnPhoneWebSite1 = 2131230932;
			
			public const int btnPhoneWebSite2 = 2131230933;
			
			public const int btnPhoneWebSite3 = 2131230934;
			
			public const int btnPoweredByWebSite = 2131230940;
			
			public const int btnReadMoreWebSite = 2131230925;
			
			public const int btnResetPassword = 2131231109;
			
			public const int btnSubmitOrderEntry = 2131231105;
			
			public const int btnWhatsAppWebSite = 2131230937;
			
			public const int btnWhatsContactUs = 2131230947;
			
			public const int buttonPanel = 2131230838;
			
			public const int cancel_action = 2131231049;
			
			public const int center = 2131230761;
			
			public const int center_horizontal = 2131230762;
			
			public const int center_vertical = 2131230763;
			
			public const int checkbox = 2131230858;
			
			public const int chkAutoLogin = 2131230897;
			
			public const int chkIsMarketOrderEntry = 2131231104;
			
			public const int chronometer = 2131231057;
			
			public const int clip_horizontal = 2131230764;
			
			public const int clip_vertical = 2131230765;
			
			public const int collapseActionView = 2131230801;
			
			public const int container = 2131230955;
			
			public const int content = 2131230854;
			
			public const int contentPanel = 2131230841;
			
			public const int coordinator = 2131230956;
			
			public const int custom = 2131230848;
			
			public const int customPanel = 2131230847;
			
			public const int decor_content_parent = 2131230863;
			
			public const int default_activity_button = 2131230835;
			
			public const int design_bottom_sheet = 2131230958;
			
			public const int design_menu_item_action_area = 2131230963;
			
			public const int design_menu_item_action_area_stub = 2131230962;
			
			public const int design_menu_item_text = 2131230961;
			
			public const int design_navigation_view = 2131230960;
			
			public const int disableHome = 2131230777;
			
			public const int drawer_layout = 2131230900;
			
			public const int edit_query = 2131230867;
			
			public const int end = 2131230766;
			
			public const int end_padder = 2131231063;
			
			public const int enterAlways = 2131230805;
			
			public const int enterAlwaysCollapsed = 2131230806;
			
			public const int exitUntilCollapsed = 2131230807;
			
			public const int expand_activities_button = 2131230833;
			
			public const int expanded_menu = 2131230857;
			
			public const int fill = 2131230767;
			
			public const int fill_horizontal = 2131230768;
			
			public const int fill_vertical = 2131230769;
			
			public const int filled = 2131230822;
			
			public const int @fixed = 2131230820;
			
			public const int footer = 2131230903;
			
			public const int footerExporer = 2131230884;
			
			public const int footerNews = 2131230909;
			
			public const int forever = 2131230827;
			
			public const int framelayoutMoveSymbolRow = 2131230994;
			
			public const int ghost_view = 2131230730;
			
			public const int group_divider = 2131230853;
			
			public const int hViewNet1 = 2131231033;
			
			public const int hViewNews1 = 2131231044;
			
			public const int hViewOB1 = 2131231092;
			
			public const int hViewSU1 = 2131231127;
			
			public const int hViewTB1 = 2131231185;
			
			public const int header = 2131230902;
			
			public const int headerExporer = 2131230883;
			
			public const int headerNews = 2131230908;
			
			public const int home = 2131230725;
			
			public const int homeAsUp = 2131230778;
			
			public const int horizontal = 2131230756;
			
			public const int icon = 2131230837;
			
			public const int icon_group = 2131231062;
			
			public const int ifRoom = 2131230802;
			
			public const int image = 2131230834;
			
			public const int imageView1 = 2131230890;
			
			public const int imgConnectionStatusWebSite = 2131230926;
			
			public const int imgExporer = 2131230965;
			
			public const int imgLoginWebSite = 2131230935;
			
			public const int imgPoweredByWebSite = 2131230941;
			
			public const int imgTabIcon = 2131231152;
			
			public const int imgWebSiteDir = 2131231190;
			
			public const int info = 2131231058;
			
			public const int italic = 2131230828;
			
			public const int item_touch_helper_previous_elevation = 2131230720;
			
			public const int labeled = 2131230812;
			
			public const int largeLabel = 2131230954;
			
			public const int layout_main = 2131230901;
			
			public const int layout_mainExporer = 2131230882;
			
			public const int layout_mainNews = 2131230907;
			
			public const int lblAnnouceWebSite = 2131230922;
			
			public const int lblConnectionStatusWebSite = 2131230928;
			
			public const int lblExpireDateMenuHeader = 2131230974;
			
			public const int lblNewsLastUpdate = 2131230923;
			
			public const int lblNewsWebSite = 2131230924;
			
			public const int lblUserInfoMenuHeader = 2131230973;
			
			public const int lblWebSiteTime = 2131230929;
			
			public const int left = 2131230770;
			
			public const int linListParentWebsite = 2131230930;
			
			public const int line1 = 2131230748;
			
			public const int line3 = 2131230749;
			
			public const int listMode = 2131230774;
			
			public const int list_item = 2131230836;
			
			public const int login = 2131230895;
			
			public const int login_form = 2131230892;
			
			public const int login_status = 2131230889;
			
			public const int login_status1 = 2131230919;
			
			public const int login_status_message = 2131230920;
			
			public const int lstViewFileExplorer = 2131230886;
			
			public const int lstViewGridMarketWatch = 2131230975;
			
			public const int lstViewGridNetPosition = 2131230999;
			
			public const int lstViewGridNews = 2131230912;
			
			public const int lstViewGridOrderBook = 2131231066;
			
			public const int lstViewGridSurveillance = 2131231112;
			
			public const int lstViewGridTradeBook = 2131231159;
			
			public const int lstViewGridWebsite = 2131230931;
			
			public const int lstViewHeaderNetPosition = 2131230998;
			
			public const int lstViewHeaderNews = 2131230911;
			
			public const int lstViewHeaderOrderBook = 2131231065;
			
			public const int lstViewHeaderSurveillance = 2131231111;
			
			public const int lstViewHeaderTradeBook = 2131231158;
			
			public const int lstViewMoveSymbol = 2131230990;
			
			public const int masked = 2131231195;
			
			public const int mdiFrameHolder = 2131230905;
			
			public const int media_actions = 2131231051;
			
			public const int menuExplorerOK = 2131231196;
			
			public const int menuItemAboutUsDrawer = 2131231210;
			
			public const int menuItemAddRemoveSymbolMarketWatch = 2131231198;
			
			public const int menuItemAlertDrawer = 2131231204;
			
			public const int menuItemCancelAllLimitOrderBook = 2131231231;
			
			public const int menuItemChangePasswordDrawer = 2131231203;
			
			public const int menuItemChartDrawer = 2131231206;
			
			public const int menuItemContactUsDrawer = 2131231209;
			
			public const int menuItemCustomCalculatorDrawer = 2131231205;
			
			public const int menuItemExportToCSVTradeBook = 2131231245;
			
			public const int menuItemWELTEVIADrawer = 2131231212;
			
			public const int menuItemFilterOrderBookAll = 2131231225;
			
			public const int menuItemFilterOrderBookCancelled = 2131231229;
			
			public const int menuItemFilterOrderBookExecuted = 2131231227;
			
			public const int menuItemFilterOrderBookPending = 2131231226;
			
			public const int menuItemFilterOrderBookRejected = 2131231228;
			
			public const int menuItemFilterOrderBookSubmitted = 2131231230;
			
			public const int menuItemFontSizeNetPosition = 2131231215;
			
			public const int menuItemFontSizeNews = 2131231222;
			
			public const int menuItemFontSizeOrderBook = 2131231224;
			
			public const int menuItemFontSizeSurveillance = 2131231236;
			
			public const int menuItemFontSizeTradeBook = 2131231241;
			
			public const int menuItemLogout = 2131231211;
			
			public const int menuItemMoveNetPosition = 2131231220;
			
			public const int menuItemMoveOrderBook = 2131231233;
			
			public const int menuItemMoveSurveillance = 2131231239;
			
			public const int menuItemMoveSymbolMarketWatch = 2131231199;
			
			public const int menuItemMoveTradeBook = 2131231243;
			
			public const int menuItemNewsDrawer = 2131231202;
			
			public const int menuItemRateTheApp = 2131231214;
			
			public const int menuItemRefreshNetPosition = 2131231218;
			
			public const int menuItemRefreshSurveillance = 2131231237;
			
			public const int menuItemReportAnError = 2131231213;
			
			public const int menuItemSaveNetPosition = 2131231221;
			
			public const int menuItemSaveNews = 2131231223;
			
			public const int menuItemSaveOrderBook = 2131231234;
			
			public const int menuItemSaveSettings = 2131231235;
			
			public const int menuItemSaveSurveillance = 2131231240;
			
			public const int menuItemSaveSymbolMarketWatch = 2131231201;
			
			public const int menuItemSaveTradeBook = 2131231244;
			
			public const int menuItemSettingsDrawer = 2131231208;
			
			public const int menuItemShowHideCoumnNetPosition = 2131231219;
			
			public const int menuItemShowHideCoumnOrderBook = 2131231232;
			
			public const int menuItemShowHideCoumnSurveillance = 2131231238;
			
			public const int menuItemShowHideCoumnTradeBook = 2131231242;
			
			public const int menuItemSymbolInfoMarketWatch = 2131231200;
			
			public const int menuItemTillDate = 2131231217;
			
			public const int menuItemTodayOnly = 2131231216;
			
			public const int menuItemTradeHistoryDrawer = 2131231207;
			
			public const int menuTradingSwitch = 2131231197;
			
			public const int message = 2131230880;
			
			public const int middle = 2131230793;
			
			public const int mini = 2131230817;
			
			public const int mtrl_child_content_container = 2131230740;
			
			public const int mtrl_internal_children_alpha_tag = 2131230741;
			
			public const int multiply = 2131230785;
			
			public const int nav_view = 2131230906;
			
			public const int navigation_header_container = 2131230959;
			
			public const int netPositionRow1 = 2131231000;
			
			public const int never = 2131230803;
			
			public const int none = 2131230779;
			
			public const int normal = 2131230775;
			
			public const int notification_background = 2131231060;
			
			public const int notification_main_column = 2131231054;
			
			public const int notification_main_column_container = 2131231053;
			
			public const int npPriceOrderEntry = 2131231102;
			
			public const int npQtyOrderEntry = 2131231100;
			
			public const int orderBookRow1 = 2131231067;
			
			public const int outline = 2131230823;
			
			public const int parallax = 2131230815;
			
			public const int parentPanel = 2131230840;
			
			public const int parent_matrix = 2131230731;
			
			public const int pin = 2131230816;
			
			public const int progConnectionStatusWebSite = 2131230927;
			
			public const int progressBar1 = 2131230921;
			
			public const int progress_circular = 2131230726;
			
			public const int progress_horizontal = 2131230727;
			
			public const int radio = 2131230859;
			
			public const int rdoMoveSymbol = 2131230996;
			
			public const int right = 2131230771;
			
			public const int right_icon = 2131231059;
			
			public const int right_side = 2131231055;
			
			public const int rlUpdater = 2131231192;
			
			public const int save_image_matrix = 2131230732;
			
			public const int save_non_transition_alpha = 2131230733;
			
			public const int save_scale_type = 2131230734;
			
			public const int scNewDetailForm = 2131231034;
			
			public const int scOrderEntryForm = 2131231096;
			
			public const int screen = 2131230786;
			
			public const int scroll = 2131230808;
			
			public const int scrollIndicatorDown = 2131230846;
			
			public const int scrollIndicatorUp = 2131230842;
			
			public const int scrollView = 2131230843;
			
			public const int scrollViewNetPosition = 2131230997;
			
			public const int scrollViewNews = 2131230910;
			
			public const int scrollViewOrderBook = 2131231064;
			
			public const int scrollViewSurveillance = 2131231110;
			
			public const int scrollViewTradeBook = 2131231157;
			
			public const int scrollable = 2131230821;
			
			public const int search_badge = 2131230869;
			
			public const int search_bar = 2131230868;
			
			public const int search_button = 2131230870;
			
			public const int search_close_btn = 2131230875;
			
			public const int search_edit_frame = 2131230871;
			
			public const int search_go_btn = 2131230877;
			
			public const int search_mag_icon = 2131230872;
			
			public const int search_plate = 2131230873;
			
			public const int search_src_text = 2131230874;
			
			public const int search_voice_btn = 2131230878;
			
			public const int select_dialog_listview = 2131230879;
			
			public const int selected = 2131230813;
			
			public const int shortcut = 2131230855;
			
			public const int showCustom = 2131230780;
			
			public const int showHome = 2131230781;
			
			public const int showTitle = 2131230782;
			
			public const int sign_in_button = 2131230898;
			
			public const int smallLabel = 2131230953;
			
			public const int snackbar_action = 2131230742;
			
			public const int snackbar_text = 2131230743;
			
			public const int snap = 2131230809;
			
			public const int snapMargins = 2131230810;
			
			public const int spacer = 2131230839;
			
			public const int split_action_bar = 2131230728;
			
			public const int spnDefaultOrderPriceSettings = 2131230917;
			
			public const int spnOrderTypeOrderEntry = 2131231099;
			
			public const int spnSymbolInfo = 2131231130;
			
			public const int src_atop = 2131230787;
			
			public const int src_in = 2131230788;
			
			public const int src_over = 2131230789;
			
			public const int start = 2131230772;
			
			public const int status_bar_latest_event_content = 2131231050;
			
			public const int stretch = 2131230819;
			
			public const int submenuarrow = 2131230856;
			
			public const int submit_area = 2131230876;
			
			public const int surveillanceRow1 = 2131231037;
			
			public const int switchAutoLoginSettings = 2131230913;
			
			public const int switchEmailSettings = 2131230916;
			
			public const int switchNotificationSettings = 2131230915;
			
			public const int switchOrderConfirmationAlertSettings = 2131230918;
			
			public const int switchSMSSettings = 2131230914;
			
			public const int tabMode = 2131230776;
			
			public const int tab_layout = 2131231155;
			
			public const int tag_transition_group = 2131230750;
			
			public const int tag_unhandled_key_event_manager = 2131230751;
			
			public const int tag_unhandled_key_listeners = 2131230752;
			
			public const int text = 2131230753;
			
			public const int text2 = 2131230754;
			
			public const int textSpacerNoButtons = 2131230845;
			
			public const int textSpacerNoTitle = 2131230844;
			
			public const int textStart = 2131230818;
			
			public const int text_input_password_toggle = 2131230964;
			
			public const int textinput_counter = 2131230744;
			
			public const int textinput_error = 2131230745;
			
			public const int textinput_helper_text = 2131230746;
			
			public const int time = 2131231056;
			
			public const int title = 2131230755;
			
			public const int titleDividerNoCustom = 2131230852;
			
			public const int title_template = 2131230850;
			
			public const int top = 2131230773;
			
			public const int topPanel = 2131230849;
			
			public const int touch_outside = 2131230957;
			
			public const int tradeBookRow1 = 2131231160;
			
			public const int tradingSwitch = 2131231186;
			
			public const int transition_current_scene = 2131230735;
			
			public const int transition_layout_save = 2131230736;
			
			public const int transition_position = 2131230737;
			
			public const int transition_scene_layoutid_cache = 2131230738;
			
			public const int transition_transform = 2131230739;
			
			public const int tvAppVersionAboutUS = 2131230881;
			
			public const int tvBuyBrokerageLabelSymbolInfo = 2131231138;
			
			public const int tvBuyBrokerageSymbolInfo = 2131231139;
			
			public const int tvBuyPriceOrderEntry = 2131231095;
			
			public const int tvCurrentPathExporer = 2131230885;
			
			public const int tvDailyPriceRangeSymbolInfo = 2131231142;
			
			public const int tvFriSymbolInfo = 2131231150;
			
			public const int tvLotDescOrderEntry = 2131231101;
			
			public const int tvLotSizeSymbolInfo = 2131231143;
			
			public const int tvMarginLabelSymbolInfo = 2131231136;
			
			public const int tvMarginSymbolInfo = 2131231137;
			
			public const int tvMaxLotSizeSymbolInfo = 2131231134;
			
			public const int tvMonSymbolInfo = 2131231146;
			
			public const int tvMoveSymbol = 2131230995;
			
			public const int tvOrderNoModifyTradeRemark = 2131230987;
			
			public const int tvPriceQuotationSymbolInfo = 2131231144;
			
			public const int tvSatSymbolInfo = 2131231151;
			
			public const int tvSelectedSymbolInfo = 2131231129;
			
			public const int tvSellBrokerageLabelSymbolInfo = 2131231140;
			
			public const int tvSellBrokerageSymbolInfo = 2131231141;
			
			public const int tvSellPriceOrderEntry = 2131231094;
			
			public const int tvSunSymbolInfo = 2131231145;
			
			public const int tvTabTitle = 2131231153;
			
			public const int tvThuSymbolInfo = 2131231149;
			
			public const int tvTickSizeSymbolInfo = 2131231135;
			
			public const int tvTickerWebSite = 2131231156;
			
			public const int tvTitleOrderEntry = 2131231093;
			
			public const int tvTitleSymbolInfo = 2131231128;
			
			public const int tvTradableSymbolInfo = 2131231131;
			
			public const int tvTradeNoModifyTradeRemark = 2131230986;
			
			public const int tvTradingServer = 2131230904;
			
			public const int tvTueSymbolInfo = 2131231147;
			
			public const int tvValueDateLableSymbolInfo = 2131231132;
			
			public const int tvValueDateSymbolInfo = 2131231133;
			
			public const int tvVersionFirst = 2131230888;
			
			public const int tvWedSymbolInfo = 2131231148;
			
			public const int txtAdminId = 2131230896;
			
			public const int txtAskMarketWatch = 2131230983;
			
			public const int txtBidMarketWatch = 2131230980;
			
			public const int txtConfirmChangePassword = 2131230945;
			
			public const int txtConfirmResetPassword = 2131231108;
			
			public const int txtDayChgMarketWatch = 2131230979;
			
			public const int txtExplorerDirDate = 2131230968;
			
			public const int txtExplorerDirItemCount = 2131230967;
			
			public const int txtExplorerDirName = 2131230966;
			
			public const int txtGetPasswordForgotPassword = 2131230971;
			
			public const int txtHighMarketWatch = 2131230982;
			
			public const int txtLoginMessage = 2131230891;
			
			public const int txtLowMarketWatch = 2131230985;
			
			public const int txtMobileForgotPassword = 2131230970;
			
			public const int txtNetItem0 = 2131231001;
			
			public const int txtNetItem1 = 2131231003;
			
			public const int txtNetItem10 = 2131231021;
			
			public const int txtNetItem11 = 2131231023;
			
			public const int txtNetItem12 = 2131231025;
			
			public const int txtNetItem13 = 2131231027;
			
			public const int txtNetItem14 = 2131231029;
			
			public const int txtNetItem15 = 2131231031;
			
			public const int txtNetItem2 = 2131231005;
			
			public const int txtNetItem3 = 2131231007;
			
			public const int txtNetItem4 = 2131231009;
			
			public const int txtNetItem5 = 2131231011;
			
			public const int txtNetItem6 = 2131231013;
			
			public const int txtNetItem7 = 2131231015;
			
			public const int txtNetItem8 = 2131231017;
			
			public const int txtNetItem9 = 2131231019;
			
			public const int txtNewChangePassword = 2131230944;
			
			public const int txtNewResetPassword = 2131231107;
			
			public const int txtNewsDetails = 2131231036;
			
			public const int txtNewsItem0 = 2131231038;
			
			public const int txtNewsItem1 = 2131231040;
			
			public const int txtNewsItem2 = 2131231042;
			
			public const int txtNewsTitle = 2131231035;
			
			public const int txtOBItem0 = 2131231068;
			
			public const int txtOBItem1 = 2131231070;
			
			public const int txtOBItem10 = 2131231088;
			
			public const int txtOBItem11 = 2131231090;
			
			public const int txtOBItem2 = 2131231072;
			
			public const int txtOBItem3 = 2131231074;
			
			public const int txtOBItem4 = 2131231076;
			
			public const int txtOBItem5 = 2131231078;
			
			public const int txtOBItem6 = 2131231080;
			
			public const int txtOBItem7 = 2131231082;
			
			public const int txtOBItem8 = 2131231084;
			
			public const int txtOBItem9 = 2131231086;
			
			public const int txtOldChangePassword = 2131230943;
			
			public const int txtPassword = 2131230894;
			
			public const int txtRemarkModifyTradeRemark = 2131230988;
			
			public const int txtRemarkOrderEntry = 2131231103;
			
			public const int txtSUItem0 = 2131231113;
			
			public const int txtSUItem1 = 2131231115;
			
			public const int txtSUItem2 = 2131231117;
			
			public const int txtSUItem3 = 2131231119;
			
			public const int txtSUItem4 = 2131231121;
			
			public const int txtSUItem5 = 2131231123;
			
			public const int txtSUItem6 = 2131231125;
			
			public const int txtSymbolMarketWatch = 2131230976;
			
			public const int txtSymbolOrderEntry = 2131231097;
			
			public const int txtTBItem0 = 2131231161;
			
			public const int txtTBItem1 = 2131231163;
			
			public const int txtTBItem10 = 2131231181;
			
			public const int txtTBItem11 = 2131231183;
			
			public const int txtTBItem2 = 2131231165;
			
			public const int txtTBItem3 = 2131231167;
			
			public const int txtTBItem4 = 2131231169;
			
			public const int txtTBItem5 = 2131231171;
			
			public const int txtTBItem6 = 2131231173;
			
			public const int txtTBItem7 = 2131231175;
			
			public const int txtTBItem8 = 2131231177;
			
			public const int txtTBItem9 = 2131231179;
			
			public const int txtTimeMarketWatch = 2131230978;
			
			public const int txtUserName = 2131230893;
			
			public const int txtUsernameForgotPassword = 2131230969;
			
			public const int txtValueDateMarketWatch = 2131230977;
			
			public const int txtValueDateOrderEntry = 2131231098;
			
			public const int txtWebSiteDayChg = 2131231191;
			
			public const int txtWebSiteLotDesc = 2131231188;
			
			public const int txtWebSitePrice = 2131231193;
			
			public const int txtWebSiteSymbol = 2131231187;
			
			public const int txtWebSiteSymbolID = 2131231189;
			
			public const int uniform = 2131230790;
			
			public const int unlabeled = 2131230814;
			
			public const int up = 2131230729;
			
			public const int useLogo = 2131230783;
			
			public const int vViewNet0 = 2131231002;
			
			public const int vViewNet1 = 2131231004;
			
			public const int vViewNet10 = 2131231022;
			
			public const int vViewNet11 = 2131231024;
			
			public const int vViewNet12 = 2131231026;
			
			public const int vViewNet13 = 2131231028;
			
			public const int vViewNet14 = 2131231030;
			
			public const int vViewNet15 = 2131231032;
			
			public const int vViewNet2 = 2131231006;
			
			public const int vViewNet3 = 2131231008;
			
			public const int vViewNet4 = 2131231010;
			
			public const int vViewNet5 = 2131231012;
			
			public const int vViewNet6 = 2131231014;
			
			public const int vViewNet7 = 2131231016;
			
			public const int vViewNet8 = 2131231018;
			
			public const int vViewNet9 = 2131231020;
			
			public const int vViewNews0 = 2131231039;
			
			public const int vViewNews1 = 2131231041;
			
			public const int vViewNews2 = 2131231043;
			
			public const int vViewOB0 = 2131231069;
			
			public const int vViewOB1 = 2131231071;
			
			public const int vViewOB10 = 2131231089;
			
			public const int vViewOB11 = 2131231091;
			
			public const int vViewOB2 = 2131231073;
			
			public const int vViewOB3 = 2131231075;
			
			public const int vViewOB4 = 2131231077;
			
			public const int vViewOB5 = 2131231079;
			
			public const int vViewOB6 = 2131231081;
			
			public const int vViewOB7 = 2131231083;
			
			public const int vViewOB8 = 2131231085;
			
			public const int vViewOB9 = 2131231087;
			
			public const int vViewSU0 = 2131231114;
			
			public const int vViewSU1 = 2131231116;
			
			public const int vViewSU2 = 2131231118;
			
			public const int vViewSU3 = 2131231120;
			
			public const int vViewSU4 = 2131231122;
			
			public const int vViewSU5 = 2131231124;
			
			public const int vViewSU6 = 2131231126;
			
			public const int vViewTB0 = 2131231162;
			
			public const int vViewTB1 = 2131231164;
			
			public const int vViewTB10 = 2131231182;
			
			public const int vViewTB11 = 2131231184;
			
			public const int vViewTB2 = 2131231166;
			
			public const int vViewTB3 = 2131231168;
			
			public const int vViewTB4 = 2131231170;
			
			public const int vViewTB5 = 2131231172;
			
			public const int vViewTB6 = 2131231174;
			
			public const int vViewTB7 = 2131231176;
			
			public const int vViewTB8 = 2131231178;
			
			public const int vViewTB9 = 2131231180;
			
			public const int vertical = 2131230757;
			
			public const int view_offset_helper = 2131230747;
			
			public const int view_pager = 2131231154;
			
			public const int visible = 2131231194;
			
			public const int withText = 2131230804;
			
			public const int wrap_content = 2131230791;
			
			public const int AddRemoveCols = 2131231246;
			
			public const int EditFont = 2131231247;
			
			public const int EditSave = 2131231248;
			
			public const int Export = 2131231249;
			
			public const int Font = 2131231250;
			
			public const int MoveCols = 2131231251;
			
			public const int Save = 2131231252;
			
			public const int ScrollViewOrderEntry = 2131231253;
			
			public const int SettingstoolBar = 2131231254;
			
			public const int SurveillanceGridHeader = 2131231255;
			
			public const int action_Addremove_col = 2131231256;
			
			public const int action_add_remove_symbol_mw_option_menu = 2131231257;
			
			public const int action_cancelAll = 2131231258;
			
			public const int action_enable_trading_mw_option_menu = 2131231259;
			
			public const int action_font = 2131231260;
			
			public const int action_font_size = 2131231261;
			
			public const int action_move_col = 2131231262;
			
			public const int action_move_symbol = 2131231263;
			
			public const int action_move_symbol_mw_option_menu = 2131231264;
			
			public const int action_reset = 2131231265;
			
			public const int action_save = 2131231266;
			
			public const int action_save_ws_mw_option_menu = 2131231267;
			
			public const int action_symbol = 2131231268;
			
			public const int action_watlist_info_mw_option_menu = 2131231269;
			
			public const int btnCancel = 2131231270;
			
			public const int btnCloseMoveSymbol = 2131231271;
			
			public const int btnContactWhatsApp = 2131231272;
			
			public const int btnDownDirection = 2131231273;
			
			public const int btnDownMoveSymbol = 2131231274;
			
			public const int btnLogin = 2131231275;
			
			public const int btnMail1 = 2131231276;
			
			public const int btnMail2 = 2131231277;
			
			public const int btnOKMoveSymbol = 2131231278;
			
			public const int btnOrderEntryCancel = 2131231279;
			
			public const int btnOrderEntrySubmit = 2131231280;
			
			public const int btnPhone1 = 2131231281;
			
			public const int btnPhone2 = 2131231282;
			
			public const int btnPhone3 = 2131231283;
			
			public const int btnPoweredBy = 2131231284;
			
			public const int btnQUADELIONews = 2131231285;
			
			public const int btnSavePosMoveSymbol = 2131231286;
			
			public const int btnSaveResetPassword = 2131231287;
			
			public const int btnSaveSettings = 2131231288;
			
			public const int btnSend = 2131231289;
			
			public const int btnSupportMail = 2131231290;
			
			public const int btnTel01 = 2131231291;
			
			public const int btnTel02 = 2131231292;
			
			public const int btnTel03 = 2131231293;
			
			public const int btnTraderMail = 2131231294;
			
			public const int btnUpDirection = 2131231295;
			
			public const int btnUpMoveSymbol = 2131231296;
			
			public const int btnUpdatePassword = 2131231297;
			
			public const int btnWebSiteLogin = 2131231298;
			
			public const int btnWebSiteWhatsApp = 2131231299;
			
			public const int buttonMoveClose_MoveSymbol = 2131231300;
			
			public const int buttonMoveDown_MoveSymbol = 2131231301;
			
			public const int buttonMoveUp_MoveSymbol = 2131231302;
			
			public const int ctxAddRemoveColumn = 2131231303;
			
			public const int ctxAllOnly = 2131231304;
			
			public const int ctxFont = 2131231305;
			
			public const int ctxMoveSymbol = 2131231306;
			
			public const int ctxOrderReset = 2131231307;
			
			public const int ctxTodayOnly = 2131231308;
			
			public const int filterAll = 2131231309;
			
			public const int filterCancelled = 2131231310;
			
			public const int filterExecuted = 2131231311;
			
			public const int filterPartialExecuted = 2131231312;
			
			public const int filterPending = 2131231313;
			
			public const int filterRejected = 2131231314;
			
			public const int hView1 = 2131231315;
			
			public const int imgConnectionStatus = 2131231316;
			
			public const int imgFileDir = 2131231317;
			
			public const int imgLogin = 2131231318;
			
			public const int imgPoweredBy = 2131231319;
			
			public const int lblNewsHeadLine = 2131231320;
			
			public const int lblWebSiteDataStatus = 2131231321;
			
			public const int lblWebSiteUpdateTime = 2131231322;
			
			public const int line0 = 2131231323;
			
			public const int line10 = 2131231324;
			
			public const int line11 = 2131231325;
			
			public const int line2 = 2131231326;
			
			public const int line4 = 2131231327;
			
			public const int line5 = 2131231328;
			
			public const int line6 = 2131231329;
			
			public const int line7 = 2131231330;
			
			public const int line8 = 2131231331;
			
			public const int line9 = 2131231332;
			
			public const int linearLayout1 = 2131231333;
			
			public const int listViewExplorer = 2131231334;
			
			public const int listViewMGs_MoveSymbol = 2131231335;
			
			public const int listViewOB = 2131231336;
			
			public const int listviewMoveSymbol = 2131231337;
			
			public const int login_progress = 2131231338;
			
			public const int lstHeadView = 2131231339;
			
			public const int lstSym = 2131231340;
			
			public const int lstSymbolMoveSymbol = 2131231341;
			
			public const int lstView = 2131231342;
			
			public const int lstViewHeader = 2131231343;
			
			public const int lstViewRows = 2131231344;
			
			public const int lstViewWebsite = 2131231345;
			
			public const int lstView_MarketWatch_FragmentMarketWatch = 2131231346;
			
			public const int lv = 2131231347;
			
			public const int navAboutUs = 2131231348;
			
			public const int navAlert = 2131231349;
			
			public const int navChangePassword = 2131231350;
			
			public const int navContactUs = 2131231351;
			
			public const int navLogout = 2131231352;
			
			public const int navMessage = 2131231353;
			
			public const int navNews = 2131231354;
			
			public const int navRateUs = 2131231355;
			
			public const int navReportError = 2131231356;
			
			public const int navSettings = 2131231357;
			
			public const int navUpdate = 2131231358;
			
			public const int navWebSite = 2131231359;
			
			public const int pager = 2131231360;
			
			public const int progressBar = 2131231361;
			
			public const int select_directory = 2131231362;
			
			public const int spnSymbolPopupSymbolInfo = 2131231363;
			
			public const int switchENableTrading_ActionbarMarketWatch = 2131231364;
			
			public const int tabLayout = 2131231365;
			
			public const int textViewAboutUs = 2131231366;
			
			public const int textViewMain_FirstActivity = 2131231367;
			
			public const int toolbar = 2131231368;
			
			public const int tvBuyBrokerageLabelPopupSymbolInfo = 2131231369;
			
			public const int tvBuyBrokeragePopupSymbolInfo = 2131231370;
			
			public const int tvDailyPriceRangePopupSymbolInfo = 2131231371;
			
			public const int tvExDateOrderEntry = 2131231372;
			
			public const int tvFriPopupSymbolInfo = 2131231373;
			
			public const int tvLotSizePopupSymbolInfo = 2131231374;
			
			public const int tvMarginLabelPopupSymbolInfo = 2131231375;
			
			public const int tvMarginPopupSymbolInfo = 2131231376;
			
			public const int tvMaxLotSizePopupSymbolInfo = 2131231377;
			
			public const int tvMonPopupSymbolInfo = 2131231378;
			
			public const int tvPriceQuotationPopupSymbolInfo = 2131231379;
			
			public const int tvSatPopupSymbolInfo = 2131231380;
			
			public const int tvSelectedSymbolPopupSymbolInfo = 2131231381;
			
			public const int tvSellBrokerageLabelPopupSymbolInfo = 2131231382;
			
			public const int tvSellBrokeragePopupSymbolInfo = 2131231383;
			
			public const int tvSunPopupSymbolInfo = 2131231384;
			
			public const int tvSymbolOrderEntry = 2131231385;
			
			public const int tvThuPopupSymbolInfo = 2131231386;
			
			public const int tvTickSizePopupSymbolInfo = 2131231387;
			
			public const int tvTradablePopupSymbolInfo = 2131231388;
			
			public const int tvTuePopupSymbolInfo = 2131231389;
			
			public const int tvValueDateLablePopupSymbolInfo = 2131231390;
			
			public const int tvValueDatePopupSymbolInfo = 2131231391;
			
			public const int tvWedPopupSymbolInfo = 2131231392;
			
			public const int txtBhav0 = 2131231393;
			
			public const int txtBhav1 = 2131231394;
			
			public const int txtBhav10 = 2131231395;
			
			public const int txtBhav11 = 2131231396;
			
			public const int txtBhav2 = 2131231397;
			
			public const int txtBhav3 = 2131231398;
			
			public const int txtBhav4 = 2131231399;
			
			public const int txtBhav5 = 2131231400;
			
			public const int txtBhav6 = 2131231401;
			
			public const int txtBhav7 = 2131231402;
			
			public const int txtBhav8 = 2131231403;
			
			public const int txtBhav9 = 2131231404;
			
			public const int txtImage = 2131231405;
			
			public const int txtMiniAdminID = 2131231406;
			
			public const int txtMobileForgot = 2131231407;
			
			public const int txtStory = 2131231408;
			
			public const int txtTitle = 2131231409;
			
			public const int txtUserNameForgot = 2131231410;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public class Integer {
			
			public const int Credential_Length = 2131558415;
			
			public const int abc_config_activityDefaultDur = 2131558400;
			
			public const int abc_config_activityShortDur = 2131558401;
			
			public const int app_bar_elevation_anim_duration = 2131558405;
			
			public const int bottom_sheet_slide_duration = 2131558406;
			
			public const int cancel_button_image_alpha = 2131558402;
			
			public const int config_tooltipAnimTime = 2131558403;
			
			public const int design_snackbar_text_max_lines = 2131558404;
			
			public const int design_tab_indicator_anim_duration_ms = 2131558407;
			
			public const int hide_password_duration = 2131558408;
			
			public const int mtrl_btn_anim_delay_ms = 2131558409;
			
			public const int mtrl_btn_anim_duration_ms = 2131558410;
			
			public const int mtrl_chip_anim_duration = 2131558411;
			
			public const int mtrl_tab_indicator_anim_duration_ms = 2131558412;
			
			public const int show_password_duration = 2131558413;
			
			public const int status_bar_notification_info_maxnum = 2131558414;
			
			static Integer() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
		}
		
		public class Interpolator {
			
			public const int mtrl_fast_out_linear_in = 2131099648;
			
			public const int mtrl_fast_out_slow_in = 2131099649;
			
			public const int mtrl_linear = 2131099650;
			
			public const int mtrl_linear_out_slow_in = 2131099651;
			
			static Interpolator() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Interpolator() {
			}
		}
	}
}
#pragma warning restore 1591
