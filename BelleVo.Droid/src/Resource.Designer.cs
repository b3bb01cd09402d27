#pragma warning disable 1591

namespace BelleVo.Droid {
	
	
	/// <summary>
	///  Resource for definition R.Type
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public class Resource {
		
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public static void UpdateIdValues() {
		}
		
		public class Animation {
			
			// aapt resource value: 0x7f040000
			public const int button_nopressed = 2130968576;
			
			// aapt resource value: 0x7f040001
			public const int button_pressed = 2130968577;
			
			// aapt resource value: 0x7f040002
			public const int learnmore_arrow_rotate_close = 2130968578;
			
			// aapt resource value: 0x7f040003
			public const int learnmore_arrow_rotate_open = 2130968579;
			
			// aapt resource value: 0x7f040004
			public const int push_left_in = 2130968580;
			
			// aapt resource value: 0x7f040005
			public const int push_left_out = 2130968581;
			
			// aapt resource value: 0x7f040006
			public const int push_right_in = 2130968582;
			
			// aapt resource value: 0x7f040007
			public const int push_right_out = 2130968583;
			
			// aapt resource value: 0x7f040008
			public const int scale_down = 2130968584;
			
			// aapt resource value: 0x7f040009
			public const int scale_up = 2130968585;
			
			// aapt resource value: 0x7f04000a
			public const int AnimationClearBackground = 2130968586;
			
			// aapt resource value: 0x7f04000b
			public const int AnimationFillBackground = 2130968587;
			
			// aapt resource value: 0x7f04000c
			public const int move_down_out = 2130968588;
			
			// aapt resource value: 0x7f04000d
			public const int move_up_in = 2130968589;
			
			// aapt resource value: 0x7f04000e
			public const int rotate_down = 2130968590;
			
			// aapt resource value: 0x7f04000f
			public const int rotate_front = 2130968591;
			
			// aapt resource value: 0x7f040010
			public const int slide_in_left = 2130968592;
			
			// aapt resource value: 0x7f040011
			public const int slide_in_right = 2130968593;
			
			// aapt resource value: 0x7f040012
			public const int slide_out_left = 2130968594;
			
			static Animation() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Animation() {
			}
		}
		
		public class Attribute {
			
			// aapt resource value: 0x7f010001
			public const int cameraBearing = 2130771969;
			
			// aapt resource value: 0x7f010002
			public const int cameraTargetLat = 2130771970;
			
			// aapt resource value: 0x7f010003
			public const int cameraTargetLng = 2130771971;
			
			// aapt resource value: 0x7f010004
			public const int cameraTilt = 2130771972;
			
			// aapt resource value: 0x7f010005
			public const int cameraZoom = 2130771973;
			
			// aapt resource value: 0x7f010012
			public const int circleCrop = 2130771986;
			
			// aapt resource value: 0x7f010015
			public const int content = 2130771989;
			
			// aapt resource value: 0x7f010016
			public const int contentView = 2130771990;
			
			// aapt resource value: 0x7f010013
			public const int customFont = 2130771987;
			
			// aapt resource value: 0x7f010014
			public const int fontResizable = 2130771988;
			
			// aapt resource value: 0x7f010017
			public const int header = 2130771991;
			
			// aapt resource value: 0x7f010011
			public const int imageAspectRatio = 2130771985;
			
			// aapt resource value: 0x7f010010
			public const int imageAspectRatioAdjust = 2130771984;
			
			// aapt resource value: 0x7f010006
			public const int liteMode = 2130771974;
			
			// aapt resource value: 0x7f010000
			public const int mapType = 2130771968;
			
			// aapt resource value: 0x7f010007
			public const int uiCompass = 2130771975;
			
			// aapt resource value: 0x7f01000f
			public const int uiMapToolbar = 2130771983;
			
			// aapt resource value: 0x7f010008
			public const int uiRotateGestures = 2130771976;
			
			// aapt resource value: 0x7f010009
			public const int uiScrollGestures = 2130771977;
			
			// aapt resource value: 0x7f01000a
			public const int uiTiltGestures = 2130771978;
			
			// aapt resource value: 0x7f01000b
			public const int uiZoomControls = 2130771979;
			
			// aapt resource value: 0x7f01000c
			public const int uiZoomGestures = 2130771980;
			
			// aapt resource value: 0x7f01000d
			public const int useViewLifecycle = 2130771981;
			
			// aapt resource value: 0x7f01000e
			public const int zOrderOnTop = 2130771982;
			
			// aapt resource value: 0x7f010018
			public const int fonttype = 2130771992;
			
			// aapt resource value: 0x7f010019
			public const int scalesize = 2130771993;
			
			static Attribute() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
		}
		
		public class Color {
			
			// aapt resource value: 0x7f070019
			public const int color_text_tabs = 2131165209;
			
			// aapt resource value: 0x7f070009
			public const int common_action_bar_splitter = 2131165193;
			
			// aapt resource value: 0x7f070000
			public const int common_signin_btn_dark_text_default = 2131165184;
			
			// aapt resource value: 0x7f070002
			public const int common_signin_btn_dark_text_disabled = 2131165186;
			
			// aapt resource value: 0x7f070003
			public const int common_signin_btn_dark_text_focused = 2131165187;
			
			// aapt resource value: 0x7f070001
			public const int common_signin_btn_dark_text_pressed = 2131165185;
			
			// aapt resource value: 0x7f070008
			public const int common_signin_btn_default_background = 2131165192;
			
			// aapt resource value: 0x7f070004
			public const int common_signin_btn_light_text_default = 2131165188;
			
			// aapt resource value: 0x7f070006
			public const int common_signin_btn_light_text_disabled = 2131165190;
			
			// aapt resource value: 0x7f070007
			public const int common_signin_btn_light_text_focused = 2131165191;
			
			// aapt resource value: 0x7f070005
			public const int common_signin_btn_light_text_pressed = 2131165189;
			
			// aapt resource value: 0x7f07001a
			public const int common_signin_btn_text_dark = 2131165210;
			
			// aapt resource value: 0x7f07001b
			public const int common_signin_btn_text_light = 2131165211;
			
			// aapt resource value: 0x7f070017
			public const int result_medium = 2131165207;
			
			// aapt resource value: 0x7f070015
			public const int result_normal = 2131165205;
			
			// aapt resource value: 0x7f070018
			public const int result_significant = 2131165208;
			
			// aapt resource value: 0x7f070016
			public const int result_slight = 2131165206;
			
			// aapt resource value: 0x7f070014
			public const int ss_background_dark_popup = 2131165204;
			
			// aapt resource value: 0x7f07000b
			public const int ss_black = 2131165195;
			
			// aapt resource value: 0x7f07000d
			public const int ss_blue = 2131165197;
			
			// aapt resource value: 0x7f07000c
			public const int ss_dark_blue = 2131165196;
			
			// aapt resource value: 0x7f070012
			public const int ss_gray_sectionstore_row_border = 2131165202;
			
			// aapt resource value: 0x7f07000f
			public const int ss_grey_actionbar_background = 2131165199;
			
			// aapt resource value: 0x7f07000e
			public const int ss_grey_slider = 2131165198;
			
			// aapt resource value: 0x7f070011
			public const int ss_grey_test_navbar_background = 2131165201;
			
			// aapt resource value: 0x7f070010
			public const int ss_grey_test_navbar_border = 2131165200;
			
			// aapt resource value: 0x7f070013
			public const int ss_grey_text_button_main = 2131165203;
			
			// aapt resource value: 0x7f07000a
			public const int ss_white = 2131165194;
			
			// aapt resource value: 0x7f07001c
			public const int color_accent = 2131165212;
			
			// aapt resource value: 0x7f07001d
			public const int color_primary = 2131165213;
			
			// aapt resource value: 0x7f07001e
			public const int greenDark = 2131165214;
			
			// aapt resource value: 0x7f07001f
			public const int greenLight = 2131165215;
			
			// aapt resource value: 0x7f070020
			public const int ocherDark = 2131165216;
			
			// aapt resource value: 0x7f070021
			public const int orangeDark = 2131165217;
			
			// aapt resource value: 0x7f070022
			public const int white = 2131165218;
			
			static Color() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color() {
			}
		}
		
		public class Dimension {
			
			// aapt resource value: 0x7f09001a
			public const int ButtonsHearingTestResultWidth = 2131296282;
			
			// aapt resource value: 0x7f090021
			public const int ContactUsBoxMarginTop = 2131296289;
			
			// aapt resource value: 0x7f090022
			public const int ContentFormLand = 2131296290;
			
			// aapt resource value: 0x7f090026
			public const int FormContentWidth = 2131296294;
			
			// aapt resource value: 0x7f090024
			public const int HearingTestResulAnimationHeight = 2131296292;
			
			// aapt resource value: 0x7f090025
			public const int HearingTestResulAnimationWidth = 2131296293;
			
			// aapt resource value: 0x7f09001b
			public const int HearingTestResultAnimation = 2131296283;
			
			// aapt resource value: 0x7f090016
			public const int HearingTutorialSizeImage = 2131296278;
			
			// aapt resource value: 0x7f090004
			public const int LogoHomeNav = 2131296260;
			
			// aapt resource value: 0x7f090012
			public const int MarginBetweenButtons = 2131296274;
			
			// aapt resource value: 0x7f090015
			public const int MarginBulletsFromBottom = 2131296277;
			
			// aapt resource value: 0x7f090013
			public const int MarginHearingStep = 2131296275;
			
			// aapt resource value: 0x7f09000c
			public const int NavBarHeight = 2131296268;
			
			// aapt resource value: 0x7f090020
			public const int PaddingIntoCallButton = 2131296288;
			
			// aapt resource value: 0x7f090017
			public const int ResultOptionFontSize = 2131296279;
			
			// aapt resource value: 0x7f090018
			public const int ResultOptionHeight = 2131296280;
			
			// aapt resource value: 0x7f090019
			public const int ResultOptionMaskHeight = 2131296281;
			
			// aapt resource value: 0x7f09001d
			public const int RowContentPadding = 2131296285;
			
			// aapt resource value: 0x7f09001c
			public const int RowFontSize = 2131296284;
			
			// aapt resource value: 0x7f09001f
			public const int RowHeight = 2131296287;
			
			// aapt resource value: 0x7f09001e
			public const int RowMargin = 2131296286;
			
			// aapt resource value: 0x7f090001
			public const int SSButtonPrimaryBigHeight = 2131296257;
			
			// aapt resource value: 0x7f090000
			public const int SSButtonPrimaryBigWidth = 2131296256;
			
			// aapt resource value: 0x7f090003
			public const int SSButtonPrimaryMediumHeight = 2131296259;
			
			// aapt resource value: 0x7f090002
			public const int SSButtonPrimaryMediumWidth = 2131296258;
			
			// aapt resource value: 0x7f090023
			public const int SSTextSize = 2131296291;
			
			// aapt resource value: 0x7f090009
			public const int SectionStorePinHeight = 2131296265;
			
			// aapt resource value: 0x7f090008
			public const int SectionStorePinWidth = 2131296264;
			
			// aapt resource value: 0x7f09000a
			public const int SectionStoreSpacePinText = 2131296266;
			
			// aapt resource value: 0x7f090007
			public const int SectionStoresWidthMessage = 2131296263;
			
			// aapt resource value: 0x7f09000d
			public const int SliderHeight = 2131296269;
			
			// aapt resource value: 0x7f09000e
			public const int SliderLineBlue = 2131296270;
			
			// aapt resource value: 0x7f09000f
			public const int SliderLineGray = 2131296271;
			
			// aapt resource value: 0x7f090010
			public const int SliderPuckBorder = 2131296272;
			
			// aapt resource value: 0x7f090011
			public const int SliderPuckSize = 2131296273;
			
			// aapt resource value: 0x7f09000b
			public const int TabsHeight = 2131296267;
			
			// aapt resource value: 0x7f090006
			public const int TermsAndCondsFontSize = 2131296262;
			
			// aapt resource value: 0x7f090005
			public const int TermsAndCondsTopMargin = 2131296261;
			
			// aapt resource value: 0x7f090014
			public const int TutorialDescriptionWidth = 2131296276;
			
			// aapt resource value: 0x7f090027
			public const int ss_learn_more_content_padding_vertical = 2131296295;
			
			// aapt resource value: 0x7f090028
			public const int ssNoScaleFontSize = 2131296296;
			
			// aapt resource value: 0x7f090029
			public const int storelist_footer_height = 2131296297;
			
			static Dimension() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension() {
			}
		}
		
		public class Drawable {
			
			// aapt resource value: 0x7f020000
			public const int arrow_down = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int arrow_left = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int arrow_right = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int border_navbar_step = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int btn_next = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int btn_previous = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int bullet_selected = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int bullet_unselected = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int common_full_open_on_phone = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int common_ic_googleplayservices = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int common_signin_btn_icon_dark = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int common_signin_btn_icon_disabled_dark = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int common_signin_btn_icon_disabled_focus_dark = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int common_signin_btn_icon_disabled_focus_light = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int common_signin_btn_icon_disabled_light = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public const int common_signin_btn_icon_focus_dark = 2130837519;
			
			// aapt resource value: 0x7f020010
			public const int common_signin_btn_icon_focus_light = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int common_signin_btn_icon_light = 2130837521;
			
			// aapt resource value: 0x7f020012
			public const int common_signin_btn_icon_normal_dark = 2130837522;
			
			// aapt resource value: 0x7f020013
			public const int common_signin_btn_icon_normal_light = 2130837523;
			
			// aapt resource value: 0x7f020014
			public const int common_signin_btn_icon_pressed_dark = 2130837524;
			
			// aapt resource value: 0x7f020015
			public const int common_signin_btn_icon_pressed_light = 2130837525;
			
			// aapt resource value: 0x7f020016
			public const int common_signin_btn_text_dark = 2130837526;
			
			// aapt resource value: 0x7f020017
			public const int common_signin_btn_text_disabled_dark = 2130837527;
			
			// aapt resource value: 0x7f020018
			public const int common_signin_btn_text_disabled_focus_dark = 2130837528;
			
			// aapt resource value: 0x7f020019
			public const int common_signin_btn_text_disabled_focus_light = 2130837529;
			
			// aapt resource value: 0x7f02001a
			public const int common_signin_btn_text_disabled_light = 2130837530;
			
			// aapt resource value: 0x7f02001b
			public const int common_signin_btn_text_focus_dark = 2130837531;
			
			// aapt resource value: 0x7f02001c
			public const int common_signin_btn_text_focus_light = 2130837532;
			
			// aapt resource value: 0x7f02001d
			public const int common_signin_btn_text_light = 2130837533;
			
			// aapt resource value: 0x7f02001e
			public const int common_signin_btn_text_normal_dark = 2130837534;
			
			// aapt resource value: 0x7f02001f
			public const int common_signin_btn_text_normal_light = 2130837535;
			
			// aapt resource value: 0x7f020020
			public const int common_signin_btn_text_pressed_dark = 2130837536;
			
			// aapt resource value: 0x7f020021
			public const int common_signin_btn_text_pressed_light = 2130837537;
			
			// aapt resource value: 0x7f020022
			public const int contactus_boxfield = 2130837538;
			
			// aapt resource value: 0x7f020023
			public const int details_popup = 2130837539;
			
			// aapt resource value: 0x7f020024
			public const int gradient_shape_down = 2130837540;
			
			// aapt resource value: 0x7f020025
			public const int gradient_shape_up = 2130837541;
			
			// aapt resource value: 0x7f020026
			public const int hearingtest_result_animation_medium = 2130837542;
			
			// aapt resource value: 0x7f020027
			public const int hearingtest_result_animation_normal = 2130837543;
			
			// aapt resource value: 0x7f020028
			public const int hearingtest_result_animation_significant = 2130837544;
			
			// aapt resource value: 0x7f020029
			public const int hearingtest_result_animation_slight = 2130837545;
			
			// aapt resource value: 0x7f02002a
			public const int ic_launcher_icon = 2130837546;
			
			// aapt resource value: 0x7f02002b
			public const int ic_plusone_medium_off_client = 2130837547;
			
			// aapt resource value: 0x7f02002c
			public const int ic_plusone_small_off_client = 2130837548;
			
			// aapt resource value: 0x7f02002d
			public const int ic_plusone_standard_off_client = 2130837549;
			
			// aapt resource value: 0x7f02002e
			public const int ic_plusone_tall_off_client = 2130837550;
			
			// aapt resource value: 0x7f02002f
			public const int icon_home = 2130837551;
			
			// aapt resource value: 0x7f020030
			public const int icon_phone = 2130837552;
			
			// aapt resource value: 0x7f020031
			public const int learnmore_content = 2130837553;
			
			// aapt resource value: 0x7f020032
			public const int learnmore_header = 2130837554;
			
			// aapt resource value: 0x7f020033
			public const int list_pin = 2130837555;
			
			// aapt resource value: 0x7f020034
			public const int logo_home = 2130837556;
			
			// aapt resource value: 0x7f020035
			public const int logo_nav = 2130837557;
			
			// aapt resource value: 0x7f020036
			public const int mail_sent = 2130837558;
			
			// aapt resource value: 0x7f020037
			public const int map_box = 2130837559;
			
			// aapt resource value: 0x7f020038
			public const int map_box_arrow = 2130837560;
			
			// aapt resource value: 0x7f020039
			public const int map_pin = 2130837561;
			
			// aapt resource value: 0x7f02003a
			public const int map_pin_shadow = 2130837562;
			
			// aapt resource value: 0x7f02003b
			public const int nav_back = 2130837563;
			
			// aapt resource value: 0x7f02003c
			public const int powered_by_google_dark = 2130837564;
			
			// aapt resource value: 0x7f02003d
			public const int powered_by_google_light = 2130837565;
			
			// aapt resource value: 0x7f02003e
			public const int search_cancel = 2130837566;
			
			// aapt resource value: 0x7f02003f
			public const int search_gps = 2130837567;
			
			// aapt resource value: 0x7f020040
			public const int seekbar_background = 2130837568;
			
			// aapt resource value: 0x7f020041
			public const int seekbar_pointer = 2130837569;
			
			// aapt resource value: 0x7f020042
			public const int seekbar_progress = 2130837570;
			
			// aapt resource value: 0x7f020043
			public const int shopsection_cancel_search_button = 2130837571;
			
			// aapt resource value: 0x7f020044
			public const int shopsection_list_row = 2130837572;
			
			// aapt resource value: 0x7f020045
			public const int shopsection_popupmap = 2130837573;
			
			// aapt resource value: 0x7f020046
			public const int shopsection_search_box = 2130837574;
			
			// aapt resource value: 0x7f020047
			public const int shopsection_tab_content_selected = 2130837575;
			
			// aapt resource value: 0x7f020048
			public const int shopsection_tab_content_selector = 2130837576;
			
			// aapt resource value: 0x7f020049
			public const int shopsection_tab_content_unselected = 2130837577;
			
			// aapt resource value: 0x7f02004a
			public const int shopsection_tab_normal_left = 2130837578;
			
			// aapt resource value: 0x7f02004b
			public const int shopsection_tab_normal_right = 2130837579;
			
			// aapt resource value: 0x7f02004c
			public const int shopsection_tab_selected_left = 2130837580;
			
			// aapt resource value: 0x7f02004d
			public const int shopsection_tab_selected_right = 2130837581;
			
			// aapt resource value: 0x7f02004e
			public const int shopsection_tab_selector_left = 2130837582;
			
			// aapt resource value: 0x7f02004f
			public const int shopsection_tab_selector_right = 2130837583;
			
			// aapt resource value: 0x7f020050
			public const int slider_bg = 2130837584;
			
			// aapt resource value: 0x7f020051
			public const int slider_line = 2130837585;
			
			// aapt resource value: 0x7f020052
			public const int slider_line_resizable = 2130837586;
			
			// aapt resource value: 0x7f020053
			public const int slider_puck = 2130837587;
			
			// aapt resource value: 0x7f020054
			public const int ss_button_primary = 2130837588;
			
			// aapt resource value: 0x7f020055
			public const int ss_button_primary_pressed = 2130837589;
			
			// aapt resource value: 0x7f020056
			public const int ss_button_primary_unpressed = 2130837590;
			
			// aapt resource value: 0x7f020057
			public const int ss_button_secondary_blue = 2130837591;
			
			// aapt resource value: 0x7f020058
			public const int ss_button_secondary_blue_disable = 2130837592;
			
			// aapt resource value: 0x7f020059
			public const int ss_button_secondary_blue_pressed = 2130837593;
			
			// aapt resource value: 0x7f02005a
			public const int ss_button_secondary_blue_pressed_disable = 2130837594;
			
			// aapt resource value: 0x7f02005b
			public const int ss_button_secondary_blue_unpressed = 2130837595;
			
			// aapt resource value: 0x7f02005c
			public const int ss_button_secondary_blue_unpressed_disable = 2130837596;
			
			// aapt resource value: 0x7f02005d
			public const int ss_button_secondary_grey = 2130837597;
			
			// aapt resource value: 0x7f02005e
			public const int ss_button_secondary_grey_pressed = 2130837598;
			
			// aapt resource value: 0x7f02005f
			public const int ss_button_secondary_grey_unpressed = 2130837599;
			
			// aapt resource value: 0x7f020060
			public const int storeinfo_header = 2130837600;
			
			// aapt resource value: 0x7f020061
			public const int test_tick = 2130837601;
			
			// aapt resource value: 0x7f020062
			public const int tutimg_complete = 2130837602;
			
			// aapt resource value: 0x7f020063
			public const int tutimg_headphones = 2130837603;
			
			// aapt resource value: 0x7f020064
			public const int tutimg_quiet = 2130837604;
			
			// aapt resource value: 0x7f020065
			public const int tutimg_warning = 2130837605;
			
			// aapt resource value: 0x7f020066
			public const int ic_storemarker = 2130837606;
			
			// aapt resource value: 0x7f020067
			public const int ic_storemarker_big = 2130837607;
			
			// aapt resource value: 0x7f020068
			public const int ic_tab_btn = 2130837608;
			
			// aapt resource value: 0x7f020069
			public const int ic_tab_selected_btn = 2130837609;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public class Id {
			
			// aapt resource value: 0x7f0c0007
			public const int Regular = 2131492871;
			
			// aapt resource value: 0x7f0c0008
			public const int Semibold = 2131492872;
			
			// aapt resource value: 0x7f0c000a
			public const int actionBar = 2131492874;
			
			// aapt resource value: 0x7f0c0005
			public const int adjust_height = 2131492869;
			
			// aapt resource value: 0x7f0c0006
			public const int adjust_width = 2131492870;
			
			// aapt resource value: 0x7f0c0032
			public const int animationContainer = 2131492914;
			
			// aapt resource value: 0x7f0c0071
			public const int arrow_left = 2131492977;
			
			// aapt resource value: 0x7f0c0072
			public const int arrow_right = 2131492978;
			
			// aapt resource value: 0x7f0c0046
			public const int bullet1 = 2131492934;
			
			// aapt resource value: 0x7f0c0047
			public const int bullet1content = 2131492935;
			
			// aapt resource value: 0x7f0c0048
			public const int bullet2 = 2131492936;
			
			// aapt resource value: 0x7f0c0049
			public const int bullet2content = 2131492937;
			
			// aapt resource value: 0x7f0c004a
			public const int bullet3 = 2131492938;
			
			// aapt resource value: 0x7f0c004b
			public const int bullet3content = 2131492939;
			
			// aapt resource value: 0x7f0c004c
			public const int bullet4 = 2131492940;
			
			// aapt resource value: 0x7f0c004d
			public const int bullet4content = 2131492941;
			
			// aapt resource value: 0x7f0c004e
			public const int bullet5 = 2131492942;
			
			// aapt resource value: 0x7f0c004f
			public const int bullet5content = 2131492943;
			
			// aapt resource value: 0x7f0c0050
			public const int bullet6 = 2131492944;
			
			// aapt resource value: 0x7f0c0051
			public const int bullet6content = 2131492945;
			
			// aapt resource value: 0x7f0c0052
			public const int bullet7 = 2131492946;
			
			// aapt resource value: 0x7f0c0053
			public const int bullet7content = 2131492947;
			
			// aapt resource value: 0x7f0c0054
			public const int button1 = 2131492948;
			
			// aapt resource value: 0x7f0c0055
			public const int button2 = 2131492949;
			
			// aapt resource value: 0x7f0c0056
			public const int button3 = 2131492950;
			
			// aapt resource value: 0x7f0c0057
			public const int button4 = 2131492951;
			
			// aapt resource value: 0x7f0c0012
			public const int buttonToLearnMore = 2131492882;
			
			// aapt resource value: 0x7f0c0011
			public const int buttonToShopList = 2131492881;
			
			// aapt resource value: 0x7f0c0016
			public const int button_call = 2131492886;
			
			// aapt resource value: 0x7f0c000f
			public const int cancelDatetimePicker = 2131492879;
			
			// aapt resource value: 0x7f0c0064
			public const int cancel_button = 2131492964;
			
			// aapt resource value: 0x7f0c0063
			public const int cancel_button_wrapper = 2131492963;
			
			// aapt resource value: 0x7f0c005e
			public const int contentPopup = 2131492958;
			
			// aapt resource value: 0x7f0c0044
			public const int content_learnMore = 2131492932;
			
			// aapt resource value: 0x7f0c0045
			public const int contenttext_learnMore = 2131492933;
			
			// aapt resource value: 0x7f0c000d
			public const int datePicker = 2131492877;
			
			// aapt resource value: 0x7f0c001a
			public const int description = 2131492890;
			
			// aapt resource value: 0x7f0c006d
			public const int descriptionTutorial = 2131492973;
			
			// aapt resource value: 0x7f0c0070
			public const int dots = 2131492976;
			
			// aapt resource value: 0x7f0c000b
			public const int goHome = 2131492875;
			
			// aapt resource value: 0x7f0c0062
			public const int gps_button = 2131492962;
			
			// aapt resource value: 0x7f0c0042
			public const int header_arrow = 2131492930;
			
			// aapt resource value: 0x7f0c0041
			public const int header_learnMore = 2131492929;
			
			// aapt resource value: 0x7f0c0043
			public const int headertext_learnMore = 2131492931;
			
			// aapt resource value: 0x7f0c001e
			public const int hearingTestNavBar = 2131492894;
			
			// aapt resource value: 0x7f0c001b
			public const int hearing_test_next_button = 2131492891;
			
			// aapt resource value: 0x7f0c0000
			public const int hybrid = 2131492864;
			
			// aapt resource value: 0x7f0c006c
			public const int img = 2131492972;
			
			// aapt resource value: 0x7f0c006f
			public const int img1 = 2131492975;
			
			// aapt resource value: 0x7f0c0073
			public const int instructions = 2131492979;
			
			// aapt resource value: 0x7f0c0031
			public const int intro = 2131492913;
			
			// aapt resource value: 0x7f0c000c
			public const int linearLayout1 = 2131492876;
			
			// aapt resource value: 0x7f0c0017
			public const int link_to_book = 2131492887;
			
			// aapt resource value: 0x7f0c0059
			public const int list_shops_message = 2131492953;
			
			// aapt resource value: 0x7f0c0058
			public const int list_shops_messageWrapper = 2131492952;
			
			// aapt resource value: 0x7f0c005a
			public const int list_shops_progress = 2131492954;
			
			// aapt resource value: 0x7f0c005b
			public const int listshops = 2131492955;
			
			// aapt resource value: 0x7f0c0009
			public const int logo_menu = 2131492873;
			
			// aapt resource value: 0x7f0c005d
			public const int map = 2131492957;
			
			// aapt resource value: 0x7f0c005f
			public const int mapPopupTitle = 2131492959;
			
			// aapt resource value: 0x7f0c003b
			public const int maskDown = 2131492923;
			
			// aapt resource value: 0x7f0c003a
			public const int maskTop = 2131492922;
			
			// aapt resource value: 0x7f0c0037
			public const int medium = 2131492919;
			
			// aapt resource value: 0x7f0c0010
			public const int myButton = 2131492880;
			
			// aapt resource value: 0x7f0c0020
			public const int navBar = 2131492896;
			
			// aapt resource value: 0x7f0c0023
			public const int navBarBackgroundStep1 = 2131492899;
			
			// aapt resource value: 0x7f0c0027
			public const int navBarBackgroundStep2 = 2131492903;
			
			// aapt resource value: 0x7f0c002b
			public const int navBarBackgroundStep3 = 2131492907;
			
			// aapt resource value: 0x7f0c002f
			public const int navBarBackgroundStep4 = 2131492911;
			
			// aapt resource value: 0x7f0c0021
			public const int navBarStep1 = 2131492897;
			
			// aapt resource value: 0x7f0c0025
			public const int navBarStep2 = 2131492901;
			
			// aapt resource value: 0x7f0c0029
			public const int navBarStep3 = 2131492905;
			
			// aapt resource value: 0x7f0c002d
			public const int navBarStep4 = 2131492909;
			
			// aapt resource value: 0x7f0c0024
			public const int navBarTextStep1 = 2131492900;
			
			// aapt resource value: 0x7f0c0028
			public const int navBarTextStep2 = 2131492904;
			
			// aapt resource value: 0x7f0c002c
			public const int navBarTextStep3 = 2131492908;
			
			// aapt resource value: 0x7f0c0030
			public const int navBarTextStep4 = 2131492912;
			
			// aapt resource value: 0x7f0c0022
			public const int navBarTickStep1 = 2131492898;
			
			// aapt resource value: 0x7f0c0026
			public const int navBarTickStep2 = 2131492902;
			
			// aapt resource value: 0x7f0c002a
			public const int navBarTickStep3 = 2131492906;
			
			// aapt resource value: 0x7f0c002e
			public const int navBarTickStep4 = 2131492910;
			
			// aapt resource value: 0x7f0c0001
			public const int none = 2131492865;
			
			// aapt resource value: 0x7f0c0002
			public const int normal = 2131492866;
			
			// aapt resource value: 0x7f0c000e
			public const int okDatetimePicker = 2131492878;
			
			// aapt resource value: 0x7f0c0069
			public const int pager = 2131492969;
			
			// aapt resource value: 0x7f0c003d
			public const int resultContactUs = 2131492925;
			
			// aapt resource value: 0x7f0c003c
			public const int resultDescription = 2131492924;
			
			// aapt resource value: 0x7f0c003f
			public const int resultDone = 2131492927;
			
			// aapt resource value: 0x7f0c003e
			public const int resultLearnMore = 2131492926;
			
			// aapt resource value: 0x7f0c0003
			public const int satellite = 2131492867;
			
			// aapt resource value: 0x7f0c0040
			public const int scrollContent = 2131492928;
			
			// aapt resource value: 0x7f0c0034
			public const int scrollViewContent = 2131492916;
			
			// aapt resource value: 0x7f0c0033
			public const int scrollViewResult = 2131492915;
			
			// aapt resource value: 0x7f0c0061
			public const int search_area = 2131492961;
			
			// aapt resource value: 0x7f0c0065
			public const int search_box = 2131492965;
			
			// aapt resource value: 0x7f0c0019
			public const int seekBar = 2131492889;
			
			// aapt resource value: 0x7f0c0060
			public const int separator = 2131492960;
			
			// aapt resource value: 0x7f0c0038
			public const int significant = 2131492920;
			
			// aapt resource value: 0x7f0c0018
			public const int sliderBg = 2131492888;
			
			// aapt resource value: 0x7f0c0036
			public const int slight = 2131492918;
			
			// aapt resource value: 0x7f0c0039
			public const int spaceBottom = 2131492921;
			
			// aapt resource value: 0x7f0c0035
			public const int spaceTop = 2131492917;
			
			// aapt resource value: 0x7f0c006e
			public const int start_check = 2131492974;
			
			// aapt resource value: 0x7f0c001f
			public const int steps = 2131492895;
			
			// aapt resource value: 0x7f0c0015
			public const int store_address = 2131492885;
			
			// aapt resource value: 0x7f0c005c
			public const int store_index = 2131492956;
			
			// aapt resource value: 0x7f0c0014
			public const int store_name = 2131492884;
			
			// aapt resource value: 0x7f0c0067
			public const int tab1 = 2131492967;
			
			// aapt resource value: 0x7f0c0068
			public const int tab2 = 2131492968;
			
			// aapt resource value: 0x7f0c0066
			public const int tabs = 2131492966;
			
			// aapt resource value: 0x7f0c0013
			public const int terms_and_conditions = 2131492883;
			
			// aapt resource value: 0x7f0c006b
			public const int terms_content = 2131492971;
			
			// aapt resource value: 0x7f0c0004
			public const int terrain = 2131492868;
			
			// aapt resource value: 0x7f0c006a
			public const int textView = 2131492970;
			
			// aapt resource value: 0x7f0c0074
			public const int timePicker = 2131492980;
			
			// aapt resource value: 0x7f0c001d
			public const int wrapperDescription = 2131492893;
			
			// aapt resource value: 0x7f0c001c
			public const int wrapperSlider = 2131492892;
			
			// aapt resource value: 0x7f0c0075
			public const int ActionBarHomeButton = 2131492981;
			
			// aapt resource value: 0x7f0c0076
			public const int ActionBarLogo = 2131492982;
			
			// aapt resource value: 0x7f0c0077
			public const int ActionBarTitle = 2131492983;
			
			// aapt resource value: 0x7f0c0078
			public const int addressEditText = 2131492984;
			
			// aapt resource value: 0x7f0c0079
			public const int BookTestMarkerPopupTitle = 2131492985;
			
			// aapt resource value: 0x7f0c007a
			public const int cancel_share = 2131492986;
			
			// aapt resource value: 0x7f0c007b
			public const int check_icon1 = 2131492987;
			
			// aapt resource value: 0x7f0c007c
			public const int check_icon2 = 2131492988;
			
			// aapt resource value: 0x7f0c007d
			public const int check_icon3 = 2131492989;
			
			// aapt resource value: 0x7f0c007e
			public const int check_icon4 = 2131492990;
			
			// aapt resource value: 0x7f0c007f
			public const int content = 2131492991;
			
			// aapt resource value: 0x7f0c0080
			public const int content_text = 2131492992;
			
			// aapt resource value: 0x7f0c0081
			public const int cs_tb_home = 2131492993;
			
			// aapt resource value: 0x7f0c0082
			public const int cs_tb_title = 2131492994;
			
			// aapt resource value: 0x7f0c0083
			public const int dismissAdrressEditText = 2131492995;
			
			// aapt resource value: 0x7f0c0084
			public const int email_share = 2131492996;
			
			// aapt resource value: 0x7f0c0085
			public const int facebook_share = 2131492997;
			
			// aapt resource value: 0x7f0c0086
			public const int good = 2131492998;
			
			// aapt resource value: 0x7f0c0087
			public const int gpsAddressIcon = 2131492999;
			
			// aapt resource value: 0x7f0c0088
			public const int gReat = 2131493000;
			
			// aapt resource value: 0x7f0c0089
			public const int header = 2131493001;
			
			// aapt resource value: 0x7f0c008a
			public const int headerArrow = 2131493002;
			
			// aapt resource value: 0x7f0c008b
			public const int headerText = 2131493003;
			
			// aapt resource value: 0x7f0c008c
			public const int index = 2131493004;
			
			// aapt resource value: 0x7f0c008d
			public const int issues = 2131493005;
			
			// aapt resource value: 0x7f0c008e
			public const int learnMore = 2131493006;
			
			// aapt resource value: 0x7f0c008f
			public const int main = 2131493007;
			
			// aapt resource value: 0x7f0c0090
			public const int MainButtonBookYourHearingtest = 2131493008;
			
			// aapt resource value: 0x7f0c0091
			public const int MainButtonFindAStore = 2131493009;
			
			// aapt resource value: 0x7f0c0092
			public const int MainButtonLearnMore = 2131493010;
			
			// aapt resource value: 0x7f0c0093
			public const int MainTextTermsAndCOnditions = 2131493011;
			
			// aapt resource value: 0x7f0c0094
			public const int message = 2131493012;
			
			// aapt resource value: 0x7f0c0095
			public const int name = 2131493013;
			
			// aapt resource value: 0x7f0c0096
			public const int scrollView = 2131493014;
			
			// aapt resource value: 0x7f0c0097
			public const int scrollView_content = 2131493015;
			
			// aapt resource value: 0x7f0c0098
			public const int shut = 2131493016;
			
			// aapt resource value: 0x7f0c0099
			public const int ss_actionbar_home = 2131493017;
			
			// aapt resource value: 0x7f0c009a
			public const int ss_actionbar_title = 2131493018;
			
			// aapt resource value: 0x7f0c009b
			public const int ss_sas_layout_add_contact = 2131493019;
			
			// aapt resource value: 0x7f0c009c
			public const int ss_sas_layout_call = 2131493020;
			
			// aapt resource value: 0x7f0c009d
			public const int ss_sas_layout_cancel = 2131493021;
			
			// aapt resource value: 0x7f0c009e
			public const int ss_sas_layout_copy = 2131493022;
			
			// aapt resource value: 0x7f0c009f
			public const int ss_stores_request_appointment_link = 2131493023;
			
			// aapt resource value: 0x7f0c00a0
			public const int ss_stores_store_address = 2131493024;
			
			// aapt resource value: 0x7f0c00a1
			public const int ss_stores_store_info_call_button = 2131493025;
			
			// aapt resource value: 0x7f0c00a2
			public const int ss_stores_store_name = 2131493026;
			
			// aapt resource value: 0x7f0c00a3
			public const int sshearingtest_btn_next = 2131493027;
			
			// aapt resource value: 0x7f0c00a4
			public const int sshearingtest_slider = 2131493028;
			
			// aapt resource value: 0x7f0c00a5
			public const int sshearingtest_txt_info = 2131493029;
			
			// aapt resource value: 0x7f0c00a6
			public const int ssnavbar = 2131493030;
			
			// aapt resource value: 0x7f0c00a7
			public const int step1 = 2131493031;
			
			// aapt resource value: 0x7f0c00a8
			public const int step1_box = 2131493032;
			
			// aapt resource value: 0x7f0c00a9
			public const int step2 = 2131493033;
			
			// aapt resource value: 0x7f0c00aa
			public const int step2_box = 2131493034;
			
			// aapt resource value: 0x7f0c00ab
			public const int step3 = 2131493035;
			
			// aapt resource value: 0x7f0c00ac
			public const int step3_box = 2131493036;
			
			// aapt resource value: 0x7f0c00ad
			public const int step4 = 2131493037;
			
			// aapt resource value: 0x7f0c00ae
			public const int step4_box = 2131493038;
			
			// aapt resource value: 0x7f0c00af
			public const int storelist = 2131493039;
			
			// aapt resource value: 0x7f0c00b0
			public const int storeProgressBar = 2131493040;
			
			// aapt resource value: 0x7f0c00b1
			public const int TermsAndConditionsTextViewModalClinic = 2131493041;
			
			// aapt resource value: 0x7f0c00b2
			public const int TestInstructionButtonStartTestInstruction = 2131493042;
			
			// aapt resource value: 0x7f0c00b3
			public const int TestInstructionNavBarLeftArrow = 2131493043;
			
			// aapt resource value: 0x7f0c00b4
			public const int TestInstructionNavBarRightArrow = 2131493044;
			
			// aapt resource value: 0x7f0c00b5
			public const int TestInstructionPager = 2131493045;
			
			// aapt resource value: 0x7f0c00b6
			public const int twitter_share = 2131493046;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public class Integer {
			
			// aapt resource value: 0x7f080000
			public const int google_play_services_version = 2131230720;
			
			static Integer() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
		}
		
		public class Layout {
			
			// aapt resource value: 0x7f030000
			public const int abs_layout = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int DatePicker = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int Main = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int SplashScreen = 2130903043;
			
			// aapt resource value: 0x7f030004
			public const int SSContactUs = 2130903044;
			
			// aapt resource value: 0x7f030005
			public const int SSHearingTest = 2130903045;
			
			// aapt resource value: 0x7f030006
			public const int SSHearingTestLayout = 2130903046;
			
			// aapt resource value: 0x7f030007
			public const int SSHearingTestNavBarLayout = 2130903047;
			
			// aapt resource value: 0x7f030008
			public const int SSHearingTestResults = 2130903048;
			
			// aapt resource value: 0x7f030009
			public const int SSLearnMore = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public const int SSLearnMoreRow = 2130903050;
			
			// aapt resource value: 0x7f03000b
			public const int SSLearnMoreRowSignsContent = 2130903051;
			
			// aapt resource value: 0x7f03000c
			public const int SSPopupFourButtons = 2130903052;
			
			// aapt resource value: 0x7f03000d
			public const int SSShopList = 2130903053;
			
			// aapt resource value: 0x7f03000e
			public const int SSShopListRow = 2130903054;
			
			// aapt resource value: 0x7f03000f
			public const int SSShopMap = 2130903055;
			
			// aapt resource value: 0x7f030010
			public const int SSShopMapPoup = 2130903056;
			
			// aapt resource value: 0x7f030011
			public const int SSShopSection = 2130903057;
			
			// aapt resource value: 0x7f030012
			public const int SSShopSection_tab = 2130903058;
			
			// aapt resource value: 0x7f030013
			public const int SSTermsAndConditions = 2130903059;
			
			// aapt resource value: 0x7f030014
			public const int SSTestInstructions1 = 2130903060;
			
			// aapt resource value: 0x7f030015
			public const int SSTestInstructions2 = 2130903061;
			
			// aapt resource value: 0x7f030016
			public const int SSTestInstructions3 = 2130903062;
			
			// aapt resource value: 0x7f030017
			public const int SSTestInstructions4 = 2130903063;
			
			// aapt resource value: 0x7f030018
			public const int SSTestInstructionsFinal = 2130903064;
			
			// aapt resource value: 0x7f030019
			public const int SSTestInstructionsLayout = 2130903065;
			
			// aapt resource value: 0x7f03001a
			public const int SSTimePickerDialog = 2130903066;
			
			// aapt resource value: 0x7f03001b
			public const int TimePicker = 2130903067;
			
			// aapt resource value: 0x7f03001c
			public const int ActionBar = 2130903068;
			
			// aapt resource value: 0x7f03001d
			public const int BookTestMarkerPopup = 2130903069;
			
			// aapt resource value: 0x7f03001e
			public const int MainLayout = 2130903070;
			
			// aapt resource value: 0x7f03001f
			public const int SplashScreenLayout = 2130903071;
			
			// aapt resource value: 0x7f030020
			public const int SSActionBar = 2130903072;
			
			// aapt resource value: 0x7f030021
			public const int SSContactUsActivity = 2130903073;
			
			// aapt resource value: 0x7f030022
			public const int SSContactUsPopupLayout = 2130903074;
			
			// aapt resource value: 0x7f030023
			public const int SSHearingTestActivity = 2130903075;
			
			// aapt resource value: 0x7f030024
			public const int SSHearingTestInfo = 2130903076;
			
			// aapt resource value: 0x7f030025
			public const int SSHearingTestNavBar = 2130903077;
			
			// aapt resource value: 0x7f030026
			public const int SSHearingTestResultsActivity = 2130903078;
			
			// aapt resource value: 0x7f030027
			public const int SSLearnMoreActivity = 2130903079;
			
			// aapt resource value: 0x7f030028
			public const int SSLearnMoreActivitySigns = 2130903080;
			
			// aapt resource value: 0x7f030029
			public const int SSSharePopup = 2130903081;
			
			// aapt resource value: 0x7f03002a
			public const int storelist_row_layout = 2130903082;
			
			// aapt resource value: 0x7f03002b
			public const int StoreLocatorListLayout = 2130903083;
			
			// aapt resource value: 0x7f03002c
			public const int StoreMainLayout = 2130903084;
			
			// aapt resource value: 0x7f03002d
			public const int TermsAndConditionsLayout = 2130903085;
			
			// aapt resource value: 0x7f03002e
			public const int TestInstructionFragment2 = 2130903086;
			
			// aapt resource value: 0x7f03002f
			public const int TestInstructionFragment3 = 2130903087;
			
			// aapt resource value: 0x7f030030
			public const int TestInstructionFragment4 = 2130903088;
			
			// aapt resource value: 0x7f030031
			public const int TestInstructionFragment5 = 2130903089;
			
			// aapt resource value: 0x7f030032
			public const int TestInstructions = 2130903090;
			
			// aapt resource value: 0x7f030033
			public const int ToolBarTitle = 2130903091;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public class Menu {
			
			// aapt resource value: 0x7f0b0000
			public const int menu = 2131427328;
			
			static Menu() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu() {
			}
		}
		
		public class Mipmap {
			
			// aapt resource value: 0x7f0d0000
			public const int background_great = 2131558400;
			
			// aapt resource value: 0x7f0d0001
			public const int background_listen = 2131558401;
			
			// aapt resource value: 0x7f0d0002
			public const int background_shutdown = 2131558402;
			
			// aapt resource value: 0x7f0d0003
			public const int background_shutGood = 2131558403;
			
			// aapt resource value: 0x7f0d0004
			public const int tick_shape = 2131558404;
			
			static Mipmap() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Mipmap() {
			}
		}
		
		public class Raw {
			
			// aapt resource value: 0x7f050000
			public const int gtm_analytics = 2131034112;
			
			static Raw() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Raw() {
			}
		}
		
		public class String {
			
			// aapt resource value: 0x7f060023
			public const int app_name = 2131099683;
			
			// aapt resource value: 0x7f06008c
			public const int app_name_complete = 2131099788;
			
			// aapt resource value: 0x7f060001
			public const int auth_google_play_services_client_facebook_display_name = 2131099649;
			
			// aapt resource value: 0x7f060000
			public const int auth_google_play_services_client_google_display_name = 2131099648;
			
			// aapt resource value: 0x7f060004
			public const int common_android_wear_notification_needs_update_text = 2131099652;
			
			// aapt resource value: 0x7f060011
			public const int common_android_wear_update_text = 2131099665;
			
			// aapt resource value: 0x7f06000f
			public const int common_android_wear_update_title = 2131099663;
			
			// aapt resource value: 0x7f06001f
			public const int common_google_play_services_api_unavailable_text = 2131099679;
			
			// aapt resource value: 0x7f06000d
			public const int common_google_play_services_enable_button = 2131099661;
			
			// aapt resource value: 0x7f06000c
			public const int common_google_play_services_enable_text = 2131099660;
			
			// aapt resource value: 0x7f06000b
			public const int common_google_play_services_enable_title = 2131099659;
			
			// aapt resource value: 0x7f060006
			public const int common_google_play_services_error_notification_requested_by_msg = 2131099654;
			
			// aapt resource value: 0x7f06000a
			public const int common_google_play_services_install_button = 2131099658;
			
			// aapt resource value: 0x7f060008
			public const int common_google_play_services_install_text_phone = 2131099656;
			
			// aapt resource value: 0x7f060009
			public const int common_google_play_services_install_text_tablet = 2131099657;
			
			// aapt resource value: 0x7f060007
			public const int common_google_play_services_install_title = 2131099655;
			
			// aapt resource value: 0x7f060017
			public const int common_google_play_services_invalid_account_text = 2131099671;
			
			// aapt resource value: 0x7f060016
			public const int common_google_play_services_invalid_account_title = 2131099670;
			
			// aapt resource value: 0x7f060005
			public const int common_google_play_services_needs_enabling_title = 2131099653;
			
			// aapt resource value: 0x7f060015
			public const int common_google_play_services_network_error_text = 2131099669;
			
			// aapt resource value: 0x7f060014
			public const int common_google_play_services_network_error_title = 2131099668;
			
			// aapt resource value: 0x7f060003
			public const int common_google_play_services_notification_needs_update_title = 2131099651;
			
			// aapt resource value: 0x7f060002
			public const int common_google_play_services_notification_ticker = 2131099650;
			
			// aapt resource value: 0x7f060021
			public const int common_google_play_services_sign_in_failed_text = 2131099681;
			
			// aapt resource value: 0x7f060020
			public const int common_google_play_services_sign_in_failed_title = 2131099680;
			
			// aapt resource value: 0x7f060018
			public const int common_google_play_services_unknown_issue = 2131099672;
			
			// aapt resource value: 0x7f06001a
			public const int common_google_play_services_unsupported_text = 2131099674;
			
			// aapt resource value: 0x7f060019
			public const int common_google_play_services_unsupported_title = 2131099673;
			
			// aapt resource value: 0x7f06001b
			public const int common_google_play_services_update_button = 2131099675;
			
			// aapt resource value: 0x7f060010
			public const int common_google_play_services_update_text = 2131099664;
			
			// aapt resource value: 0x7f06000e
			public const int common_google_play_services_update_title = 2131099662;
			
			// aapt resource value: 0x7f060013
			public const int common_google_play_services_updating_text = 2131099667;
			
			// aapt resource value: 0x7f060012
			public const int common_google_play_services_updating_title = 2131099666;
			
			// aapt resource value: 0x7f06001e
			public const int common_open_on_phone = 2131099678;
			
			// aapt resource value: 0x7f06001c
			public const int common_signin_button_text = 2131099676;
			
			// aapt resource value: 0x7f06001d
			public const int common_signin_button_text_long = 2131099677;
			
			// aapt resource value: 0x7f060025
			public const int contactus_error_addcontact = 2131099685;
			
			// aapt resource value: 0x7f060080
			public const int details_popup_button_add = 2131099776;
			
			// aapt resource value: 0x7f060081
			public const int details_popup_button_add_success = 2131099777;
			
			// aapt resource value: 0x7f06007e
			public const int details_popup_button_call = 2131099774;
			
			// aapt resource value: 0x7f060082
			public const int details_popup_button_cancel = 2131099778;
			
			// aapt resource value: 0x7f06007f
			public const int details_popup_button_copy = 2131099775;
			
			// aapt resource value: 0x7f060083
			public const int details_popup_button_nomail = 2131099779;
			
			// aapt resource value: 0x7f06008a
			public const int email_subject_hearing_app = 2131099786;
			
			// aapt resource value: 0x7f06003c
			public const int hearing_test_1 = 2131099708;
			
			// aapt resource value: 0x7f06003d
			public const int hearing_test_2 = 2131099709;
			
			// aapt resource value: 0x7f06003e
			public const int hearing_test_3 = 2131099710;
			
			// aapt resource value: 0x7f06003f
			public const int hearing_test_4 = 2131099711;
			
			// aapt resource value: 0x7f06003a
			public const int hearing_test_gohome = 2131099706;
			
			// aapt resource value: 0x7f06003b
			public const int hearing_test_maximise = 2131099707;
			
			// aapt resource value: 0x7f060038
			public const int hearing_test_next_arrow = 2131099704;
			
			// aapt resource value: 0x7f060037
			public const int hearing_test_next_button = 2131099703;
			
			// aapt resource value: 0x7f060039
			public const int hearing_test_previous_arrow = 2131099705;
			
			// aapt resource value: 0x7f060076
			public const int hearing_test_result1 = 2131099766;
			
			// aapt resource value: 0x7f060077
			public const int hearing_test_result2 = 2131099767;
			
			// aapt resource value: 0x7f060078
			public const int hearing_test_result3 = 2131099768;
			
			// aapt resource value: 0x7f060079
			public const int hearing_test_result4 = 2131099769;
			
			// aapt resource value: 0x7f06007d
			public const int hearing_test_result_button_done = 2131099773;
			
			// aapt resource value: 0x7f06007a
			public const int hearing_test_result_button_learnmore = 2131099770;
			
			// aapt resource value: 0x7f06007c
			public const int hearing_test_result_button_share_nonormal = 2131099772;
			
			// aapt resource value: 0x7f06007b
			public const int hearing_test_result_button_share_normal = 2131099771;
			
			// aapt resource value: 0x7f060072
			public const int hearing_test_result_description1 = 2131099762;
			
			// aapt resource value: 0x7f060073
			public const int hearing_test_result_description2 = 2131099763;
			
			// aapt resource value: 0x7f060074
			public const int hearing_test_result_description3 = 2131099764;
			
			// aapt resource value: 0x7f060075
			public const int hearing_test_result_description4 = 2131099765;
			
			// aapt resource value: 0x7f060071
			public const int hearing_test_result_intro = 2131099761;
			
			// aapt resource value: 0x7f060022
			public const int hello = 2131099682;
			
			// aapt resource value: 0x7f060033
			public const int instructions1 = 2131099699;
			
			// aapt resource value: 0x7f060034
			public const int instructions2 = 2131099700;
			
			// aapt resource value: 0x7f060035
			public const int instructions3 = 2131099701;
			
			// aapt resource value: 0x7f06006a
			public const int learnmore_NHS_content = 2131099754;
			
			// aapt resource value: 0x7f060069
			public const int learnmore_NHS_header = 2131099753;
			
			// aapt resource value: 0x7f060070
			public const int learnmore_aftercare_content = 2131099760;
			
			// aapt resource value: 0x7f06006f
			public const int learnmore_aftercare_header = 2131099759;
			
			// aapt resource value: 0x7f06005a
			public const int learnmore_age_content = 2131099738;
			
			// aapt resource value: 0x7f060059
			public const int learnmore_age_header = 2131099737;
			
			// aapt resource value: 0x7f060066
			public const int learnmore_aids_content = 2131099750;
			
			// aapt resource value: 0x7f060065
			public const int learnmore_aids_header = 2131099749;
			
			// aapt resource value: 0x7f060098
			public const int learnmore_carryout_content = 2131099800;
			
			// aapt resource value: 0x7f060097
			public const int learnmore_carryout_header = 2131099799;
			
			// aapt resource value: 0x7f060090
			public const int learnmore_causes_content = 2131099792;
			
			// aapt resource value: 0x7f06008f
			public const int learnmore_causes_header = 2131099791;
			
			// aapt resource value: 0x7f060096
			public const int learnmore_duration_content = 2131099798;
			
			// aapt resource value: 0x7f060095
			public const int learnmore_duration_header = 2131099797;
			
			// aapt resource value: 0x7f060068
			public const int learnmore_expensive_content = 2131099752;
			
			// aapt resource value: 0x7f060067
			public const int learnmore_expensive_header = 2131099751;
			
			// aapt resource value: 0x7f0600a2
			public const int learnmore_follow_content = 2131099810;
			
			// aapt resource value: 0x7f0600a1
			public const int learnmore_follow_header = 2131099809;
			
			// aapt resource value: 0x7f06008e
			public const int learnmore_hearing_content = 2131099790;
			
			// aapt resource value: 0x7f06008d
			public const int learnmore_hearing_header = 2131099789;
			
			// aapt resource value: 0x7f060058
			public const int learnmore_howcommon_content = 2131099736;
			
			// aapt resource value: 0x7f060057
			public const int learnmore_howcommon_header = 2131099735;
			
			// aapt resource value: 0x7f06009e
			public const int learnmore_purpose_content = 2131099806;
			
			// aapt resource value: 0x7f06009d
			public const int learnmore_purpose_header = 2131099805;
			
			// aapt resource value: 0x7f06005c
			public const int learnmore_signs_content = 2131099740;
			
			// aapt resource value: 0x7f06005d
			public const int learnmore_signs_content1 = 2131099741;
			
			// aapt resource value: 0x7f06005e
			public const int learnmore_signs_content2 = 2131099742;
			
			// aapt resource value: 0x7f06005f
			public const int learnmore_signs_content3 = 2131099743;
			
			// aapt resource value: 0x7f060060
			public const int learnmore_signs_content4 = 2131099744;
			
			// aapt resource value: 0x7f060061
			public const int learnmore_signs_content5 = 2131099745;
			
			// aapt resource value: 0x7f060062
			public const int learnmore_signs_content6 = 2131099746;
			
			// aapt resource value: 0x7f060063
			public const int learnmore_signs_content7 = 2131099747;
			
			// aapt resource value: 0x7f060064
			public const int learnmore_signs_content8 = 2131099748;
			
			// aapt resource value: 0x7f06005b
			public const int learnmore_signs_header = 2131099739;
			
			// aapt resource value: 0x7f06006c
			public const int learnmore_special_content = 2131099756;
			
			// aapt resource value: 0x7f06006b
			public const int learnmore_special_header = 2131099755;
			
			// aapt resource value: 0x7f060094
			public const int learnmore_test_content = 2131099796;
			
			// aapt resource value: 0x7f060093
			public const int learnmore_test_header = 2131099795;
			
			// aapt resource value: 0x7f0600a0
			public const int learnmore_trial_content = 2131099808;
			
			// aapt resource value: 0x7f06009f
			public const int learnmore_trial_header = 2131099807;
			
			// aapt resource value: 0x7f06009c
			public const int learnmore_types_content = 2131099804;
			
			// aapt resource value: 0x7f06009b
			public const int learnmore_types_header = 2131099803;
			
			// aapt resource value: 0x7f06006e
			public const int learnmore_wait_content = 2131099758;
			
			// aapt resource value: 0x7f06006d
			public const int learnmore_wait_header = 2131099757;
			
			// aapt resource value: 0x7f060092
			public const int learnmore_wear_content = 2131099794;
			
			// aapt resource value: 0x7f060091
			public const int learnmore_wear_header = 2131099793;
			
			// aapt resource value: 0x7f06009a
			public const int learnmore_worse_content = 2131099802;
			
			// aapt resource value: 0x7f060099
			public const int learnmore_worse_header = 2131099801;
			
			// aapt resource value: 0x7f060028
			public const int main_button_hearing_contact = 2131099688;
			
			// aapt resource value: 0x7f060027
			public const int main_button_hearing_learnmore = 2131099687;
			
			// aapt resource value: 0x7f060026
			public const int main_button_hearing_test = 2131099686;
			
			// aapt resource value: 0x7f060024
			public const int main_button_learnmore = 2131099684;
			
			// aapt resource value: 0x7f060029
			public const int main_terms_and_conditions = 2131099689;
			
			// aapt resource value: 0x7f060041
			public const int message_check_earphones = 2131099713;
			
			// aapt resource value: 0x7f060042
			public const int message_check_maxlevel = 2131099714;
			
			// aapt resource value: 0x7f060084
			public const int no_facebook_found = 2131099780;
			
			// aapt resource value: 0x7f060050
			public const int no_location_enabled_message = 2131099728;
			
			// aapt resource value: 0x7f060051
			public const int no_location_gps_disabled = 2131099729;
			
			// aapt resource value: 0x7f060085
			public const int no_twitter_found = 2131099781;
			
			// aapt resource value: 0x7f06004b
			public const int placeholder_searchbox = 2131099723;
			
			// aapt resource value: 0x7f06004f
			public const int popup_general_no_connection = 2131099727;
			
			// aapt resource value: 0x7f06004c
			public const int popup_no_address = 2131099724;
			
			// aapt resource value: 0x7f06004e
			public const int popup_no_connection = 2131099726;
			
			// aapt resource value: 0x7f06004d
			public const int popup_no_provider_location = 2131099725;
			
			// aapt resource value: 0x7f060056
			public const int request_app_link = 2131099734;
			
			// aapt resource value: 0x7f060086
			public const int share_content_facebook = 2131099782;
			
			// aapt resource value: 0x7f06008b
			public const int share_content_facebook_img = 2131099787;
			
			// aapt resource value: 0x7f060087
			public const int share_content_mail = 2131099783;
			
			// aapt resource value: 0x7f060088
			public const int share_content_twitter = 2131099784;
			
			// aapt resource value: 0x7f060055
			public const int shopsection_address = 2131099733;
			
			// aapt resource value: 0x7f060036
			public const int start_the_check = 2131099702;
			
			// aapt resource value: 0x7f06002a
			public const int terms_and_conditions = 2131099690;
			
			// aapt resource value: 0x7f06002c
			public const int title_bar_hearing_test = 2131099692;
			
			// aapt resource value: 0x7f06002b
			public const int title_bar_instructions = 2131099691;
			
			// aapt resource value: 0x7f06002d
			public const int title_bar_results = 2131099693;
			
			// aapt resource value: 0x7f060030
			public const int title_contact_us = 2131099696;
			
			// aapt resource value: 0x7f06002e
			public const int title_home = 2131099694;
			
			// aapt resource value: 0x7f060031
			public const int title_learn_more = 2131099697;
			
			// aapt resource value: 0x7f060040
			public const int title_message_check_earphones = 2131099712;
			
			// aapt resource value: 0x7f060046
			public const int title_popup_alert = 2131099718;
			
			// aapt resource value: 0x7f060045
			public const int title_popup_error = 2131099717;
			
			// aapt resource value: 0x7f060048
			public const int title_popup_headphones_required = 2131099720;
			
			// aapt resource value: 0x7f06004a
			public const int title_popup_invalide_date = 2131099722;
			
			// aapt resource value: 0x7f060049
			public const int title_popup_maxlevel = 2131099721;
			
			// aapt resource value: 0x7f060047
			public const int title_popup_success = 2131099719;
			
			// aapt resource value: 0x7f060032
			public const int title_request_app = 2131099698;
			
			// aapt resource value: 0x7f060043
			public const int title_tab_list = 2131099715;
			
			// aapt resource value: 0x7f060044
			public const int title_tab_map = 2131099716;
			
			// aapt resource value: 0x7f06002f
			public const int title_terms_and_conditions = 2131099695;
			
			// aapt resource value: 0x7f060089
			public const int underlined_terms_text = 2131099785;
			
			// aapt resource value: 0x7f060053
			public const int waiting_contacting_server = 2131099731;
			
			// aapt resource value: 0x7f060052
			public const int waiting_for_position = 2131099730;
			
			// aapt resource value: 0x7f060054
			public const int waiting_geocoding = 2131099732;
			
			// aapt resource value: 0x7f0600a3
			public const int ActionBarTitleTextOfLegal = 2131099811;
			
			// aapt resource value: 0x7f0600a4
			public const int ActionBarTitleTextOfTestInstructions = 2131099812;
			
			// aapt resource value: 0x7f0600a5
			public const int alert_error_title = 2131099813;
			
			// aapt resource value: 0x7f0600a6
			public const int alert_success_title = 2131099814;
			
			// aapt resource value: 0x7f0600a7
			public const int Contact_cannot_add_contacts = 2131099815;
			
			// aapt resource value: 0x7f0600a8
			public const int Contact_saved = 2131099816;
			
			// aapt resource value: 0x7f0600a9
			public const int Contact_us = 2131099817;
			
			// aapt resource value: 0x7f0600aa
			public const int disable_gps_message = 2131099818;
			
			// aapt resource value: 0x7f0600ab
			public const int enable_gps_in_settings_message = 2131099819;
			
			// aapt resource value: 0x7f0600ac
			public const int error_mesage_no_facebook = 2131099820;
			
			// aapt resource value: 0x7f0600ad
			public const int error_mesage_no_twitter = 2131099821;
			
			// aapt resource value: 0x7f0600ae
			public const int find_address = 2131099822;
			
			// aapt resource value: 0x7f0600af
			public const int findstores = 2131099823;
			
			// aapt resource value: 0x7f0600b0
			public const int hearingAid_title = 2131099824;
			
			// aapt resource value: 0x7f0600b1
			public const int learn_more = 2131099825;
			
			// aapt resource value: 0x7f0600b2
			public const int locating_message = 2131099826;
			
			// aapt resource value: 0x7f0600b3
			public const int mail_subject = 2131099827;
			
			// aapt resource value: 0x7f0600b4
			public const int network_error_no_address_found_message = 2131099828;
			
			// aapt resource value: 0x7f0600b5
			public const int network_error_no_connection = 2131099829;
			
			// aapt resource value: 0x7f0600b6
			public const int network_error_no_connection_message = 2131099830;
			
			// aapt resource value: 0x7f0600b7
			public const int network_error_title = 2131099831;
			
			// aapt resource value: 0x7f0600b8
			public const int popup_content = 2131099832;
			
			// aapt resource value: 0x7f0600b9
			public const int popup_content_twitter = 2131099833;
			
			// aapt resource value: 0x7f0600ba
			public const int ssConnectHeadphones = 2131099834;
			
			// aapt resource value: 0x7f0600bb
			public const int ssConnectHeadphonesDescription = 2131099835;
			
			// aapt resource value: 0x7f0600bc
			public const int ssHearingTestEnvironmentDescription = 2131099836;
			
			// aapt resource value: 0x7f0600bd
			public const int ssHearingTestMusicDescription = 2131099837;
			
			// aapt resource value: 0x7f0600be
			public const int ssHearingTestNoiseDescription = 2131099838;
			
			// aapt resource value: 0x7f0600bf
			public const int ssHearingTestSpeechDescription = 2131099839;
			
			// aapt resource value: 0x7f0600c0
			public const int ssInitHearingTestTitle = 2131099840;
			
			// aapt resource value: 0x7f0600c1
			public const int ssNo = 2131099841;
			
			// aapt resource value: 0x7f0600c2
			public const int ssVolumeAlertDescription = 2131099842;
			
			// aapt resource value: 0x7f0600c3
			public const int ssVolumeAlertTitle = 2131099843;
			
			// aapt resource value: 0x7f0600c4
			public const int ssYes = 2131099844;
			
			// aapt resource value: 0x7f0600c5
			public const int TermsAndConditionsTextViewModalClinic1English = 2131099845;
			
			// aapt resource value: 0x7f0600c6
			public const int TermsAndConditionsTextViewModalClinic2English = 2131099846;
			
			// aapt resource value: 0x7f0600c7
			public const int tht_results_clinic_title = 2131099847;
			
			// aapt resource value: 0x7f0600c8
			public const int tht_results_email_button = 2131099848;
			
			// aapt resource value: 0x7f0600c9
			public const int tht_results_share_title = 2131099849;
			
			// aapt resource value: 0x7f0600ca
			public const int tht_results_shut_title = 2131099850;
			
			// aapt resource value: 0x7f0600cb
			public const int tht_results_thank_title = 2131099851;
			
			// aapt resource value: 0x7f0600cc
			public const int updating_stores = 2131099852;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
		
		public class Style {
			
			// aapt resource value: 0x7f0a001e
			public const int AppTheme = 2131361822;
			
			// aapt resource value: 0x7f0a001f
			public const int AppThemeActionBar = 2131361823;
			
			// aapt resource value: 0x7f0a001d
			public const int LearnMoreRow = 2131361821;
			
			// aapt resource value: 0x7f0a0012
			public const int ResultAnimationBox = 2131361810;
			
			// aapt resource value: 0x7f0a0011
			public const int ResultMask = 2131361809;
			
			// aapt resource value: 0x7f0a0010
			public const int ResultOption = 2131361808;
			
			// aapt resource value: 0x7f0a001c
			public const int arrowDown = 2131361820;
			
			// aapt resource value: 0x7f0a0018
			public const int formBoxField = 2131361816;
			
			// aapt resource value: 0x7f0a001a
			public const int formContentField = 2131361818;
			
			// aapt resource value: 0x7f0a0013
			public const int formContentSyle = 2131361811;
			
			// aapt resource value: 0x7f0a0014
			public const int formContentSyleLand = 2131361812;
			
			// aapt resource value: 0x7f0a0019
			public const int formHeaderField = 2131361817;
			
			// aapt resource value: 0x7f0a0017
			public const int formInfo = 2131361815;
			
			// aapt resource value: 0x7f0a0015
			public const int formSeparator_horizontal = 2131361813;
			
			// aapt resource value: 0x7f0a0016
			public const int formSeparator_vertical = 2131361814;
			
			// aapt resource value: 0x7f0a001b
			public const int learnMoreBullet = 2131361819;
			
			// aapt resource value: 0x7f0a0009
			public const int logo_img = 2131361801;
			
			// aapt resource value: 0x7f0a000f
			public const int slider = 2131361807;
			
			// aapt resource value: 0x7f0a0000
			public const int ssbutton_style_primary = 2131361792;
			
			// aapt resource value: 0x7f0a0001
			public const int ssbutton_style_primary_big = 2131361793;
			
			// aapt resource value: 0x7f0a0002
			public const int ssbutton_style_primary_medium = 2131361794;
			
			// aapt resource value: 0x7f0a0006
			public const int ssbutton_style_secondary_blue = 2131361798;
			
			// aapt resource value: 0x7f0a0008
			public const int ssbutton_style_secondary_blue_big = 2131361800;
			
			// aapt resource value: 0x7f0a0007
			public const int ssbutton_style_secondary_blue_medium = 2131361799;
			
			// aapt resource value: 0x7f0a0003
			public const int ssbutton_style_secondary_grey = 2131361795;
			
			// aapt resource value: 0x7f0a0004
			public const int ssbutton_style_secondary_grey_big = 2131361796;
			
			// aapt resource value: 0x7f0a0005
			public const int ssbutton_style_secondary_grey_medium = 2131361797;
			
			// aapt resource value: 0x7f0a000e
			public const int tutorial_bullet = 2131361806;
			
			// aapt resource value: 0x7f0a000d
			public const int tutorial_complete = 2131361805;
			
			// aapt resource value: 0x7f0a000c
			public const int tutorial_headphones = 2131361804;
			
			// aapt resource value: 0x7f0a000b
			public const int tutorial_quite = 2131361803;
			
			// aapt resource value: 0x7f0a000a
			public const int tutorial_warning = 2131361802;
			
			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
		
		public class Styleable {
			
			public static int[] LoadingImageView = new int[] {
					2130771984,
					2130771985,
					2130771986};
			
			// aapt resource value: 2
			public const int LoadingImageView_circleCrop = 2;
			
			// aapt resource value: 1
			public const int LoadingImageView_imageAspectRatio = 1;
			
			// aapt resource value: 0
			public const int LoadingImageView_imageAspectRatioAdjust = 0;
			
			public static int[] MapAttrs = new int[] {
					2130771968,
					2130771969,
					2130771970,
					2130771971,
					2130771972,
					2130771973,
					2130771974,
					2130771975,
					2130771976,
					2130771977,
					2130771978,
					2130771979,
					2130771980,
					2130771981,
					2130771982,
					2130771983};
			
			// aapt resource value: 1
			public const int MapAttrs_cameraBearing = 1;
			
			// aapt resource value: 2
			public const int MapAttrs_cameraTargetLat = 2;
			
			// aapt resource value: 3
			public const int MapAttrs_cameraTargetLng = 3;
			
			// aapt resource value: 4
			public const int MapAttrs_cameraTilt = 4;
			
			// aapt resource value: 5
			public const int MapAttrs_cameraZoom = 5;
			
			// aapt resource value: 6
			public const int MapAttrs_liteMode = 6;
			
			// aapt resource value: 0
			public const int MapAttrs_mapType = 0;
			
			// aapt resource value: 7
			public const int MapAttrs_uiCompass = 7;
			
			// aapt resource value: 15
			public const int MapAttrs_uiMapToolbar = 15;
			
			// aapt resource value: 8
			public const int MapAttrs_uiRotateGestures = 8;
			
			// aapt resource value: 9
			public const int MapAttrs_uiScrollGestures = 9;
			
			// aapt resource value: 10
			public const int MapAttrs_uiTiltGestures = 10;
			
			// aapt resource value: 11
			public const int MapAttrs_uiZoomControls = 11;
			
			// aapt resource value: 12
			public const int MapAttrs_uiZoomGestures = 12;
			
			// aapt resource value: 13
			public const int MapAttrs_useViewLifecycle = 13;
			
			// aapt resource value: 14
			public const int MapAttrs_zOrderOnTop = 14;
			
			public static int[] SSFontStyle = new int[] {
					2130771992,
					2130771993,
					2130771987,
					2130771988};
			
			// aapt resource value: 0
			public const int SSFontStyle_customFont = 0;
			
			// aapt resource value: 1
			public const int SSFontStyle_fontResizable = 1;
			
			// aapt resource value: 0
			public const int SSFontStyle_fonttype = 0;
			
			// aapt resource value: 1
			public const int SSFontStyle_scalesize = 1;
			
			public static int[] SSLearnMoreRow = new int[] {
					2130771989,
					2130771990,
					2130771991};
			
			// aapt resource value: 0
			public const int SSLearnMoreRow_content = 0;
			
			// aapt resource value: 1
			public const int SSLearnMoreRow_contentView = 1;
			
			// aapt resource value: 2
			public const int SSLearnMoreRow_header = 2;
			
			static Styleable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Styleable() {
			}
		}
	}
}
#pragma warning restore 1591
