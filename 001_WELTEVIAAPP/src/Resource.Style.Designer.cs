#pragma warning disable 1591

namespace WELTEVIA.APP {
    
    
    /// <summary>
    ///  Aapt-generated resource class containing application resources.
    ///  Includes classes, layouts, drawables for app and associated libraries.
    /// </summary>
    public partial class Resource {
        public partial class Style {
            
            // aapt resource value: 0x7f09008d
            public const int AlertDialog_AppCompat = 2131296397;
            
            // aapt resource value: 0x7f09008e
            public const int AlertDialog_AppCompat_Light = 2131296398;
            
            // aapt resource value: 0x7f0901fc
            public const int AlertDialogAppCompat = 2131296764;
            
            // aapt resource value: 0x7f0901fb
            public const int AlertDialogAppCompatNoTitle = 2131296763;
            
            // aapt resource value: 0x7f0901f9
            public const int AlertDialogThemeTransparent = 2131296761;
            
            // aapt resource value: 0x7f09008f
            public const int Animation_AppCompat_Dialog = 2131296399;
            
            // aapt resource value: 0x7f090090
            public const int Animation_AppCompat_DropDownUp = 2131296400;
            
            // aapt resource value: 0x7f090091
            public const int Animation_AppCompat_Tooltip = 2131296401;
            
            // aapt resource value: 0x7f090162
            public const int Animation_Design_BottomSheetDialog = 2131296610;
            
            // aapt resource value: 0x7f0901f6
            public const int AppBaseTheme = 2131296758;
            
            // aapt resource value: 0x7f0901f7
            public const int AppTheme = 2131296759;
            
            // aapt resource value: 0x7f090092
            public const int Base_AlertDialog_AppCompat = 2131296402;
            
            // aapt resource value: 0x7f090093
            public const int Base_AlertDialog_AppCompat_Light = 2131296403;
            
            // aapt resource value: 0x7f090094
            public const int Base_Animation_AppCompat_Dialog = 2131296404;
            
            // aapt resource value: 0x7f090095
            public const int Base_Animation_AppCompat_DropDownUp = 2131296405;
            
            // aapt resource value: 0x7f090096
            public const int Base_Animation_AppCompat_Tooltip = 2131296406;
            
            // aapt resource value: 0x7f090001
            public const int Base_CardView = 2131296257;
            
            // aapt resource value: 0x7f090097
            public const int Base_DialogWindowTitle_AppCompat = 2131296407;
            
            // aapt resource value: 0x7f090098
            public const int Base_DialogWindowTitleBackground_AppCompat = 2131296408;
            
            // aapt resource value: 0x7f090021
            public const int Base_TextAppearance_AppCompat = 2131296289;
            
            // aapt resource value: 0x7f090022
            public const int Base_TextAppearance_AppCompat_Body1 = 2131296290;
            
            // aapt resource value: 0x7f090023
            public const int Base_TextAppearance_AppCompat_Body2 = 2131296291;
            
            // aapt resource value: 0x7f090024
            public const int Base_TextAppearance_AppCompat_Button = 2131296292;
            
            // aapt resource value: 0x7f090025
            public const int Base_TextAppearance_AppCompat_Caption = 2131296293;
            
            // aapt resource value: 0x7f090026
            public const int Base_TextAppearance_AppCompat_Display1 = 2131296294;
            
            // aapt resource value: 0x7f090027
            public const int Base_TextAppearance_AppCompat_Display2 = 2131296295;
            
            // aapt resource value: 0x7f090028
            public const int Base_TextAppearance_AppCompat_Display3 = 2131296296;
            
            // aapt resource value: 0x7f090029
            public const int Base_TextAppearance_AppCompat_Display4 = 2131296297;
            
            // aapt resource value: 0x7f09002a
            public const int Base_TextAppearance_AppCompat_Headline = 2131296298;
            
            // aapt resource value: 0x7f09002b
            public const int Base_TextAppearance_AppCompat_Inverse = 2131296299;
            
            // aapt resource value: 0x7f09002c
            public const int Base_TextAppearance_AppCompat_Large = 2131296300;
            
            // aapt resource value: 0x7f09002d
            public const int Base_TextAppearance_AppCompat_Large_Inverse = 2131296301;
            
            // aapt resource value: 0x7f09002e
            public const int Base_TextAppearance_AppCompat_Light_Widget_PopupMenu_Large = 2131296302;
            
            // aapt resource value: 0x7f09002f
            public const int Base_TextAppearance_AppCompat_Light_Widget_PopupMenu_Small = 2131296303;
            
            // aapt resource value: 0x7f090030
            public const int Base_TextAppearance_AppCompat_Medium = 2131296304;
            
            // aapt resource value: 0x7f090031
            public const int Base_TextAppearance_AppCompat_Medium_Inverse = 2131296305;
            
            // aapt resource value: 0x7f090032
            public const int Base_TextAppearance_AppCompat_Menu = 2131296306;
            
            // aapt resource value: 0x7f090099
            public const int Base_TextAppearance_AppCompat_SearchResult = 2131296409;
            
            // aapt resource value: 0x7f090033
            public const int Base_TextAppearance_AppCompat_SearchResult_Subtitle = 2131296307;
            
            // aapt resource value: 0x7f090034
            public const int Base_TextAppearance_AppCompat_SearchResult_Title = 2131296308;
            
            // aapt resource value: 0x7f090035
            public const int Base_TextAppearance_AppCompat_Small = 2131296309;
            
            // aapt resource value: 0x7f090036
            public const int Base_TextAppearance_AppCompat_Small_Inverse = 2131296310;
            
            // aapt resource value: 0x7f090037
            public const int Base_TextAppearance_AppCompat_Subhead = 2131296311;
            
            // aapt resource value: 0x7f09009a
            public const int Base_TextAppearance_AppCompat_Subhead_Inverse = 2131296410;
            
            // aapt resource value: 0x7f090038
            public const int Base_TextAppearance_AppCompat_Title = 2131296312;
            
            // aapt resource value: 0x7f09009b
            public const int Base_TextAppearance_AppCompat_Title_Inverse = 2131296411;
            
            // aapt resource value: 0x7f09009c
            public const int Base_TextAppearance_AppCompat_Tooltip = 2131296412;
            
            // aapt resource value: 0x7f09007c
            public const int Base_TextAppearance_AppCompat_Widget_ActionBar_Menu = 2131296380;
            
            // aapt resource value: 0x7f090039
            public const int Base_TextAppearance_AppCompat_Widget_ActionBar_Subtitle = 2131296313;
            
            // aapt resource value: 0x7f09003a
            public const int Base_TextAppearance_AppCompat_Widget_ActionBar_Subtitle_Inverse = 2131296314;
            
            // aapt resource value: 0x7f09003b
            public const int Base_TextAppearance_AppCompat_Widget_ActionBar_Title = 2131296315;
            
            // aapt resource value: 0x7f09003c
            public const int Base_TextAppearance_AppCompat_Widget_ActionBar_Title_Inverse = 2131296316;
            
            // aapt resource value: 0x7f09003d
            public const int Base_TextAppearance_AppCompat_Widget_ActionMode_Subtitle = 2131296317;
            
            // aapt resource value: 0x7f09003e
            public const int Base_TextAppearance_AppCompat_Widget_ActionMode_Title = 2131296318;
            
            // aapt resource value: 0x7f09003f
            public const int Base_TextAppearance_AppCompat_Widget_Button = 2131296319;
            
            // aapt resource value: 0x7f090083
            public const int Base_TextAppearance_AppCompat_Widget_Button_Borderless_Colored = 2131296387;
            
            // aapt resource value: 0x7f090084
            public const int Base_TextAppearance_AppCompat_Widget_Button_Colored = 2131296388;
            
            // aapt resource value: 0x7f09007d
            public const int Base_TextAppearance_AppCompat_Widget_Button_Inverse = 2131296381;
            
            // aapt resource value: 0x7f09009d
            public const int Base_TextAppearance_AppCompat_Widget_DropDownItem = 2131296413;
            
            // aapt resource value: 0x7f090040
            public const int Base_TextAppearance_AppCompat_Widget_PopupMenu_Header = 2131296320;
            
            // aapt resource value: 0x7f090041
            public const int Base_TextAppearance_AppCompat_Widget_PopupMenu_Large = 2131296321;
            
            // aapt resource value: 0x7f090042
            public const int Base_TextAppearance_AppCompat_Widget_PopupMenu_Small = 2131296322;
            
            // aapt resource value: 0x7f090043
            public const int Base_TextAppearance_AppCompat_Widget_Switch = 2131296323;
            
            // aapt resource value: 0x7f090044
            public const int Base_TextAppearance_AppCompat_Widget_TextView_SpinnerItem = 2131296324;
            
            // aapt resource value: 0x7f09009e
            public const int Base_TextAppearance_Widget_AppCompat_ExpandedMenu_Item = 2131296414;
            
            // aapt resource value: 0x7f090045
            public const int Base_TextAppearance_Widget_AppCompat_Toolbar_Subtitle = 2131296325;
            
            // aapt resource value: 0x7f090046
            public const int Base_TextAppearance_Widget_AppCompat_Toolbar_Title = 2131296326;
            
            // aapt resource value: 0x7f090047
            public const int Base_Theme_AppCompat = 2131296327;
            
            // aapt resource value: 0x7f09009f
            public const int Base_Theme_AppCompat_CompactMenu = 2131296415;
            
            // aapt resource value: 0x7f090048
            public const int Base_Theme_AppCompat_Dialog = 2131296328;
            
            // aapt resource value: 0x7f0900a0
            public const int Base_Theme_AppCompat_Dialog_Alert = 2131296416;
            
            // aapt resource value: 0x7f0900a1
            public const int Base_Theme_AppCompat_Dialog_FixedSize = 2131296417;
            
            // aapt resource value: 0x7f0900a2
            public const int Base_Theme_AppCompat_Dialog_MinWidth = 2131296418;
            
            // aapt resource value: 0x7f090005
            public const int Base_Theme_AppCompat_DialogWhenLarge = 2131296261;
            
            // aapt resource value: 0x7f090049
            public const int Base_Theme_AppCompat_Light = 2131296329;
            
            // aapt resource value: 0x7f0900a3
            public const int Base_Theme_AppCompat_Light_DarkActionBar = 2131296419;
            
            // aapt resource value: 0x7f09004a
            public const int Base_Theme_AppCompat_Light_Dialog = 2131296330;
            
            // aapt resource value: 0x7f0900a4
            public const int Base_Theme_AppCompat_Light_Dialog_Alert = 2131296420;
            
            // aapt resource value: 0x7f0900a5
            public const int Base_Theme_AppCompat_Light_Dialog_FixedSize = 2131296421;
            
            // aapt resource value: 0x7f0900a6
            public const int Base_Theme_AppCompat_Light_Dialog_MinWidth = 2131296422;
            
            // aapt resource value: 0x7f090006
            public const int Base_Theme_AppCompat_Light_DialogWhenLarge = 2131296262;
            
            // aapt resource value: 0x7f090163
            public const int Base_Theme_MaterialComponents = 2131296611;
            
            // aapt resource value: 0x7f090164
            public const int Base_Theme_MaterialComponents_Bridge = 2131296612;
            
            // aapt resource value: 0x7f090165
            public const int Base_Theme_MaterialComponents_CompactMenu = 2131296613;
            
            // aapt resource value: 0x7f090166
            public const int Base_Theme_MaterialComponents_Dialog = 2131296614;
            
            // aapt resource value: 0x7f090167
            public const int Base_Theme_MaterialComponents_Dialog_Alert = 2131296615;
            
            // aapt resource value: 0x7f090168
            public const int Base_Theme_MaterialComponents_Dialog_FixedSize = 2131296616;
            
            // aapt resource value: 0x7f090169
            public const int Base_Theme_MaterialComponents_Dialog_MinWidth = 2131296617;
            
            // aapt resource value: 0x7f09015c
            public const int Base_Theme_MaterialComponents_DialogWhenLarge = 2131296604;
            
            // aapt resource value: 0x7f09016a
            public const int Base_Theme_MaterialComponents_Light = 2131296618;
            
            // aapt resource value: 0x7f09016b
            public const int Base_Theme_MaterialComponents_Light_Bridge = 2131296619;
            
            // aapt resource value: 0x7f09016c
            public const int Base_Theme_MaterialComponents_Light_DarkActionBar = 2131296620;
            
            // aapt resource value: 0x7f09016d
            public const int Base_Theme_MaterialComponents_Light_DarkActionBar_Bridge = 2131296621;
            
            // aapt resource value: 0x7f09016e
            public const int Base_Theme_MaterialComponents_Light_Dialog = 2131296622;
            
            // aapt resource value: 0x7f09016f
            public const int Base_Theme_MaterialComponents_Light_Dialog_Alert = 2131296623;
            
            // aapt resource value: 0x7f090170
            public const int Base_Theme_MaterialComponents_Light_Dialog_FixedSize = 2131296624;
            
            // aapt resource value: 0x7f090171
            public const int Base_Theme_MaterialComponents_Light_Dialog_MinWidth = 2131296625;
            
            // aapt resource value: 0x7f09015d
            public const int Base_Theme_MaterialComponents_Light_DialogWhenLarge = 2131296605;
            
            // aapt resource value: 0x7f0900a7
            public const int Base_ThemeOverlay_AppCompat = 2131296423;
            
            // aapt resource value: 0x7f0900a8
            public const int Base_ThemeOverlay_AppCompat_ActionBar = 2131296424;
            
            // aapt resource value: 0x7f0900a9
            public const int Base_ThemeOverlay_AppCompat_Dark = 2131296425;
            
            // aapt resource value: 0x7f0900aa
            public const int Base_ThemeOverlay_AppCompat_Dark_ActionBar = 2131296426;
            
            // aapt resource value: 0x7f09004b
            public const int Base_ThemeOverlay_AppCompat_Dialog = 2131296331;
            
            // aapt resource value: 0x7f0900ab
            public const int Base_ThemeOverlay_AppCompat_Dialog_Alert = 2131296427;
            
            // aapt resource value: 0x7f0900ac
            public const int Base_ThemeOverlay_AppCompat_Light = 2131296428;
            
            // aapt resource value: 0x7f090172
            public const int Base_ThemeOverlay_MaterialComponents_Dialog = 2131296626;
            
            // aapt resource value: 0x7f090173
            public const int Base_ThemeOverlay_MaterialComponents_Dialog_Alert = 2131296627;
            
            // aapt resource value: 0x7f090174
            public const int Base_V14_Theme_MaterialComponents = 2131296628;
            
            // aapt resource value: 0x7f090175
            public const int Base_V14_Theme_MaterialComponents_Bridge = 2131296629;
            
            // aapt resource value: 0x7f090176
            public const int Base_V14_Theme_MaterialComponents_Dialog = 2131296630;
            
            // aapt resource value: 0x7f090177
            public const int Base_V14_Theme_MaterialComponents_Light = 2131296631;
            
            // aapt resource value: 0x7f090178
            public const int Base_V14_Theme_MaterialComponents_Light_Bridge = 2131296632;
            
            // aapt resource value: 0x7f090179
            public const int Base_V14_Theme_MaterialComponents_Light_DarkActionBar_Bridge = 2131296633;
            
            // aapt resource value: 0x7f09017a
            public const int Base_V14_Theme_MaterialComponents_Light_Dialog = 2131296634;
            
            // aapt resource value: 0x7f09017b
            public const int Base_V14_ThemeOverlay_MaterialComponents_Dialog = 2131296635;
            
            // aapt resource value: 0x7f09017c
            public const int Base_V14_ThemeOverlay_MaterialComponents_Dialog_Alert = 2131296636;
            
            // aapt resource value: 0x7f09004c
            public const int Base_V21_Theme_AppCompat = 2131296332;
            
            // aapt resource value: 0x7f09004d
            public const int Base_V21_Theme_AppCompat_Dialog = 2131296333;
            
            // aapt resource value: 0x7f09004e
            public const int Base_V21_Theme_AppCompat_Light = 2131296334;
            
            // aapt resource value: 0x7f09004f
            public const int Base_V21_Theme_AppCompat_Light_Dialog = 2131296335;
            
            // aapt resource value: 0x7f090050
            public const int Base_V21_ThemeOverlay_AppCompat_Dialog = 2131296336;
            
            // aapt resource value: 0x7f09007a
            public const int Base_V22_Theme_AppCompat = 2131296378;
            
            // aapt resource value: 0x7f09007b
            public const int Base_V22_Theme_AppCompat_Light = 2131296379;
            
            // aapt resource value: 0x7f09007e
            public const int Base_V23_Theme_AppCompat = 2131296382;
            
            // aapt resource value: 0x7f09007f
            public const int Base_V23_Theme_AppCompat_Light = 2131296383;
            
            // aapt resource value: 0x7f090087
            public const int Base_V26_Theme_AppCompat = 2131296391;
            
            // aapt resource value: 0x7f090088
            public const int Base_V26_Theme_AppCompat_Light = 2131296392;
            
            // aapt resource value: 0x7f090089
            public const int Base_V26_Widget_AppCompat_Toolbar = 2131296393;
            
            // aapt resource value: 0x7f09008b
            public const int Base_V28_Theme_AppCompat = 2131296395;
            
            // aapt resource value: 0x7f09008c
            public const int Base_V28_Theme_AppCompat_Light = 2131296396;
            
            // aapt resource value: 0x7f0900ad
            public const int Base_V7_Theme_AppCompat = 2131296429;
            
            // aapt resource value: 0x7f0900ae
            public const int Base_V7_Theme_AppCompat_Dialog = 2131296430;
            
            // aapt resource value: 0x7f0900af
            public const int Base_V7_Theme_AppCompat_Light = 2131296431;
            
            // aapt resource value: 0x7f0900b0
            public const int Base_V7_Theme_AppCompat_Light_Dialog = 2131296432;
            
            // aapt resource value: 0x7f0900b1
            public const int Base_V7_ThemeOverlay_AppCompat_Dialog = 2131296433;
            
            // aapt resource value: 0x7f0900b2
            public const int Base_V7_Widget_AppCompat_AutoCompleteTextView = 2131296434;
            
            // aapt resource value: 0x7f0900b3
            public const int Base_V7_Widget_AppCompat_EditText = 2131296435;
            
            // aapt resource value: 0x7f0900b4
            public const int Base_V7_Widget_AppCompat_Toolbar = 2131296436;
            
            // aapt resource value: 0x7f0900b5
            public const int Base_Widget_AppCompat_ActionBar = 2131296437;
            
            // aapt resource value: 0x7f0900b6
            public const int Base_Widget_AppCompat_ActionBar_Solid = 2131296438;
            
            // aapt resource value: 0x7f0900b7
            public const int Base_Widget_AppCompat_ActionBar_TabBar = 2131296439;
            
            // aapt resource value: 0x7f090051
            public const int Base_Widget_AppCompat_ActionBar_TabText = 2131296337;
            
            // aapt resource value: 0x7f090052
            public const int Base_Widget_AppCompat_ActionBar_TabView = 2131296338;
            
            // aapt resource value: 0x7f090053
            public const int Base_Widget_AppCompat_ActionButton = 2131296339;
            
            // aapt resource value: 0x7f090054
            public const int Base_Widget_AppCompat_ActionButton_CloseMode = 2131296340;
            
            // aapt resource value: 0x7f090055
            public const int Base_Widget_AppCompat_ActionButton_Overflow = 2131296341;
            
            // aapt resource value: 0x7f0900b8
            public const int Base_Widget_AppCompat_ActionMode = 2131296440;
            
            // aapt resource value: 0x7f0900b9
            public const int Base_Widget_AppCompat_ActivityChooserView = 2131296441;
            
            // aapt resource value: 0x7f090056
            public const int Base_Widget_AppCompat_AutoCompleteTextView = 2131296342;
            
            // aapt resource value: 0x7f090057
            public const int Base_Widget_AppCompat_Button = 2131296343;
            
            // aapt resource value: 0x7f090058
            public const int Base_Widget_AppCompat_Button_Borderless = 2131296344;
            
            // aapt resource value: 0x7f090059
            public const int Base_Widget_AppCompat_Button_Borderless_Colored = 2131296345;
            
            // aapt resource value: 0x7f0900ba
            public const int Base_Widget_AppCompat_Button_ButtonBar_AlertDialog = 2131296442;
            
            // aapt resource value: 0x7f090080
            public const int Base_Widget_AppCompat_Button_Colored = 2131296384;
            
            // aapt resource value: 0x7f09005a
            public const int Base_Widget_AppCompat_Button_Small = 2131296346;
            
            // aapt resource value: 0x7f09005b
            public const int Base_Widget_AppCompat_ButtonBar = 2131296347;
            
            // aapt resource value: 0x7f0900bb
            public const int Base_Widget_AppCompat_ButtonBar_AlertDialog = 2131296443;
            
            // aapt resource value: 0x7f09005c
            public const int Base_Widget_AppCompat_CompoundButton_CheckBox = 2131296348;
            
            // aapt resource value: 0x7f09005d
            public const int Base_Widget_AppCompat_CompoundButton_RadioButton = 2131296349;
            
            // aapt resource value: 0x7f0900bc
            public const int Base_Widget_AppCompat_CompoundButton_Switch = 2131296444;
            
            // aapt resource value: 0x7f090004
            public const int Base_Widget_AppCompat_DrawerArrowToggle = 2131296260;
            
            // aapt resource value: 0x7f0900bd
            public const int Base_Widget_AppCompat_DrawerArrowToggle_Common = 2131296445;
            
            // aapt resource value: 0x7f09005e
            public const int Base_Widget_AppCompat_DropDownItem_Spinner = 2131296350;
            
            // aapt resource value: 0x7f09005f
            public const int Base_Widget_AppCompat_EditText = 2131296351;
            
            // aapt resource value: 0x7f090060
            public const int Base_Widget_AppCompat_ImageButton = 2131296352;
            
            // aapt resource value: 0x7f0900be
            public const int Base_Widget_AppCompat_Light_ActionBar = 2131296446;
            
            // aapt resource value: 0x7f0900bf
            public const int Base_Widget_AppCompat_Light_ActionBar_Solid = 2131296447;
            
            // aapt resource value: 0x7f0900c0
            public const int Base_Widget_AppCompat_Light_ActionBar_TabBar = 2131296448;
            
            // aapt resource value: 0x7f090061
            public const int Base_Widget_AppCompat_Light_ActionBar_TabText = 2131296353;
            
            // aapt resource value: 0x7f090062
            public const int Base_Widget_AppCompat_Light_ActionBar_TabText_Inverse = 2131296354;
            
            // aapt resource value: 0x7f090063
            public const int Base_Widget_AppCompat_Light_ActionBar_TabView = 2131296355;
            
            // aapt resource value: 0x7f090064
            public const int Base_Widget_AppCompat_Light_PopupMenu = 2131296356;
            
            // aapt resource value: 0x7f090065
            public const int Base_Widget_AppCompat_Light_PopupMenu_Overflow = 2131296357;
            
            // aapt resource value: 0x7f0900c1
            public const int Base_Widget_AppCompat_ListMenuView = 2131296449;
            
            // aapt resource value: 0x7f090066
            public const int Base_Widget_AppCompat_ListPopupWindow = 2131296358;
            
            // aapt resource value: 0x7f090067
            public const int Base_Widget_AppCompat_ListView = 2131296359;
            
            // aapt resource value: 0x7f090068
            public const int Base_Widget_AppCompat_ListView_DropDown = 2131296360;
            
            // aapt resource value: 0x7f090069
            public const int Base_Widget_AppCompat_ListView_Menu = 2131296361;
            
            // aapt resource value: 0x7f09006a
            public const int Base_Widget_AppCompat_PopupMenu = 2131296362;
            
            // aapt resource value: 0x7f09006b
            public const int Base_Widget_AppCompat_PopupMenu_Overflow = 2131296363;
            
            // aapt resource value: 0x7f0900c2
            public const int Base_Widget_AppCompat_PopupWindow = 2131296450;
            
            // aapt resource value: 0x7f09006c
            public const int Base_Widget_AppCompat_ProgressBar = 2131296364;
            
            // aapt resource value: 0x7f09006d
            public const int Base_Widget_AppCompat_ProgressBar_Horizontal = 2131296365;
            
            // aapt resource value: 0x7f09006e
            public const int Base_Widget_AppCompat_RatingBar = 2131296366;
            
            // aapt resource value: 0x7f090081
            public const int Base_Widget_AppCompat_RatingBar_Indicator = 2131296385;
            
            // aapt resource value: 0x7f090082
            public const int Base_Widget_AppCompat_RatingBar_Small = 2131296386;
            
            // aapt resource value: 0x7f0900c3
            public const int Base_Widget_AppCompat_SearchView = 2131296451;
            
            // aapt resource value: 0x7f0900c4
            public const int Base_Widget_AppCompat_SearchView_ActionBar = 2131296452;
            
            // aapt resource value: 0x7f09006f
            public const int Base_Widget_AppCompat_SeekBar = 2131296367;
            
            // aapt resource value: 0x7f0900c5
            public const int Base_Widget_AppCompat_SeekBar_Discrete = 2131296453;
            
            // aapt resource value: 0x7f090070
            public const int Base_Widget_AppCompat_Spinner = 2131296368;
            
            // aapt resource value: 0x7f090007
            public const int Base_Widget_AppCompat_Spinner_Underlined = 2131296263;
            
            // aapt resource value: 0x7f090071
            public const int Base_Widget_AppCompat_TextView_SpinnerItem = 2131296369;
            
            // aapt resource value: 0x7f09008a
            public const int Base_Widget_AppCompat_Toolbar = 2131296394;
            
            // aapt resource value: 0x7f090072
            public const int Base_Widget_AppCompat_Toolbar_Button_Navigation = 2131296370;
            
            // aapt resource value: 0x7f09017d
            public const int Base_Widget_Design_TabLayout = 2131296637;
            
            // aapt resource value: 0x7f09017e
            public const int Base_Widget_MaterialComponents_Chip = 2131296638;
            
            // aapt resource value: 0x7f09017f
            public const int Base_Widget_MaterialComponents_TextInputEditText = 2131296639;
            
            // aapt resource value: 0x7f090180
            public const int Base_Widget_MaterialComponents_TextInputLayout = 2131296640;
            
            // aapt resource value: 0x7f090201
            public const int ButtonBar = 2131296769;
            
            // aapt resource value: 0x7f090202
            public const int ButtonBarButton = 2131296770;
            
            // aapt resource value: 0x7f090000
            public const int CardView = 2131296256;
            
            // aapt resource value: 0x7f090002
            public const int CardView_Dark = 2131296258;
            
            // aapt resource value: 0x7f090003
            public const int CardView_Light = 2131296259;
            
            // aapt resource value: 0x7f0901ff
            public const int Color1SwitchStyle = 2131296767;
            
            // aapt resource value: 0x7f09020c
            public const int FontHuge = 2131296780;
            
            // aapt resource value: 0x7f09020a
            public const int FontLarge = 2131296778;
            
            // aapt resource value: 0x7f090209
            public const int FontMediam = 2131296777;
            
            // aapt resource value: 0x7f090208
            public const int FontSmall = 2131296776;
            
            // aapt resource value: 0x7f090207
            public const int FontTini = 2131296775;
            
            // aapt resource value: 0x7f09020b
            public const int FontXLarge = 2131296779;
            
            // aapt resource value: 0x7f090200
            public const int FullscreenTheme = 2131296768;
            
            // aapt resource value: 0x7f090203
            public const int LoginFormContainer = 2131296771;
            
            // aapt resource value: 0x7f0901f4
            public const int MyTheme = 2131296756;
            
            // aapt resource value: 0x7f090204
            public const int MyTheme_Base = 2131296772;
            
            // aapt resource value: 0x7f090073
            public const int Platform_AppCompat = 2131296371;
            
            // aapt resource value: 0x7f090074
            public const int Platform_AppCompat_Light = 2131296372;
            
            // aapt resource value: 0x7f090181
            public const int Platform_MaterialComponents = 2131296641;
            
            // aapt resource value: 0x7f090182
            public const int Platform_MaterialComponents_Dialog = 2131296642;
            
            // aapt resource value: 0x7f090183
            public const int Platform_MaterialComponents_Light = 2131296643;
            
            // aapt resource value: 0x7f090184
            public const int Platform_MaterialComponents_Light_Dialog = 2131296644;
            
            // aapt resource value: 0x7f090075
            public const int Platform_ThemeOverlay_AppCompat = 2131296373;
            
            // aapt resource value: 0x7f090076
            public const int Platform_ThemeOverlay_AppCompat_Dark = 2131296374;
            
            // aapt resource value: 0x7f090077
            public const int Platform_ThemeOverlay_AppCompat_Light = 2131296375;
            
            // aapt resource value: 0x7f090078
            public const int Platform_V21_AppCompat = 2131296376;
            
            // aapt resource value: 0x7f090079
            public const int Platform_V21_AppCompat_Light = 2131296377;
            
            // aapt resource value: 0x7f090085
            public const int Platform_V25_AppCompat = 2131296389;
            
            // aapt resource value: 0x7f090086
            public const int Platform_V25_AppCompat_Light = 2131296390;
            
            // aapt resource value: 0x7f0900c6
            public const int Platform_Widget_AppCompat_Spinner = 2131296454;
            
            // aapt resource value: 0x7f0901fe
            public const int ReconnectionDialog = 2131296766;
            
            // aapt resource value: 0x7f090010
            public const int RtlOverlay_DialogWindowTitle_AppCompat = 2131296272;
            
            // aapt resource value: 0x7f090011
            public const int RtlOverlay_Widget_AppCompat_ActionBar_TitleItem = 2131296273;
            
            // aapt resource value: 0x7f090012
            public const int RtlOverlay_Widget_AppCompat_DialogTitle_Icon = 2131296274;
            
            // aapt resource value: 0x7f090013
            public const int RtlOverlay_Widget_AppCompat_PopupMenuItem = 2131296275;
            
            // aapt resource value: 0x7f090014
            public const int RtlOverlay_Widget_AppCompat_PopupMenuItem_InternalGroup = 2131296276;
            
            // aapt resource value: 0x7f090015
            public const int RtlOverlay_Widget_AppCompat_PopupMenuItem_Shortcut = 2131296277;
            
            // aapt resource value: 0x7f090016
            public const int RtlOverlay_Widget_AppCompat_PopupMenuItem_SubmenuArrow = 2131296278;
            
            // aapt resource value: 0x7f090017
            public const int RtlOverlay_Widget_AppCompat_PopupMenuItem_Text = 2131296279;
            
            // aapt resource value: 0x7f090018
            public const int RtlOverlay_Widget_AppCompat_PopupMenuItem_Title = 2131296280;
            
            // aapt resource value: 0x7f090019
            public const int RtlOverlay_Widget_AppCompat_Search_DropDown = 2131296281;
            
            // aapt resource value: 0x7f09001a
            public const int RtlOverlay_Widget_AppCompat_Search_DropDown_Icon1 = 2131296282;
            
            // aapt resource value: 0x7f09001b
            public const int RtlOverlay_Widget_AppCompat_Search_DropDown_Icon2 = 2131296283;
            
            // aapt resource value: 0x7f09001c
            public const int RtlOverlay_Widget_AppCompat_Search_DropDown_Query = 2131296284;
            
            // aapt resource value: 0x7f09001d
            public const int RtlOverlay_Widget_AppCompat_Search_DropDown_Text = 2131296285;
            
            // aapt resource value: 0x7f09001e
            public const int RtlOverlay_Widget_AppCompat_SearchView_MagIcon = 2131296286;
            
            // aapt resource value: 0x7f09001f
            public const int RtlUnderlay_Widget_AppCompat_ActionButton = 2131296287;
            
            // aapt resource value: 0x7f090020
            public const int RtlUnderlay_Widget_AppCompat_ActionButton_Overflow = 2131296288;
            
            // aapt resource value: 0x7f0901fa
            public const int SpalshTheme = 2131296762;
            
            // aapt resource value: 0x7f0900c7
            public const int TextAppearance_AppCompat = 2131296455;
            
            // aapt resource value: 0x7f0900c8
            public const int TextAppearance_AppCompat_Body1 = 2131296456;
            
            // aapt resource value: 0x7f0900c9
            public const int TextAppearance_AppCompat_Body2 = 2131296457;
            
            // aapt resource value: 0x7f0900ca
            public const int TextAppearance_AppCompat_Button = 2131296458;
            
            // aapt resource value: 0x7f0900cb
            public const int TextAppearance_AppCompat_Caption = 2131296459;
            
            // aapt resource value: 0x7f0900cc
            public const int TextAppearance_AppCompat_Display1 = 2131296460;
            
            // aapt resource value: 0x7f0900cd
            public const int TextAppearance_AppCompat_Display2 = 2131296461;
            
            // aapt resource value: 0x7f0900ce
            public const int TextAppearance_AppCompat_Display3 = 2131296462;
            
            // aapt resource value: 0x7f0900cf
            public const int TextAppearance_AppCompat_Display4 = 2131296463;
            
            // aapt resource value: 0x7f0900d0
            public const int TextAppearance_AppCompat_Headline = 2131296464;
            
            // aapt resource value: 0x7f0900d1
            public const int TextAppearance_AppCompat_Inverse = 2131296465;
            
            // aapt resource value: 0x7f0900d2
            public const int TextAppearance_AppCompat_Large = 2131296466;
            
            // aapt resource value: 0x7f0900d3
            public const int TextAppearance_AppCompat_Large_Inverse = 2131296467;
            
            // aapt resource value: 0x7f0900d4
            public const int TextAppearance_AppCompat_Light_SearchResult_Subtitle = 2131296468;
            
            // aapt resource value: 0x7f0900d5
            public const int TextAppearance_AppCompat_Light_SearchResult_Title = 2131296469;
            
            // aapt resource value: 0x7f0900d6
            public const int TextAppearance_AppCompat_Light_Widget_PopupMenu_Large = 2131296470;
            
            // aapt resource value: 0x7f0900d7
            public const int TextAppearance_AppCompat_Light_Widget_PopupMenu_Small = 2131296471;
            
            // aapt resource value: 0x7f0900d8
            public const int TextAppearance_AppCompat_Medium = 2131296472;
            
            // aapt resource value: 0x7f0900d9
            public const int TextAppearance_AppCompat_Medium_Inverse = 2131296473;
            
            // aapt resource value: 0x7f0900da
            public const int TextAppearance_AppCompat_Menu = 2131296474;
            
            // aapt resource value: 0x7f0900db
            public const int TextAppearance_AppCompat_SearchResult_Subtitle = 2131296475;
            
            // aapt resource value: 0x7f0900dc
            public const int TextAppearance_AppCompat_SearchResult_Title = 2131296476;
            
            // aapt resource value: 0x7f0900dd
            public const int TextAppearance_AppCompat_Small = 2131296477;
            
            // aapt resource value: 0x7f0900de
            public const int TextAppearance_AppCompat_Small_Inverse = 2131296478;
            
            // aapt resource value: 0x7f0900df
            public const int TextAppearance_AppCompat_Subhead = 2131296479;
            
            // aapt resource value: 0x7f0900e0
            public const int TextAppearance_AppCompat_Subhead_Inverse = 2131296480;
            
            // aapt resource value: 0x7f0900e1
            public const int TextAppearance_AppCompat_Title = 2131296481;
            
            // aapt resource value: 0x7f0900e2
            public const int TextAppearance_AppCompat_Title_Inverse = 2131296482;
            
            // aapt resource value: 0x7f09000f
            public const int TextAppearance_AppCompat_Tooltip = 2131296271;
            
            // aapt resource value: 0x7f0900e3
            public const int TextAppearance_AppCompat_Widget_ActionBar_Menu = 2131296483;
            
            // aapt resource value: 0x7f0900e4
            public const int TextAppearance_AppCompat_Widget_ActionBar_Subtitle = 2131296484;
            
            // aapt resource value: 0x7f0900e5
            public const int TextAppearance_AppCompat_Widget_ActionBar_Subtitle_Inverse = 2131296485;
            
            // aapt resource value: 0x7f0900e6
            public const int TextAppearance_AppCompat_Widget_ActionBar_Title = 2131296486;
            
            // aapt resource value: 0x7f0900e7
            public const int TextAppearance_AppCompat_Widget_ActionBar_Title_Inverse = 2131296487;
            
            // aapt resource value: 0x7f0900e8
            public const int TextAppearance_AppCompat_Widget_ActionMode_Subtitle = 2131296488;
            
            // aapt resource value: 0x7f0900e9
            public const int TextAppearance_AppCompat_Widget_ActionMode_Subtitle_Inverse = 2131296489;
            
            // aapt resource value: 0x7f0900ea
            public const int TextAppearance_AppCompat_Widget_ActionMode_Title = 2131296490;
            
            // aapt resource value: 0x7f0900eb
            public const int TextAppearance_AppCompat_Widget_ActionMode_Title_Inverse = 2131296491;
            
            // aapt resource value: 0x7f0900ec
            public const int TextAppearance_AppCompat_Widget_Button = 2131296492;
            
            // aapt resource value: 0x7f0900ed
            public const int TextAppearance_AppCompat_Widget_Button_Borderless_Colored = 2131296493;
            
            // aapt resource value: 0x7f0900ee
            public const int TextAppearance_AppCompat_Widget_Button_Colored = 2131296494;
            
            // aapt resource value: 0x7f0900ef
            public const int TextAppearance_AppCompat_Widget_Button_Inverse = 2131296495;
            
            // aapt resource value: 0x7f0900f0
            public const int TextAppearance_AppCompat_Widget_DropDownItem = 2131296496;
            
            // aapt resource value: 0x7f0900f1
            public const int TextAppearance_AppCompat_Widget_PopupMenu_Header = 2131296497;
            
            // aapt resource value: 0x7f0900f2
            public const int TextAppearance_AppCompat_Widget_PopupMenu_Large = 2131296498;
            
            // aapt resource value: 0x7f0900f3
            public const int TextAppearance_AppCompat_Widget_PopupMenu_Small = 2131296499;
            
            // aapt resource value: 0x7f0900f4
            public const int TextAppearance_AppCompat_Widget_Switch = 2131296500;
            
            // aapt resource value: 0x7f0900f5
            public const int TextAppearance_AppCompat_Widget_TextView_SpinnerItem = 2131296501;
            
            // aapt resource value: 0x7f0901ed
            public const int TextAppearance_Compat_Notification = 2131296749;
            
            // aapt resource value: 0x7f0901ee
            public const int TextAppearance_Compat_Notification_Info = 2131296750;
            
            // aapt resource value: 0x7f090156
            public const int TextAppearance_Compat_Notification_Info_Media = 2131296598;
            
            // aapt resource value: 0x7f0901f3
            public const int TextAppearance_Compat_Notification_Line2 = 2131296755;
            
            // aapt resource value: 0x7f09015a
            public const int TextAppearance_Compat_Notification_Line2_Media = 2131296602;
            
            // aapt resource value: 0x7f090157
            public const int TextAppearance_Compat_Notification_Media = 2131296599;
            
            // aapt resource value: 0x7f0901ef
            public const int TextAppearance_Compat_Notification_Time = 2131296751;
            
            // aapt resource value: 0x7f090158
            public const int TextAppearance_Compat_Notification_Time_Media = 2131296600;
            
            // aapt resource value: 0x7f0901f0
            public const int TextAppearance_Compat_Notification_Title = 2131296752;
            
            // aapt resource value: 0x7f090159
            public const int TextAppearance_Compat_Notification_Title_Media = 2131296601;
            
            // aapt resource value: 0x7f090185
            public const int TextAppearance_Design_CollapsingToolbar_Expanded = 2131296645;
            
            // aapt resource value: 0x7f090186
            public const int TextAppearance_Design_Counter = 2131296646;
            
            // aapt resource value: 0x7f090187
            public const int TextAppearance_Design_Counter_Overflow = 2131296647;
            
            // aapt resource value: 0x7f090188
            public const int TextAppearance_Design_Error = 2131296648;
            
            // aapt resource value: 0x7f090189
            public const int TextAppearance_Design_HelperText = 2131296649;
            
            // aapt resource value: 0x7f09018a
            public const int TextAppearance_Design_Hint = 2131296650;
            
            // aapt resource value: 0x7f09018b
            public const int TextAppearance_Design_Snackbar_Message = 2131296651;
            
            // aapt resource value: 0x7f09018c
            public const int TextAppearance_Design_Tab = 2131296652;
            
            // aapt resource value: 0x7f09018d
            public const int TextAppearance_MaterialComponents_Body1 = 2131296653;
            
            // aapt resource value: 0x7f09018e
            public const int TextAppearance_MaterialComponents_Body2 = 2131296654;
            
            // aapt resource value: 0x7f09015e
            public const int TextAppearance_MaterialComponents_Button = 2131296606;
            
            // aapt resource value: 0x7f09018f
            public const int TextAppearance_MaterialComponents_Caption = 2131296655;
            
            // aapt resource value: 0x7f090190
            public const int TextAppearance_MaterialComponents_Chip = 2131296656;
            
            // aapt resource value: 0x7f090191
            public const int TextAppearance_MaterialComponents_Headline1 = 2131296657;
            
            // aapt resource value: 0x7f090192
            public const int TextAppearance_MaterialComponents_Headline2 = 2131296658;
            
            // aapt resource value: 0x7f090193
            public const int TextAppearance_MaterialComponents_Headline3 = 2131296659;
            
            // aapt resource value: 0x7f090194
            public const int TextAppearance_MaterialComponents_Headline4 = 2131296660;
            
            // aapt resource value: 0x7f090195
            public const int TextAppearance_MaterialComponents_Headline5 = 2131296661;
            
            // aapt resource value: 0x7f09015f
            public const int TextAppearance_MaterialComponents_Headline6 = 2131296607;
            
            // aapt resource value: 0x7f090160
            public const int TextAppearance_MaterialComponents_Overline = 2131296608;
            
            // aapt resource value: 0x7f090196
            public const int TextAppearance_MaterialComponents_Subtitle1 = 2131296662;
            
            // aapt resource value: 0x7f090161
            public const int TextAppearance_MaterialComponents_Subtitle2 = 2131296609;
            
            // aapt resource value: 0x7f090197
            public const int TextAppearance_MaterialComponents_Tab = 2131296663;
            
            // aapt resource value: 0x7f0900f6
            public const int TextAppearance_Widget_AppCompat_ExpandedMenu_Item = 2131296502;
            
            // aapt resource value: 0x7f0900f7
            public const int TextAppearance_Widget_AppCompat_Toolbar_Subtitle = 2131296503;
            
            // aapt resource value: 0x7f0900f8
            public const int TextAppearance_Widget_AppCompat_Toolbar_Title = 2131296504;
            
            // aapt resource value: 0x7f0900f9
            public const int Theme_AppCompat = 2131296505;
            
            // aapt resource value: 0x7f0900fa
            public const int Theme_AppCompat_CompactMenu = 2131296506;
            
            // aapt resource value: 0x7f090008
            public const int Theme_AppCompat_DayNight = 2131296264;
            
            // aapt resource value: 0x7f090009
            public const int Theme_AppCompat_DayNight_DarkActionBar = 2131296265;
            
            // aapt resource value: 0x7f09000a
            public const int Theme_AppCompat_DayNight_Dialog = 2131296266;
            
            // aapt resource value: 0x7f09000b
            public const int Theme_AppCompat_DayNight_Dialog_Alert = 2131296267;
            
            // aapt resource value: 0x7f09000c
            public const int Theme_AppCompat_DayNight_Dialog_MinWidth = 2131296268;
            
            // aapt resource value: 0x7f09000d
            public const int Theme_AppCompat_DayNight_DialogWhenLarge = 2131296269;
            
            // aapt resource value: 0x7f09000e
            public const int Theme_AppCompat_DayNight_NoActionBar = 2131296270;
            
            // aapt resource value: 0x7f0900fb
            public const int Theme_AppCompat_Dialog = 2131296507;
            
            // aapt resource value: 0x7f0900fc
            public const int Theme_AppCompat_Dialog_Alert = 2131296508;
            
            // aapt resource value: 0x7f0900fd
            public const int Theme_AppCompat_Dialog_MinWidth = 2131296509;
            
            // aapt resource value: 0x7f0900fe
            public const int Theme_AppCompat_DialogWhenLarge = 2131296510;
            
            // aapt resource value: 0x7f0900ff
            public const int Theme_AppCompat_Light = 2131296511;
            
            // aapt resource value: 0x7f090100
            public const int Theme_AppCompat_Light_DarkActionBar = 2131296512;
            
            // aapt resource value: 0x7f090101
            public const int Theme_AppCompat_Light_Dialog = 2131296513;
            
            // aapt resource value: 0x7f090102
            public const int Theme_AppCompat_Light_Dialog_Alert = 2131296514;
            
            // aapt resource value: 0x7f090103
            public const int Theme_AppCompat_Light_Dialog_MinWidth = 2131296515;
            
            // aapt resource value: 0x7f090104
            public const int Theme_AppCompat_Light_DialogWhenLarge = 2131296516;
            
            // aapt resource value: 0x7f090105
            public const int Theme_AppCompat_Light_NoActionBar = 2131296517;
            
            // aapt resource value: 0x7f090106
            public const int Theme_AppCompat_NoActionBar = 2131296518;
            
            // aapt resource value: 0x7f090198
            public const int Theme_Design = 2131296664;
            
            // aapt resource value: 0x7f090199
            public const int Theme_Design_BottomSheetDialog = 2131296665;
            
            // aapt resource value: 0x7f09019a
            public const int Theme_Design_Light = 2131296666;
            
            // aapt resource value: 0x7f09019b
            public const int Theme_Design_Light_BottomSheetDialog = 2131296667;
            
            // aapt resource value: 0x7f09019c
            public const int Theme_Design_Light_NoActionBar = 2131296668;
            
            // aapt resource value: 0x7f09019d
            public const int Theme_Design_NoActionBar = 2131296669;
            
            // aapt resource value: 0x7f09019e
            public const int Theme_MaterialComponents = 2131296670;
            
            // aapt resource value: 0x7f09019f
            public const int Theme_MaterialComponents_BottomSheetDialog = 2131296671;
            
            // aapt resource value: 0x7f0901a0
            public const int Theme_MaterialComponents_Bridge = 2131296672;
            
            // aapt resource value: 0x7f0901a1
            public const int Theme_MaterialComponents_CompactMenu = 2131296673;
            
            // aapt resource value: 0x7f0901a2
            public const int Theme_MaterialComponents_Dialog = 2131296674;
            
            // aapt resource value: 0x7f0901a3
            public const int Theme_MaterialComponents_Dialog_Alert = 2131296675;
            
            // aapt resource value: 0x7f0901a4
            public const int Theme_MaterialComponents_Dialog_MinWidth = 2131296676;
            
            // aapt resource value: 0x7f0901a5
            public const int Theme_MaterialComponents_DialogWhenLarge = 2131296677;
            
            // aapt resource value: 0x7f0901a6
            public const int Theme_MaterialComponents_Light = 2131296678;
            
            // aapt resource value: 0x7f0901a7
            public const int Theme_MaterialComponents_Light_BottomSheetDialog = 2131296679;
            
            // aapt resource value: 0x7f0901a8
            public const int Theme_MaterialComponents_Light_Bridge = 2131296680;
            
            // aapt resource value: 0x7f0901a9
            public const int Theme_MaterialComponents_Light_DarkActionBar = 2131296681;
            
            // aapt resource value: 0x7f0901aa
            public const int Theme_MaterialComponents_Light_DarkActionBar_Bridge = 2131296682;
            
            // aapt resource value: 0x7f0901ab
            public const int Theme_MaterialComponents_Light_Dialog = 2131296683;
            
            // aapt resource value: 0x7f0901ac
            public const int Theme_MaterialComponents_Light_Dialog_Alert = 2131296684;
            
            // aapt resource value: 0x7f0901ad
            public const int Theme_MaterialComponents_Light_Dialog_MinWidth = 2131296685;
            
            // aapt resource value: 0x7f0901ae
            public const int Theme_MaterialComponents_Light_DialogWhenLarge = 2131296686;
            
            // aapt resource value: 0x7f0901af
            public const int Theme_MaterialComponents_Light_NoActionBar = 2131296687;
            
            // aapt resource value: 0x7f0901b0
            public const int Theme_MaterialComponents_Light_NoActionBar_Bridge = 2131296688;
            
            // aapt resource value: 0x7f0901b1
            public const int Theme_MaterialComponents_NoActionBar = 2131296689;
            
            // aapt resource value: 0x7f0901b2
            public const int Theme_MaterialComponents_NoActionBar_Bridge = 2131296690;
            
            // aapt resource value: 0x7f0901f8
            public const int ThemeHolo = 2131296760;
            
            // aapt resource value: 0x7f090107
            public const int ThemeOverlay_AppCompat = 2131296519;
            
            // aapt resource value: 0x7f090108
            public const int ThemeOverlay_AppCompat_ActionBar = 2131296520;
            
            // aapt resource value: 0x7f090109
            public const int ThemeOverlay_AppCompat_Dark = 2131296521;
            
            // aapt resource value: 0x7f09010a
            public const int ThemeOverlay_AppCompat_Dark_ActionBar = 2131296522;
            
            // aapt resource value: 0x7f09010b
            public const int ThemeOverlay_AppCompat_Dialog = 2131296523;
            
            // aapt resource value: 0x7f09010c
            public const int ThemeOverlay_AppCompat_Dialog_Alert = 2131296524;
            
            // aapt resource value: 0x7f09010d
            public const int ThemeOverlay_AppCompat_Light = 2131296525;
            
            // aapt resource value: 0x7f0901b3
            public const int ThemeOverlay_MaterialComponents = 2131296691;
            
            // aapt resource value: 0x7f0901b4
            public const int ThemeOverlay_MaterialComponents_ActionBar = 2131296692;
            
            // aapt resource value: 0x7f0901b5
            public const int ThemeOverlay_MaterialComponents_Dark = 2131296693;
            
            // aapt resource value: 0x7f0901b6
            public const int ThemeOverlay_MaterialComponents_Dark_ActionBar = 2131296694;
            
            // aapt resource value: 0x7f0901b7
            public const int ThemeOverlay_MaterialComponents_Dialog = 2131296695;
            
            // aapt resource value: 0x7f0901b8
            public const int ThemeOverlay_MaterialComponents_Dialog_Alert = 2131296696;
            
            // aapt resource value: 0x7f0901b9
            public const int ThemeOverlay_MaterialComponents_Light = 2131296697;
            
            // aapt resource value: 0x7f0901ba
            public const int ThemeOverlay_MaterialComponents_TextInputEditText = 2131296698;
            
            // aapt resource value: 0x7f0901bb
            public const int ThemeOverlay_MaterialComponents_TextInputEditText_FilledBox = 2131296699;
            
            // aapt resource value: 0x7f0901bc
            public const int ThemeOverlay_MaterialComponents_TextInputEditText_FilledBox_Dense = 2131296700;
            
            // aapt resource value: 0x7f0901bd
            public const int ThemeOverlay_MaterialComponents_TextInputEditText_OutlinedBox = 2131296701;
            
            // aapt resource value: 0x7f0901be
            public const int ThemeOverlay_MaterialComponents_TextInputEditText_OutlinedBox_Dense = 2131296702;
            
            // aapt resource value: 0x7f090205
            public const int WebSiteTheheme = 2131296773;
            
            // aapt resource value: 0x7f09010e
            public const int Widget_AppCompat_ActionBar = 2131296526;
            
            // aapt resource value: 0x7f09010f
            public const int Widget_AppCompat_ActionBar_Solid = 2131296527;
            
            // aapt resource value: 0x7f090110
            public const int Widget_AppCompat_ActionBar_TabBar = 2131296528;
            
            // aapt resource value: 0x7f090111
            public const int Widget_AppCompat_ActionBar_TabText = 2131296529;
            
            // aapt resource value: 0x7f090112
            public const int Widget_AppCompat_ActionBar_TabView = 2131296530;
            
            // aapt resource value: 0x7f090113
            public const int Widget_AppCompat_ActionButton = 2131296531;
            
            // aapt resource value: 0x7f090114
            public const int Widget_AppCompat_ActionButton_CloseMode = 2131296532;
            
            // aapt resource value: 0x7f090115
            public const int Widget_AppCompat_ActionButton_Overflow = 2131296533;
            
            // aapt resource value: 0x7f090116
            public const int Widget_AppCompat_ActionMode = 2131296534;
            
            // aapt resource value: 0x7f090117
            public const int Widget_AppCompat_ActivityChooserView = 2131296535;
            
            // aapt resource value: 0x7f090118
            public const int Widget_AppCompat_AutoCompleteTextView = 2131296536;
            
            // aapt resource value: 0x7f090119
            public const int Widget_AppCompat_Button = 2131296537;
            
            // aapt resource value: 0x7f09011a
            public const int Widget_AppCompat_Button_Borderless = 2131296538;
            
            // aapt resource value: 0x7f09011b
            public const int Widget_AppCompat_Button_Borderless_Colored = 2131296539;
            
            // aapt resource value: 0x7f09011c
            public const int Widget_AppCompat_Button_ButtonBar_AlertDialog = 2131296540;
            
            // aapt resource value: 0x7f09011d
            public const int Widget_AppCompat_Button_Colored = 2131296541;
            
            // aapt resource value: 0x7f09011e
            public const int Widget_AppCompat_Button_Small = 2131296542;
            
            // aapt resource value: 0x7f09011f
            public const int Widget_AppCompat_ButtonBar = 2131296543;
            
            // aapt resource value: 0x7f090120
            public const int Widget_AppCompat_ButtonBar_AlertDialog = 2131296544;
            
            // aapt resource value: 0x7f090121
            public const int Widget_AppCompat_CompoundButton_CheckBox = 2131296545;
            
            // aapt resource value: 0x7f090122
            public const int Widget_AppCompat_CompoundButton_RadioButton = 2131296546;
            
            // aapt resource value: 0x7f090123
            public const int Widget_AppCompat_CompoundButton_Switch = 2131296547;
            
            // aapt resource value: 0x7f090124
            public const int Widget_AppCompat_DrawerArrowToggle = 2131296548;
            
            // aapt resource value: 0x7f090125
            public const int Widget_AppCompat_DropDownItem_Spinner = 2131296549;
            
            // aapt resource value: 0x7f090126
            public const int Widget_AppCompat_EditText = 2131296550;
            
            // aapt resource value: 0x7f090127
            public const int Widget_AppCompat_ImageButton = 2131296551;
            
            // aapt resource value: 0x7f090128
            public const int Widget_AppCompat_Light_ActionBar = 2131296552;
            
            // aapt resource value: 0x7f090129
            public const int Widget_AppCompat_Light_ActionBar_Solid = 2131296553;
            
            // aapt resource value: 0x7f09012a
            public const int Widget_AppCompat_Light_ActionBar_Solid_Inverse = 2131296554;
            
            // aapt resource value: 0x7f09012b
            public const int Widget_AppCompat_Light_ActionBar_TabBar = 2131296555;
            
            // aapt resource value: 0x7f09012c
            public const int Widget_AppCompat_Light_ActionBar_TabBar_Inverse = 2131296556;
            
            // aapt resource value: 0x7f09012d
            public const int Widget_AppCompat_Light_ActionBar_TabText = 2131296557;
            
            // aapt resource value: 0x7f09012e
            public const int Widget_AppCompat_Light_ActionBar_TabText_Inverse = 2131296558;
            
            // aapt resource value: 0x7f09012f
            public const int Widget_AppCompat_Light_ActionBar_TabView = 2131296559;
            
            // aapt resource value: 0x7f090130
            public const int Widget_AppCompat_Light_ActionBar_TabView_Inverse = 2131296560;
            
            // aapt resource value: 0x7f090131
            public const int Widget_AppCompat_Light_ActionButton = 2131296561;
            
            // aapt resource value: 0x7f090132
            public const int Widget_AppCompat_Light_ActionButton_CloseMode = 2131296562;
            
            // aapt resource value: 0x7f090133
            public const int Widget_AppCompat_Light_ActionButton_Overflow = 2131296563;
            
            // aapt resource value: 0x7f090134
            public const int Widget_AppCompat_Light_ActionMode_Inverse = 2131296564;
            
            // aapt resource value: 0x7f090135
            public const int Widget_AppCompat_Light_ActivityChooserView = 2131296565;
            
            // aapt resource value: 0x7f090136
            public const int Widget_AppCompat_Light_AutoCompleteTextView = 2131296566;
            
            // aapt resource value: 0x7f090137
            public const int Widget_AppCompat_Light_DropDownItem_Spinner = 2131296567;
            
            // aapt resource value: 0x7f090138
            public const int Widget_AppCompat_Light_ListPopupWindow = 2131296568;
            
            // aapt resource value: 0x7f090139
            public const int Widget_AppCompat_Light_ListView_DropDown = 2131296569;
            
            // aapt resource value: 0x7f09013a
            public const int Widget_AppCompat_Light_PopupMenu = 2131296570;
            
            // aapt resource value: 0x7f09013b
            public const int Widget_AppCompat_Light_PopupMenu_Overflow = 2131296571;
            
            // aapt resource value: 0x7f09013c
            public const int Widget_AppCompat_Light_SearchView = 2131296572;
            
            // aapt resource value: 0x7f09013d
            public const int Widget_AppCompat_Light_Spinner_DropDown_ActionBar = 2131296573;
            
            // aapt resource value: 0x7f09013e
            public const int Widget_AppCompat_ListMenuView = 2131296574;
            
            // aapt resource value: 0x7f09013f
            public const int Widget_AppCompat_ListPopupWindow = 2131296575;
            
            // aapt resource value: 0x7f090140
            public const int Widget_AppCompat_ListView = 2131296576;
            
            // aapt resource value: 0x7f090141
            public const int Widget_AppCompat_ListView_DropDown = 2131296577;
            
            // aapt resource value: 0x7f090142
            public const int Widget_AppCompat_ListView_Menu = 2131296578;
            
            // aapt resource value: 0x7f090143
            public const int Widget_AppCompat_PopupMenu = 2131296579;
            
            // aapt resource value: 0x7f090144
            public const int Widget_AppCompat_PopupMenu_Overflow = 2131296580;
            
            // aapt resource value: 0x7f090145
            public const int Widget_AppCompat_PopupWindow = 2131296581;
            
            // aapt resource value: 0x7f090146
            public const int Widget_AppCompat_ProgressBar = 2131296582;
            
            // aapt resource value: 0x7f090147
            public const int Widget_AppCompat_ProgressBar_Horizontal = 2131296583;
            
            // aapt resource value: 0x7f090148
            public const int Widget_AppCompat_RatingBar = 2131296584;
            
            // aapt resource value: 0x7f090149
            public const int Widget_AppCompat_RatingBar_Indicator = 2131296585;
            
            // aapt resource value: 0x7f09014a
            public const int Widget_AppCompat_RatingBar_Small = 2131296586;
            
            // aapt resource value: 0x7f09014b
            public const int Widget_AppCompat_SearchView = 2131296587;
            
            // aapt resource value: 0x7f09014c
            public const int Widget_AppCompat_SearchView_ActionBar = 2131296588;
            
            // aapt resource value: 0x7f09014d
            public const int Widget_AppCompat_SeekBar = 2131296589;
            
            // aapt resource value: 0x7f09014e
            public const int Widget_AppCompat_SeekBar_Discrete = 2131296590;
            
            // aapt resource value: 0x7f09014f
            public const int Widget_AppCompat_Spinner = 2131296591;
            
            // aapt resource value: 0x7f090150
            public const int Widget_AppCompat_Spinner_DropDown = 2131296592;
            
            // aapt resource value: 0x7f090151
            public const int Widget_AppCompat_Spinner_DropDown_ActionBar = 2131296593;
            
            // aapt resource value: 0x7f090152
            public const int Widget_AppCompat_Spinner_Underlined = 2131296594;
            
            // aapt resource value: 0x7f090153
            public const int Widget_AppCompat_TextView_SpinnerItem = 2131296595;
            
            // aapt resource value: 0x7f090154
            public const int Widget_AppCompat_Toolbar = 2131296596;
            
            // aapt resource value: 0x7f090155
            public const int Widget_AppCompat_Toolbar_Button_Navigation = 2131296597;
            
            // aapt resource value: 0x7f0901f1
            public const int Widget_Compat_NotificationActionContainer = 2131296753;
            
            // aapt resource value: 0x7f0901f2
            public const int Widget_Compat_NotificationActionText = 2131296754;
            
            // aapt resource value: 0x7f0901bf
            public const int Widget_Design_AppBarLayout = 2131296703;
            
            // aapt resource value: 0x7f0901c0
            public const int Widget_Design_BottomNavigationView = 2131296704;
            
            // aapt resource value: 0x7f0901c1
            public const int Widget_Design_BottomSheet_Modal = 2131296705;
            
            // aapt resource value: 0x7f0901c2
            public const int Widget_Design_CollapsingToolbar = 2131296706;
            
            // aapt resource value: 0x7f0901c3
            public const int Widget_Design_FloatingActionButton = 2131296707;
            
            // aapt resource value: 0x7f0901c4
            public const int Widget_Design_NavigationView = 2131296708;
            
            // aapt resource value: 0x7f0901c5
            public const int Widget_Design_ScrimInsetsFrameLayout = 2131296709;
            
            // aapt resource value: 0x7f0901c6
            public const int Widget_Design_Snackbar = 2131296710;
            
            // aapt resource value: 0x7f09015b
            public const int Widget_Design_TabLayout = 2131296603;
            
            // aapt resource value: 0x7f0901c7
            public const int Widget_Design_TextInputLayout = 2131296711;
            
            // aapt resource value: 0x7f0901c8
            public const int Widget_MaterialComponents_BottomAppBar = 2131296712;
            
            // aapt resource value: 0x7f0901c9
            public const int Widget_MaterialComponents_BottomAppBar_Colored = 2131296713;
            
            // aapt resource value: 0x7f0901ca
            public const int Widget_MaterialComponents_BottomNavigationView = 2131296714;
            
            // aapt resource value: 0x7f0901cb
            public const int Widget_MaterialComponents_BottomNavigationView_Colored = 2131296715;
            
            // aapt resource value: 0x7f0901cc
            public const int Widget_MaterialComponents_BottomSheet_Modal = 2131296716;
            
            // aapt resource value: 0x7f0901cd
            public const int Widget_MaterialComponents_Button = 2131296717;
            
            // aapt resource value: 0x7f0901ce
            public const int Widget_MaterialComponents_Button_Icon = 2131296718;
            
            // aapt resource value: 0x7f0901cf
            public const int Widget_MaterialComponents_Button_OutlinedButton = 2131296719;
            
            // aapt resource value: 0x7f0901d0
            public const int Widget_MaterialComponents_Button_OutlinedButton_Icon = 2131296720;
            
            // aapt resource value: 0x7f0901d1
            public const int Widget_MaterialComponents_Button_TextButton = 2131296721;
            
            // aapt resource value: 0x7f0901d2
            public const int Widget_MaterialComponents_Button_TextButton_Dialog = 2131296722;
            
            // aapt resource value: 0x7f0901d3
            public const int Widget_MaterialComponents_Button_TextButton_Dialog_Icon = 2131296723;
            
            // aapt resource value: 0x7f0901d4
            public const int Widget_MaterialComponents_Button_TextButton_Icon = 2131296724;
            
            // aapt resource value: 0x7f0901d5
            public const int Widget_MaterialComponents_Button_UnelevatedButton = 2131296725;
            
            // aapt resource value: 0x7f0901d6
            public const int Widget_MaterialComponents_Button_UnelevatedButton_Icon = 2131296726;
            
            // aapt resource value: 0x7f0901d7
            public const int Widget_MaterialComponents_CardView = 2131296727;
            
            // aapt resource value: 0x7f0901d8
            public const int Widget_MaterialComponents_Chip_Action = 2131296728;
            
            // aapt resource value: 0x7f0901d9
            public const int Widget_MaterialComponents_Chip_Choice = 2131296729;
            
            // aapt resource value: 0x7f0901da
            public const int Widget_MaterialComponents_Chip_Entry = 2131296730;
            
            // aapt resource value: 0x7f0901db
            public const int Widget_MaterialComponents_Chip_Filter = 2131296731;
            
            // aapt resource value: 0x7f0901dc
            public const int Widget_MaterialComponents_ChipGroup = 2131296732;
            
            // aapt resource value: 0x7f0901dd
            public const int Widget_MaterialComponents_FloatingActionButton = 2131296733;
            
            // aapt resource value: 0x7f0901de
            public const int Widget_MaterialComponents_NavigationView = 2131296734;
            
            // aapt resource value: 0x7f0901df
            public const int Widget_MaterialComponents_Snackbar = 2131296735;
            
            // aapt resource value: 0x7f0901e0
            public const int Widget_MaterialComponents_Snackbar_FullWidth = 2131296736;
            
            // aapt resource value: 0x7f0901e1
            public const int Widget_MaterialComponents_TabLayout = 2131296737;
            
            // aapt resource value: 0x7f0901e2
            public const int Widget_MaterialComponents_TabLayout_Colored = 2131296738;
            
            // aapt resource value: 0x7f0901e3
            public const int Widget_MaterialComponents_TextInputEditText_FilledBox = 2131296739;
            
            // aapt resource value: 0x7f0901e4
            public const int Widget_MaterialComponents_TextInputEditText_FilledBox_Dense = 2131296740;
            
            // aapt resource value: 0x7f0901e5
            public const int Widget_MaterialComponents_TextInputEditText_OutlinedBox = 2131296741;
            
            // aapt resource value: 0x7f0901e6
            public const int Widget_MaterialComponents_TextInputEditText_OutlinedBox_Dense = 2131296742;
            
            // aapt resource value: 0x7f0901e7
            public const int Widget_MaterialComponents_TextInputLayout_FilledBox = 2131296743;
            
            // aapt resource value: 0x7f0901e8
            public const int Widget_MaterialComponents_TextInputLayout_FilledBox_Dense = 2131296744;
            
            // aapt resource value: 0x7f0901e9
            public const int Widget_MaterialComponents_TextInputLayout_OutlinedBox = 2131296745;
            
            // aapt resource value: 0x7f0901ea
            public const int Widget_MaterialComponents_TextInputLayout_OutlinedBox_Dense = 2131296746;
            
            // aapt resource value: 0x7f0901eb
            public const int Widget_MaterialComponents_Toolbar = 2131296747;
            
            // aapt resource value: 0x7f0901ec
            public const int Widget_Support_CoordinatorLayout = 2131296748;
            
            // aapt resource value: 0x7f090206
            public const int gridTextviewFont = 2131296774;
            
            // aapt resource value: 0x7f0901f5
            public const int lowSpace = 2131296757;
            
            // aapt resource value: 0x7f0901fd
            public const int symbolInfoTextSize = 2131296765;
            
            // aapt resource value: 0x7f09020d
            public const int AppThemeNoActionBar = 2131296781;
            
            // aapt resource value: 0x7f09020e
            public const int AppTheme_BG = 2131296782;
            
            // aapt resource value: 0x7f09020f
            public const int AppTheme_Dialog = 2131296783;
            
            // aapt resource value: 0x7f090210
            public const int AppTheme_MDI = 2131296784;
            
            // aapt resource value: 0x7f090211
            public const int CustomAppCompatDialog = 2131296785;
            
            // aapt resource value: 0x7f090212
            public const int CustomAppCompatDialogAnimation = 2131296786;
            
            // aapt resource value: 0x7f090213
            public const int CustomDialogTheme = 2131296787;
            
            // aapt resource value: 0x7f090214
            public const int DataDialog = 2131296788;
            
            // aapt resource value: 0x7f090215
            public const int FontSizeStyle_07 = 2131296789;
            
            // aapt resource value: 0x7f090216
            public const int FontSizeStyle_09 = 2131296790;
            
            // aapt resource value: 0x7f090217
            public const int FontSizeStyle_11 = 2131296791;
            
            // aapt resource value: 0x7f090218
            public const int FontSizeStyle_13 = 2131296792;
            
            // aapt resource value: 0x7f090219
            public const int FontSizeStyle_15 = 2131296793;
            
            // aapt resource value: 0x7f09021a
            public const int FontSizeStyle_18 = 2131296794;
            
            // aapt resource value: 0x7f09021b
            public const int FullHeightDialog = 2131296795;
            
            // aapt resource value: 0x7f09021c
            public const int MoveSymbolStyle = 2131296796;
            
            // aapt resource value: 0x7f09021d
            public const int MyDialogTheme = 2131296797;
            
            // aapt resource value: 0x7f09021e
            public const int ThemeDialog = 2131296798;
            
            // aapt resource value: 0x7f09021f
            public const int clsLargeFont = 2131296799;
            
            // aapt resource value: 0x7f090220
            public const int defaultfontsize_medium = 2131296800;
            
            // aapt resource value: 0x7f090221
            public const int fontMedium = 2131296801;
            
            // aapt resource value: 0x7f090222
            public const int fontSmall = 2131296802;
        }
    }
}
#pragma warning restore 1591
