#pragma warning disable 1591

namespace Cyrania
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource
	{
		static Resource()
		{
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public static void UpdateIdValues()
		{
			global::ZXing.Mobile.Resource.Id.contentFrame = global::Cyrania.Resource.Id.contentFrame;
			global::ZXing.Mobile.Resource.Layout.zxingscanneractivitylayout = global::Cyrania.Resource.Layout.zxingscanneractivitylayout;
			global::ZXing.Mobile.Resource.Layout.zxingscannerfragmentlayout = global::Cyrania.Resource.Layout.zxingscannerfragmentlayout;
		}
		
		public partial class Animation
		{
			
			// aapt resource value: 0x7f040000
			public const int fade_in = 2130968576;
			
			// aapt resource value: 0x7f040001
			public const int fade_out = 2130968577;
			
			// aapt resource value: 0x7f040002
			public const int in_from_bottom = 2130968578;
			
			// aapt resource value: 0x7f040003
			public const int out_from_top = 2130968579;
			
			// aapt resource value: 0x7f040004
			public const int slide_in_from_right = 2130968580;
			
			// aapt resource value: 0x7f040005
			public const int slide_out_to_left = 2130968581;
			
			static Animation()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Animation()
			{
			}
		}
		
		public partial class Array
		{
			
			// aapt resource value: 0x7f0b0000
			public const int cardtype = 2131427328;
			
			// aapt resource value: 0x7f0b0003
			public const int countrySpinner = 2131427331;
			
			// aapt resource value: 0x7f0b0001
			public const int month = 2131427329;
			
			// aapt resource value: 0x7f0b0004
			public const int verificationSpinner = 2131427332;
			
			// aapt resource value: 0x7f0b0002
			public const int year = 2131427330;
			
			static Array()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Array()
			{
			}
		}
		
		public partial class Attribute
		{
			
			// aapt resource value: 0x7f01001d
			public const int btnPaddingBottom = 2130771997;
			
			// aapt resource value: 0x7f01001c
			public const int btnPaddingTop = 2130771996;
			
			// aapt resource value: 0x7f01000f
			public const int btnText1 = 2130771983;
			
			// aapt resource value: 0x7f010010
			public const int btnText2 = 2130771984;
			
			// aapt resource value: 0x7f010000
			public const int checkinButton = 2130771968;
			
			// aapt resource value: 0x7f010001
			public const int collapsible = 2130771969;
			
			// aapt resource value: 0x7f010003
			public const int contentViewId = 2130771971;
			
			// aapt resource value: 0x7f010019
			public const int cornerRadius = 2130771993;
			
			// aapt resource value: 0x7f01000e
			public const int fastScrollThumbWidth = 2130771982;
			
			// aapt resource value: 0x7f010014
			public const int gradientColorOffEnd = 2130771988;
			
			// aapt resource value: 0x7f010013
			public const int gradientColorOffStart = 2130771987;
			
			// aapt resource value: 0x7f010012
			public const int gradientColorOnEnd = 2130771986;
			
			// aapt resource value: 0x7f010011
			public const int gradientColorOnStart = 2130771985;
			
			// aapt resource value: 0x7f010016
			public const int gradientColorSelectedEnd = 2130771990;
			
			// aapt resource value: 0x7f010015
			public const int gradientColorSelectedStart = 2130771989;
			
			// aapt resource value: 0x7f01000c
			public const int headerIconDrawable = 2130771980;
			
			// aapt resource value: 0x7f010002
			public const int headerId = 2130771970;
			
			// aapt resource value: 0x7f01000b
			public const int headerTextColor = 2130771979;
			
			// aapt resource value: 0x7f010020
			public const int photoBorder = 2130772000;
			
			// aapt resource value: 0x7f010023
			public const int photoBorderColor = 2130772003;
			
			// aapt resource value: 0x7f010021
			public const int photoBorderStroke = 2130772001;
			
			// aapt resource value: 0x7f010022
			public const int photoBorderStrokeColor = 2130772002;
			
			// aapt resource value: 0x7f01001e
			public const int photoSize = 2130771998;
			
			// aapt resource value: 0x7f01001f
			public const int photoSpacing = 2130771999;
			
			// aapt resource value: 0x7f01000a
			public const int ptrHeaderBackground = 2130771978;
			
			// aapt resource value: 0x7f010004
			public const int pullDownProgressIndicatorId = 2130771972;
			
			// aapt resource value: 0x7f010006
			public const int pullDownTension = 2130771974;
			
			// aapt resource value: 0x7f01000d
			public const int pullEnabled = 2130771981;
			
			// aapt resource value: 0x7f010007
			public const int pullToRefreshText = 2130771975;
			
			// aapt resource value: 0x7f010009
			public const int refreshingText = 2130771977;
			
			// aapt resource value: 0x7f010008
			public const int releaseToRefreshText = 2130771976;
			
			// aapt resource value: 0x7f010005
			public const int snapbackDuration = 2130771973;
			
			// aapt resource value: 0x7f010017
			public const int strokeColor = 2130771991;
			
			// aapt resource value: 0x7f010018
			public const int strokeWidth = 2130771992;
			
			// aapt resource value: 0x7f01001a
			public const int textStyle = 2130771994;
			
			// aapt resource value: 0x7f01001b
			public const int textStyleOff = 2130771995;
			
			static Attribute()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute()
			{
			}
		}
		
		public partial class Boolean
		{
			
			// aapt resource value: 0x7f060000
			public const int ga_reportUncaughtExceptions = 2131099648;
			
			static Boolean()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Boolean()
			{
			}
		}
		
		public partial class Color
		{
			
			// aapt resource value: 0x7f08001d
			public const int Black = 2131230749;
			
			// aapt resource value: 0x7f080022
			public const int black = 2131230754;
			
			// aapt resource value: 0x7f080010
			public const int black_end = 2131230736;
			
			// aapt resource value: 0x7f08000f
			public const int black_start = 2131230735;
			
			// aapt resource value: 0x7f08001f
			public const int blue = 2131230751;
			
			// aapt resource value: 0x7f080013
			public const int blue_badges_mayor = 2131230739;
			
			// aapt resource value: 0x7f080008
			public const int blue_end = 2131230728;
			
			// aapt resource value: 0x7f080007
			public const int blue_start = 2131230727;
			
			// aapt resource value: 0x7f08001c
			public const int cinnamon_red = 2131230748;
			
			// aapt resource value: 0x7f080024
			public const int click_blue = 2131230756;
			
			// aapt resource value: 0x7f080017
			public const int color_bright_green = 2131230743;
			
			// aapt resource value: 0x7f080015
			public const int color_score_list_adapter_highlight = 2131230741;
			
			// aapt resource value: 0x7f080016
			public const int color_score_mayor_section_background = 2131230742;
			
			// aapt resource value: 0x7f08000c
			public const int dgrey_end = 2131230732;
			
			// aapt resource value: 0x7f08000b
			public const int dgrey_start = 2131230731;
			
			// aapt resource value: 0x7f080023
			public const int grey = 2131230755;
			
			// aapt resource value: 0x7f080012
			public const int grey_end = 2131230738;
			
			// aapt resource value: 0x7f080011
			public const int grey_start = 2131230737;
			
			// aapt resource value: 0x7f08000e
			public const int item_grey_end = 2131230734;
			
			// aapt resource value: 0x7f08000d
			public const int item_grey_start = 2131230733;
			
			// aapt resource value: 0x7f08000a
			public const int lgrey_end = 2131230730;
			
			// aapt resource value: 0x7f080009
			public const int lgrey_start = 2131230729;
			
			// aapt resource value: 0x7f080020
			public const int ltblue = 2131230752;
			
			// aapt resource value: 0x7f080001
			public const int ptrsharp_sb_gradient_end = 2131230721;
			
			// aapt resource value: 0x7f080000
			public const int ptrsharp_sb_gradient_start = 2131230720;
			
			// aapt resource value: 0x7f080002
			public const int ptrsharp_sb_header_text = 2131230722;
			
			// aapt resource value: 0x7f080003
			public const int ptrsharp_sb_header_text_shadow = 2131230723;
			
			// aapt resource value: 0x7f080006
			public const int purple_end = 2131230726;
			
			// aapt resource value: 0x7f080005
			public const int purple_start = 2131230725;
			
			// aapt resource value: 0x7f08001b
			public const int red = 2131230747;
			
			// aapt resource value: 0x7f080018
			public const int tip_detail_actions_background = 2131230744;
			
			// aapt resource value: 0x7f08001e
			public const int transparent = 2131230750;
			
			// aapt resource value: 0x7f08001a
			public const int transparent1 = 2131230746;
			
			// aapt resource value: 0x7f080019
			public const int user_details_activity_general = 2131230745;
			
			// aapt resource value: 0x7f080014
			public const int vlgrey = 2131230740;
			
			// aapt resource value: 0x7f080021
			public const int white = 2131230753;
			
			// aapt resource value: 0x7f080004
			public const int white1 = 2131230724;
			
			// aapt resource value: 0x7f080025
			public const int fs_orange01 = 2131230757;
			
			static Color()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color()
			{
			}
		}
		
		public partial class Dimension
		{
			
			// aapt resource value: 0x7f090000
			public const int fastscroll_thumb_width = 2131296256;
			
			static Dimension()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension()
			{
			}
		}
		
		public partial class Drawable
		{
			
			// aapt resource value: 0x7f020000
			public const int black_arrow_pt_right = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int black_arrow_pt_right_droid = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int bluebutton = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int border = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int btn_big = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int btn_big_press = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int btn_events = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int btn_events_press = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int btn_map = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int btn_next_screen_bubble = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int btn_sports = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int btn_sports_press = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int btn_venues = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int btn_venues_press = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int bubble_white = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public const int date_sort_btn = 2130837519;
			
			// aapt resource value: 0x7f020010
			public const int date_sort_btn_press = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int datebutton = 2130837521;
			
			// aapt resource value: 0x7f020012
			public const int error_highlight_textview = 2130837522;
			
			// aapt resource value: 0x7f020013
			public const int eventsbutton = 2130837523;
			
			// aapt resource value: 0x7f020014
			public const int feedback_b = 2130837524;
			
			// aapt resource value: 0x7f020015
			public const int cyrania_b = 2130837525;
			
			// aapt resource value: 0x7f020016
			public const int fslogoframe1 = 2130837526;
			
			// aapt resource value: 0x7f020017
			public const int fslogoframe2 = 2130837527;
			
			// aapt resource value: 0x7f020018
			public const int fslogoframe3 = 2130837528;
			
			// aapt resource value: 0x7f020019
			public const int fslogoframe4 = 2130837529;
			
			// aapt resource value: 0x7f02001a
			public const int fslogoframe5 = 2130837530;
			
			// aapt resource value: 0x7f02001b
			public const int fslogoframe6 = 2130837531;
			
			// aapt resource value: 0x7f02001c
			public const int fslogoframe7 = 2130837532;
			
			// aapt resource value: 0x7f02001d
			public const int fslogoframe8 = 2130837533;
			
			// aapt resource value: 0x7f02001e
			public const int gray_arrow_pt_right = 2130837534;
			
			// aapt resource value: 0x7f02001f
			public const int gray_arrow_pt_right_droid = 2130837535;
			
			// aapt resource value: 0x7f020020
			public const int gray_triangle_pt_down = 2130837536;
			
			// aapt resource value: 0x7f020021
			public const int gray_triangle_pt_up = 2130837537;
			
			// aapt resource value: 0x7f020022
			public const int header_blue = 2130837538;
			
			// aapt resource value: 0x7f020023
			public const int ic_tab_account = 2130837539;
			
			// aapt resource value: 0x7f020024
			public const int ic_tab_buy = 2130837540;
			
			// aapt resource value: 0x7f020025
			public const int ic_tab_mobileid = 2130837541;
			
			// aapt resource value: 0x7f020026
			public const int ic_tab_more_temp = 2130837542;
			
			// aapt resource value: 0x7f020027
			public const int ic_tab_settings = 2130837543;
			
			// aapt resource value: 0x7f020028
			public const int ic_tab_transfer = 2130837544;
			
			// aapt resource value: 0x7f020029
			public const int icon = 2130837545;
			
			// aapt resource value: 0x7f02002a
			public const int icon_test_02_color = 2130837546;
			
			// aapt resource value: 0x7f02002b
			public const int icon_transfer = 2130837547;
			
			// aapt resource value: 0x7f02002c
			public const int icon_transfer_active = 2130837548;
			
			// aapt resource value: 0x7f02002d
			public const int imageplaceholder = 2130837549;
			
			// aapt resource value: 0x7f02002e
			public const int info = 2130837550;
			
			// aapt resource value: 0x7f02002f
			public const int infov2 = 2130837551;
			
			// aapt resource value: 0x7f020030
			public const int legend_blank = 2130837552;
			
			// aapt resource value: 0x7f020031
			public const int legend_graphic = 2130837553;
			
			// aapt resource value: 0x7f020032
			public const int legend_noid = 2130837554;
			
			// aapt resource value: 0x7f020033
			public const int legend_sale = 2130837555;
			
			// aapt resource value: 0x7f020034
			public const int legend_transfer = 2130837556;
			
			// aapt resource value: 0x7f020035
			public const int midanimation = 2130837557;
			
			// aapt resource value: 0x7f020036
			public const int mobileidbkgd = 2130837558;
			
			// aapt resource value: 0x7f020037
			public const int name_sort_btn = 2130837559;
			
			// aapt resource value: 0x7f020038
			public const int name_sort_btn_press = 2130837560;
			
			// aapt resource value: 0x7f020039
			public const int namebutton = 2130837561;
			
			// aapt resource value: 0x7f02003a
			public const int nav_account = 2130837562;
			
			// aapt resource value: 0x7f02003b
			public const int nav_account_active = 2130837563;
			
			// aapt resource value: 0x7f02003c
			public const int nav_buy = 2130837564;
			
			// aapt resource value: 0x7f02003d
			public const int nav_buy_active = 2130837565;
			
			// aapt resource value: 0x7f02003e
			public const int nav_mobile = 2130837566;
			
			// aapt resource value: 0x7f02003f
			public const int nav_mobile_active = 2130837567;
			
			// aapt resource value: 0x7f020040
			public const int nav_more_active_temp = 2130837568;
			
			// aapt resource value: 0x7f020041
			public const int nav_more_temp = 2130837569;
			
			// aapt resource value: 0x7f020042
			public const int nav_settings = 2130837570;
			
			// aapt resource value: 0x7f020043
			public const int nav_settings_active = 2130837571;
			
			// aapt resource value: 0x7f020044
			public const int nav_transfer = 2130837572;
			
			// aapt resource value: 0x7f020045
			public const int nav_transfer_active = 2130837573;
			
			// aapt resource value: 0x7f020046
			public const int navbar = 2130837574;
			
			// aapt resource value: 0x7f020047
			public const int navbarv2 = 2130837575;
			
			// aapt resource value: 0x7f020048
			public const int progress_medium_holo = 2130837576;
			
			// aapt resource value: 0x7f020049
			public const int ptrsharp_serious_business_gradient = 2130837577;
			
			// aapt resource value: 0x7f02004a
			public const int redbutton = 2130837578;
			
			// aapt resource value: 0x7f02004b
			public const int RoundedCorners = 2130837579;
			
			// aapt resource value: 0x7f02004c
			public const int section_filter_selector = 2130837580;
			
			// aapt resource value: 0x7f02004d
			public const int section_sort = 2130837581;
			
			// aapt resource value: 0x7f02004e
			public const int sellTickets = 2130837582;
			
			// aapt resource value: 0x7f02004f
			public const int serious_business_arrow = 2130837583;
			
			// aapt resource value: 0x7f020050
			public const int serious_business_arrow2 = 2130837584;
			
			// aapt resource value: 0x7f020051
			public const int spinner_20_inner_holo = 2130837585;
			
			// aapt resource value: 0x7f020052
			public const int spinner_20_outer_holo = 2130837586;
			
			// aapt resource value: 0x7f020053
			public const int splash = 2130837587;
			
			// aapt resource value: 0x7f020054
			public const int sportsbutton = 2130837588;
			
			// aapt resource value: 0x7f020055
			public const int testbackground = 2130837589;
			
			// aapt resource value: 0x7f020056
			public const int testbutton = 2130837590;
			
			// aapt resource value: 0x7f020057
			public const int thumb = 2130837591;
			
			// aapt resource value: 0x7f020058
			public const int ticket_detail_bottom = 2130837592;
			
			// aapt resource value: 0x7f020059
			public const int ticket_detail_middle = 2130837593;
			
			// aapt resource value: 0x7f02005a
			public const int ticket_detail_single_bg = 2130837594;
			
			// aapt resource value: 0x7f02005b
			public const int ticket_detail_upper = 2130837595;
			
			// aapt resource value: 0x7f02005c
			public const int trial_button = 2130837596;
			
			// aapt resource value: 0x7f02005d
			public const int trial_cancel = 2130837597;
			
			// aapt resource value: 0x7f02005e
			public const int venuebutton = 2130837598;
			
			// aapt resource value: 0x7f02005f
			public const int welcome_text_bg = 2130837599;
			
			// aapt resource value: 0x7f020060
			public const int white_triangle_pt_down_droid = 2130837600;
			
			// aapt resource value: 0x7f020061
			public const int white_triangle_pt_up_droid = 2130837601;
			
			// aapt resource value: 0x7f020062
			public const int input_background_error = 2130837602;
			
			// aapt resource value: 0x7f020063
			public const int moreBtn = 2130837603;
			
			// aapt resource value: 0x7f020064
			public const int asc_selector = 2130837604;
			
			// aapt resource value: 0x7f020065
			public const int desc_selector = 2130837605;
			
			// aapt resource value: 0x7f020066
			public const int ic_tabbar_vid_normal = 2130837606;
			
			// aapt resource value: 0x7f020067
			public const int ic_tabbar_account_normal = 2130837607;
			
			// aapt resource value: 0x7f020068
			public const int ic_tabbar_settings_normal = 2130837608;
			
			// aapt resource value: 0x7f020069
			public const int ic_tabbar_more_normal = 2130837609;
			
			static Drawable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable()
			{
			}
		}
		
		public partial class Id
		{
			
			// aapt resource value: 0x7f0d001b
			public const int APIServer = 2131558427;
			
			// aapt resource value: 0x7f0d0019
			public const int AcceptHighBtn = 2131558425;
			
			// aapt resource value: 0x7f0d0116
			public const int Avail = 2131558678;
			
			// aapt resource value: 0x7f0d0042
			public const int CvvGroupPayment = 2131558466;
			
			// aapt resource value: 0x7f0d0043
			public const int CvvPayment = 2131558467;
			
			// aapt resource value: 0x7f0d001a
			public const int DisplayName = 2131558426;
			
			// aapt resource value: 0x7f0d008d
			public const int EventImage = 2131558541;
			
			// aapt resource value: 0x7f0d0129
			public const int EventVenue = 2131558697;
			
			// aapt resource value: 0x7f0d001c
			public const int FlashServer = 2131558428;
			
			// aapt resource value: 0x7f0d00f2
			public const int IAgree = 2131558642;
			
			// aapt resource value: 0x7f0d0000
			public const int LinearLayout02 = 2131558400;
			
			// aapt resource value: 0x7f0d011d
			public const int MyNextEventHeader = 2131558685;
			
			// aapt resource value: 0x7f0d0113
			public const int Neighborhood = 2131558675;
			
			// aapt resource value: 0x7f0d0117
			public const int Price = 2131558679;
			
			// aapt resource value: 0x7f0d0075
			public const int ProgressBar01 = 2131558517;
			
			// aapt resource value: 0x7f0d0018
			public const int RetractBtn = 2131558424;
			
			// aapt resource value: 0x7f0d0115
			public const int Row = 2131558677;
			
			// aapt resource value: 0x7f0d00c2
			public const int ScrollView = 2131558594;
			
			// aapt resource value: 0x7f0d00ce
			public const int ScrollView01 = 2131558606;
			
			// aapt resource value: 0x7f0d0114
			public const int Section = 2131558676;
			
			// aapt resource value: 0x7f0d0111
			public const int SeekPrice = 2131558673;
			
			// aapt resource value: 0x7f0d00d5
			public const int Spinnercardtype = 2131558613;
			
			// aapt resource value: 0x7f0d00dd
			public const int Spinnercountry = 2131558621;
			
			// aapt resource value: 0x7f0d00d7
			public const int Spinnermonth = 2131558615;
			
			// aapt resource value: 0x7f0d0041
			public const int Spinnerpayment = 2131558465;
			
			// aapt resource value: 0x7f0d00df
			public const int Spinnerstate = 2131558623;
			
			// aapt resource value: 0x7f0d00d8
			public const int Spinneryear = 2131558616;
			
			// aapt resource value: 0x7f0d00fe
			public const int TermsScrollView = 2131558654;
			
			// aapt resource value: 0x7f0d00d3
			public const int TextView01 = 2131558611;
			
			// aapt resource value: 0x7f0d0123
			public const int TextView02 = 2131558691;
			
			// aapt resource value: 0x7f0d0124
			public const int TextView03 = 2131558692;
			
			// aapt resource value: 0x7f0d00e6
			public const int TextView05 = 2131558630;
			
			// aapt resource value: 0x7f0d0101
			public const int TicketDate = 2131558657;
			
			// aapt resource value: 0x7f0d0100
			public const int TicketName = 2131558656;
			
			// aapt resource value: 0x7f0d0102
			public const int TicketVenue = 2131558658;
			
			// aapt resource value: 0x7f0d0088
			public const int aboutFSBtn = 2131558536;
			
			// aapt resource value: 0x7f0d0089
			public const int aboutImg = 2131558537;
			
			// aapt resource value: 0x7f0d0001
			public const int aboutcyrania = 2131558401;
			
			// aapt resource value: 0x7f0d00ea
			public const int abtCyraNia = 2131558634;
			
			// aapt resource value: 0x7f0d002d
			public const int acceptBidBtn = 2131558445;
			
			// aapt resource value: 0x7f0d0005
			public const int accountHeader = 2131558405;
			
			// aapt resource value: 0x7f0d006b
			public const int accountTab = 2131558507;
			
			// aapt resource value: 0x7f0d0008
			public const int activelistingsbutton = 2131558408;
			
			// aapt resource value: 0x7f0d0006
			public const int activeticketsbutton = 2131558406;
			
			// aapt resource value: 0x7f0d00b5
			public const int admissionTaxRow = 2131558581;
			
			// aapt resource value: 0x7f0d00b6
			public const int admissionTaxTitle = 2131558582;
			
			// aapt resource value: 0x7f0d00b7
			public const int admissionTaxValue = 2131558583;
			
			// aapt resource value: 0x7f0d00e5
			public const int apiSpinner = 2131558629;
			
			// aapt resource value: 0x7f0d0015
			public const int askingPrice = 2131558421;
			
			// aapt resource value: 0x7f0d010b
			public const int availCol = 2131558667;
			
			// aapt resource value: 0x7f0d010c
			public const int availarrow = 2131558668;
			
			// aapt resource value: 0x7f0d001e
			public const int bidDate = 2131558430;
			
			// aapt resource value: 0x7f0d0024
			public const int bidTable = 2131558436;
			
			// aapt resource value: 0x7f0d001d
			public const int bidTitle = 2131558429;
			
			// aapt resource value: 0x7f0d001f
			public const int bidVenue = 2131558431;
			
			// aapt resource value: 0x7f0d0026
			public const int biddollaramount = 2131558438;
			
			// aapt resource value: 0x7f0d002c
			public const int bidexpires = 2131558444;
			
			// aapt resource value: 0x7f0d0020
			public const int bidneighborhood = 2131558432;
			
			// aapt resource value: 0x7f0d0027
			public const int bidnumbertickets = 2131558439;
			
			// aapt resource value: 0x7f0d0022
			public const int bidrow = 2131558434;
			
			// aapt resource value: 0x7f0d0023
			public const int bidseats = 2131558435;
			
			// aapt resource value: 0x7f0d0021
			public const int bidsection = 2131558433;
			
			// aapt resource value: 0x7f0d0029
			public const int bidsellerfees = 2131558441;
			
			// aapt resource value: 0x7f0d0028
			public const int bidsubtotal = 2131558440;
			
			// aapt resource value: 0x7f0d0025
			public const int bidtablerowone = 2131558437;
			
			// aapt resource value: 0x7f0d002a
			public const int bidtax = 2131558442;
			
			// aapt resource value: 0x7f0d002b
			public const int bidtotalsale = 2131558443;
			
			// aapt resource value: 0x7f0d00fd
			public const int btnResendCode = 2131558653;
			
			// aapt resource value: 0x7f0d0004
			public const int btn_privacyPolicy = 2131558404;
			
			// aapt resource value: 0x7f0d0003
			public const int btn_termsAndConditions = 2131558403;
			
			// aapt resource value: 0x7f0d006a
			public const int buyTab = 2131558506;
			
			// aapt resource value: 0x7f0d004f
			public const int checkSplit = 2131558479;
			
			// aapt resource value: 0x7f0d005d
			public const int comments = 2131558493;
			
			// aapt resource value: 0x7f0d0073
			public const int confirmListingBtn = 2131558515;
			
			// aapt resource value: 0x7f0d0044
			public const int confirmPaymentBtn = 2131558468;
			
			// aapt resource value: 0x7f0d00c1
			public const int confirmSellBtn = 2131558593;
			
			// aapt resource value: 0x7f0d00c8
			public const int confirmTransferBtn = 2131558600;
			
			// aapt resource value: 0x7f0d004a
			public const int confirmseats = 2131558474;
			
			// aapt resource value: 0x7f0d008a
			public const int contactUsBtn = 2131558538;
			
			// aapt resource value: 0x7f0d0134
			public const int contentFrame = 2131558708;
			
			// aapt resource value: 0x7f0d00fb
			public const int continueBtn = 2131558651;
			
			// aapt resource value: 0x7f0d009a
			public const int continueBuyBtn = 2131558554;
			
			// aapt resource value: 0x7f0d007d
			public const int createAccountBtn = 2131558525;
			
			// aapt resource value: 0x7f0d0125
			public const int createMobileIdBtn = 2131558693;
			
			// aapt resource value: 0x7f0d0046
			public const int createtransferScroll = 2131558470;
			
			// aapt resource value: 0x7f0d0072
			public const int doneListBtn = 2131558514;
			
			// aapt resource value: 0x7f0d0078
			public const int emailErrorMsg = 2131558520;
			
			// aapt resource value: 0x7f0d0060
			public const int emailNo = 2131558496;
			
			// aapt resource value: 0x7f0d005f
			public const int emailYes = 2131558495;
			
			// aapt resource value: 0x7f0d009f
			public const int emailalerts = 2131558559;
			
			// aapt resource value: 0x7f0d0033
			public const int eventDate = 2131558451;
			
			// aapt resource value: 0x7f0d0036
			public const int eventNeighborhood = 2131558454;
			
			// aapt resource value: 0x7f0d008f
			public const int eventPrice = 2131558543;
			
			// aapt resource value: 0x7f0d0038
			public const int eventRow = 2131558456;
			
			// aapt resource value: 0x7f0d0095
			public const int eventSeats = 2131558549;
			
			// aapt resource value: 0x7f0d0037
			public const int eventSection = 2131558455;
			
			// aapt resource value: 0x7f0d0032
			public const int eventTitle = 2131558450;
			
			// aapt resource value: 0x7f0d008e
			public const int eventTixAvail = 2131558542;
			
			// aapt resource value: 0x7f0d0034
			public const int eventVenue = 2131558452;
			
			// aapt resource value: 0x7f0d007e
			public const int event_flipper = 2131558526;
			
			// aapt resource value: 0x7f0d0047
			public const int eventavailseats = 2131558471;
			
			// aapt resource value: 0x7f0d005a
			public const int expireBlock = 2131558490;
			
			// aapt resource value: 0x7f0d005b
			public const int expireCustomPicker = 2131558491;
			
			// aapt resource value: 0x7f0d005c
			public const int expireCustomTimePicker = 2131558492;
			
			// aapt resource value: 0x7f0d0059
			public const int expireSpinner = 2131558489;
			
			// aapt resource value: 0x7f0d0052
			public const int fadeInViewGroup = 2131558482;
			
			// aapt resource value: 0x7f0d0051
			public const int fadeInViewGroup1 = 2131558481;
			
			// aapt resource value: 0x7f0d00eb
			public const int fakeActionBar = 2131558635;
			
			// aapt resource value: 0x7f0d008b
			public const int feedbackImg = 2131558539;
			
			// aapt resource value: 0x7f0d008c
			public const int frameLayout1 = 2131558540;
			
			// aapt resource value: 0x7f0d0030
			public const int header = 2131558448;
			
			// aapt resource value: 0x7f0d00ca
			public const int header_container = 2131558602;
			
			// aapt resource value: 0x7f0d0112
			public const int highestaskingprice = 2131558674;
			
			// aapt resource value: 0x7f0d00cc
			public const int icon = 2131558604;
			
			// aapt resource value: 0x7f0d0090
			public const int imageView1 = 2131558544;
			
			// aapt resource value: 0x7f0d0086
			public const int infoBtn = 2131558534;
			
			// aapt resource value: 0x7f0d006e
			public const int label = 2131558510;
			
			// aapt resource value: 0x7f0d000b
			public const int linearLayout1 = 2131558411;
			
			// aapt resource value: 0x7f0d0016
			public const int linearLayout2 = 2131558422;
			
			// aapt resource value: 0x7f0d000c
			public const int linearLayout3 = 2131558412;
			
			// aapt resource value: 0x7f0d0017
			public const int linearLayout4 = 2131558423;
			
			// aapt resource value: 0x7f0d009c
			public const int linearLayout5 = 2131558556;
			
			// aapt resource value: 0x7f0d009d
			public const int linearLayout6 = 2131558557;
			
			// aapt resource value: 0x7f0d000a
			public const int linearLayoutRoot = 2131558410;
			
			// aapt resource value: 0x7f0d00a4
			public const int listingExpirationRow = 2131558564;
			
			// aapt resource value: 0x7f0d0058
			public const int listingLabel = 2131558488;
			
			// aapt resource value: 0x7f0d00a5
			public const int listingPriceRow = 2131558565;
			
			// aapt resource value: 0x7f0d00ee
			public const int loadingBar1 = 2131558638;
			
			// aapt resource value: 0x7f0d00ef
			public const int loadingBar2 = 2131558639;
			
			// aapt resource value: 0x7f0d00ed
			public const int loadingBars = 2131558637;
			
			// aapt resource value: 0x7f0d002f
			public const int locationText = 2131558447;
			
			// aapt resource value: 0x7f0d00e2
			public const int locatorList = 2131558626;
			
			// aapt resource value: 0x7f0d007b
			public const int loginBtn = 2131558523;
			
			// aapt resource value: 0x7f0d0076
			public const int loginScrollView = 2131558518;
			
			// aapt resource value: 0x7f0d0077
			public const int loginemailinput = 2131558519;
			
			// aapt resource value: 0x7f0d0079
			public const int loginpasswordinput = 2131558521;
			
			// aapt resource value: 0x7f0d0110
			public const int lowestaskingprice = 2131558672;
			
			// aapt resource value: 0x7f0d0093
			public const int mapBtn = 2131558547;
			
			// aapt resource value: 0x7f0d00bd
			public const int messageTitleRow = 2131558589;
			
			// aapt resource value: 0x7f0d00bf
			public const int messageValueRow = 2131558591;
			
			// aapt resource value: 0x7f0d00e8
			public const int midemail = 2131558632;
			
			// aapt resource value: 0x7f0d00e7
			public const int midname = 2131558631;
			
			// aapt resource value: 0x7f0d00e9
			public const int mobileIdModify = 2131558633;
			
			// aapt resource value: 0x7f0d0087
			public const int mobileIdSunset = 2131558535;
			
			// aapt resource value: 0x7f0d0069
			public const int mobileIdTab = 2131558505;
			
			// aapt resource value: 0x7f0d0085
			public const int mobileidentifier = 2131558533;
			
			// aapt resource value: 0x7f0d0083
			public const int moreBtn = 2131558531;
			
			// aapt resource value: 0x7f0d006d
			public const int moreTab = 2131558509;
			
			// aapt resource value: 0x7f0d0063
			public const int mycontactsspinner = 2131558499;
			
			// aapt resource value: 0x7f0d0105
			public const int neighboorhoodCol = 2131558661;
			
			// aapt resource value: 0x7f0d0106
			public const int neighborhoodarrow = 2131558662;
			
			// aapt resource value: 0x7f0d0080
			public const int nextDate = 2131558528;
			
			// aapt resource value: 0x7f0d011c
			public const int nextHeader = 2131558684;
			
			// aapt resource value: 0x7f0d0082
			public const int nextLocation = 2131558530;
			
			// aapt resource value: 0x7f0d007f
			public const int nextTitle = 2131558527;
			
			// aapt resource value: 0x7f0d0081
			public const int nextVenue = 2131558529;
			
			// aapt resource value: 0x7f0d0084
			public const int nextVenueWhiteLine = 2131558532;
			
			// aapt resource value: 0x7f0d012f
			public const int nflExchangeText = 2131558703;
			
			// aapt resource value: 0x7f0d0098
			public const int offerexpires = 2131558552;
			
			// aapt resource value: 0x7f0d0040
			public const int paymentMethodLabel = 2131558464;
			
			// aapt resource value: 0x7f0d003c
			public const int paymentfee = 2131558460;
			
			// aapt resource value: 0x7f0d011a
			public const int pendingemail = 2131558682;
			
			// aapt resource value: 0x7f0d011b
			public const int pendingmessage = 2131558683;
			
			// aapt resource value: 0x7f0d0119
			public const int pendingtransferredto = 2131558681;
			
			// aapt resource value: 0x7f0d0009
			public const int pendingtransfersbutton = 2131558409;
			
			// aapt resource value: 0x7f0d0061
			public const int previewSellBtn = 2131558497;
			
			// aapt resource value: 0x7f0d0068
			public const int previewTransferBtn = 2131558504;
			
			// aapt resource value: 0x7f0d010d
			public const int priceCol = 2131558669;
			
			// aapt resource value: 0x7f0d010e
			public const int pricearrow = 2131558670;
			
			// aapt resource value: 0x7f0d004c
			public const int priceperticket = 2131558476;
			
			// aapt resource value: 0x7f0d0039
			public const int priceticket = 2131558457;
			
			// aapt resource value: 0x7f0d00f1
			public const int privacyButton = 2131558641;
			
			// aapt resource value: 0x7f0d00c9
			public const int privacypolicy = 2131558601;
			
			// aapt resource value: 0x7f0d00cb
			public const int pullDownProgressIndicator = 2131558603;
			
			// aapt resource value: 0x7f0d007a
			public const int pwdErrorMsg = 2131558522;
			
			// aapt resource value: 0x7f0d0096
			public const int qtyavailable = 2131558550;
			
			// aapt resource value: 0x7f0d003a
			public const int quantity = 2131558458;
			
			// aapt resource value: 0x7f0d00a7
			public const int quantityRow = 2131558567;
			
			// aapt resource value: 0x7f0d00a8
			public const int quantityTitle = 2131558568;
			
			// aapt resource value: 0x7f0d00a9
			public const int quantityValue = 2131558569;
			
			// aapt resource value: 0x7f0d0094
			public const int quantityspinner = 2131558548;
			
			// aapt resource value: 0x7f0d005e
			public const int radioEmailAlerts = 2131558494;
			
			// aapt resource value: 0x7f0d0053
			public const int radioSplit = 2131558483;
			
			// aapt resource value: 0x7f0d0062
			public const int recenttransfersspinner = 2131558498;
			
			// aapt resource value: 0x7f0d009e
			public const int recieveAlertRow = 2131558558;
			
			// aapt resource value: 0x7f0d00e0
			public const int registerButton = 2131558624;
			
			// aapt resource value: 0x7f0d00d9
			public const int registerCvv = 2131558617;
			
			// aapt resource value: 0x7f0d00da
			public const int registerbillingaddress1 = 2131558618;
			
			// aapt resource value: 0x7f0d00db
			public const int registerbillingaddress2 = 2131558619;
			
			// aapt resource value: 0x7f0d00d4
			public const int registercardholdername = 2131558612;
			
			// aapt resource value: 0x7f0d00d6
			public const int registercardnumber = 2131558614;
			
			// aapt resource value: 0x7f0d00dc
			public const int registercity = 2131558620;
			
			// aapt resource value: 0x7f0d00d0
			public const int registerconfirmpassword = 2131558608;
			
			// aapt resource value: 0x7f0d0066
			public const int registeremail = 2131558502;
			
			// aapt resource value: 0x7f0d0065
			public const int registerfirstname = 2131558501;
			
			// aapt resource value: 0x7f0d00d1
			public const int registerhomephone = 2131558609;
			
			// aapt resource value: 0x7f0d0064
			public const int registerlastname = 2131558500;
			
			// aapt resource value: 0x7f0d0067
			public const int registermessage = 2131558503;
			
			// aapt resource value: 0x7f0d00cf
			public const int registerpassword = 2131558607;
			
			// aapt resource value: 0x7f0d00de
			public const int registerzip = 2131558622;

			// aapt resource value: 0x7f0d010f
			public const int relativeLayout = 2131558671;
			
			// aapt resource value: 0x7f0d0013
			public const int relativeLayout1 = 2131558419;
			
			// aapt resource value: 0x7f0d0109
			public const int rowCol = 2131558665;
			
			// aapt resource value: 0x7f0d010a
			public const int rowarrow = 2131558666;
			
			// aapt resource value: 0x7f0d0070
			public const int rule = 2131558512;
			
			// aapt resource value: 0x7f0d00b2
			public const int salesTaxRow = 2131558578;
			
			// aapt resource value: 0x7f0d00b3
			public const int salesTaxTitle = 2131558579;
			
			// aapt resource value: 0x7f0d00b4
			public const int salesTaxValue = 2131558580;
			
			// aapt resource value: 0x7f0d003d
			public const int salestax = 2131558461;
			
			// aapt resource value: 0x7f0d006f
			public const int scrollView1 = 2131558511;
			
			// aapt resource value: 0x7f0d00e1
			public const int seatInfoText = 2131558625;
			
			// aapt resource value: 0x7f0d0048
			public const int seatsTextView = 2131558472;
			
			// aapt resource value: 0x7f0d0107
			public const int sectionCol = 2131558663;
			
			// aapt resource value: 0x7f0d0074
			public const int sectionListView = 2131558516;
			
			// aapt resource value: 0x7f0d0104
			public const int sectionSpinner = 2131558660;
			
			// aapt resource value: 0x7f0d00e3
			public const int sectionText = 2131558627;
			
			// aapt resource value: 0x7f0d0108
			public const int sectionarrow = 2131558664;
			
			// aapt resource value: 0x7f0d0031
			public const int segmented = 2131558449;
			
			// aapt resource value: 0x7f0d0127
			public const int sellBtn = 2131558695;
			
			// aapt resource value: 0x7f0d0130
			public const int sellLayout = 2131558704;
			
			// aapt resource value: 0x7f0d0131
			public const int sellTicketsImg = 2131558705;

			// aapt resource value: 0x7f0d00af
			public const int sellerConnectionFeeRow = 2131558575;
			
			// aapt resource value: 0x7f0d00b0
			public const int sellerConnectionFeeTitle = 2131558576;
			
			// aapt resource value: 0x7f0d00b1
			public const int sellerConnectionFeeValue = 2131558577;
			
			// aapt resource value: 0x7f0d0099
			public const int sellernotes = 2131558553;
			
			// aapt resource value: 0x7f0d00c0
			public const int sellmessage = 2131558592;
			
			// aapt resource value: 0x7f0d006c
			public const int settingsTab = 2131558508;
			
			// aapt resource value: 0x7f0d0050
			public const int splitBlock = 2131558480;
			
			// aapt resource value: 0x7f0d0057
			public const int splitDontLeaveTicket = 2131558487;
			
			// aapt resource value: 0x7f0d004e
			public const int splitSeatsBlock = 2131558478;
			
			// aapt resource value: 0x7f0d0055
			public const int splitSellAsManyAsAvailable = 2131558485;
			
			// aapt resource value: 0x7f0d0054
			public const int splitSellAtLeastOne = 2131558484;
			
			// aapt resource value: 0x7f0d0056
			public const int splitSellPairs = 2131558486;
			
			// aapt resource value: 0x7f0d00a0
			public const int splitTicketRow = 2131558560;
			
			// aapt resource value: 0x7f0d00a2
			public const int splitTicketTypeRow = 2131558562;
			
			// aapt resource value: 0x7f0d00a3
			public const int splittype = 2131558563;
			
			// aapt resource value: 0x7f0d00a1
			public const int splityesno = 2131558561;
			
			// aapt resource value: 0x7f0d00ac
			public const int subTotalRow = 2131558572;
			
			// aapt resource value: 0x7f0d00d2
			public const int submitBtn = 2131558610;
			
			// aapt resource value: 0x7f0d003b
			public const int subtotal = 2131558459;
			
			// aapt resource value: 0x7f0d00ad
			public const int subtotalTitle = 2131558573;
			
			// aapt resource value: 0x7f0d00ae
			public const int subtotalValue = 2131558574;
			
			// aapt resource value: 0x7f0d00ec
			public const int swipeToRefreshText = 2131558636;
			
			// aapt resource value: 0x7f0d00aa
			public const int tableRow1 = 2131558570;
			
			// aapt resource value: 0x7f0d00b8
			public const int tableRow2 = 2131558584;
			
			// aapt resource value: 0x7f0d00f4
			public const int teams = 2131558644;
			
			// aapt resource value: 0x7f0d00f5
			public const int telesign = 2131558645;
			
			// aapt resource value: 0x7f0d00f6
			public const int telesignCountrySpinner = 2131558646;
			
			// aapt resource value: 0x7f0d00f8
			public const int telesignEditPhone = 2131558648;
			
			// aapt resource value: 0x7f0d00fc
			public const int telesignEditVerification = 2131558652;
			
			// aapt resource value: 0x7f0d00f9
			public const int telesignOption = 2131558649;
			
			// aapt resource value: 0x7f0d00fa
			public const int telesignOptionSpinner = 2131558650;
			
			// aapt resource value: 0x7f0d00f7
			public const int telesignPhone = 2131558647;
			
			// aapt resource value: 0x7f0d00f0
			public const int termsButton = 2131558640;
			
			// aapt resource value: 0x7f0d00ff
			public const int termsandconditions = 2131558655;
			
			// aapt resource value: 0x7f0d00cd
			public const int text = 2131558605;
			
			// aapt resource value: 0x7f0d002e
			public const int textView1 = 2131558446;
			
			// aapt resource value: 0x7f0d00be
			public const int textView10 = 2131558590;
			
			// aapt resource value: 0x7f0d004d
			public const int textView2 = 2131558477;
			
			// aapt resource value: 0x7f0d0045
			public const int textView3 = 2131558469;
			
			// aapt resource value: 0x7f0d0071
			public const int textView4 = 2131558513;
			
			// aapt resource value: 0x7f0d009b
			public const int textView7 = 2131558555;
			
			// aapt resource value: 0x7f0d00a6
			public const int textView8 = 2131558566;
			
			// aapt resource value: 0x7f0d00bb
			public const int textView9 = 2131558587;
			
			// aapt resource value: 0x7f0d00e4
			public const int textViewChangeAPI = 2131558628;
			
			// aapt resource value: 0x7f0d004b
			public const int ticketPriceLabel = 2131558475;
			
			// aapt resource value: 0x7f0d0049
			public const int ticketScroll = 2131558473;
			
			// aapt resource value: 0x7f0d0035
			public const int ticketTable = 2131558453;
			
			// aapt resource value: 0x7f0d0097
			public const int ticketprice = 2131558551;
			
			// aapt resource value: 0x7f0d0103
			public const int ticketquantitySpinner = 2131558659;
			
			// aapt resource value: 0x7f0d003e
			public const int ticketsfee = 2131558462;
			
			// aapt resource value: 0x7f0d0118
			public const int tickettablerowone = 2131558680;
			
			// aapt resource value: 0x7f0d012a
			public const int tixEventDate = 2131558698;
			
			// aapt resource value: 0x7f0d0128
			public const int tixEventName = 2131558696;
			
			// aapt resource value: 0x7f0d012b
			public const int tixEventNeighborhood = 2131558699;
			
			// aapt resource value: 0x7f0d012d
			public const int tixEventRow = 2131558701;
			
			// aapt resource value: 0x7f0d012e
			public const int tixEventSeats = 2131558702;
			
			// aapt resource value: 0x7f0d012c
			public const int tixEventSection = 2131558700;
			
			// aapt resource value: 0x7f0d00f3
			public const int tncAcceptButton = 2131558643;
			
			// aapt resource value: 0x7f0d00ba
			public const int totalRow = 2131558586;
			
			// aapt resource value: 0x7f0d00bc
			public const int totalValue = 2131558588;
			
			// aapt resource value: 0x7f0d003f
			public const int totalcharges = 2131558463;
			
			// aapt resource value: 0x7f0d0126
			public const int transferBtn = 2131558694;
			
			// aapt resource value: 0x7f0d00c7
			public const int transferCharges = 2131558599;
			
			// aapt resource value: 0x7f0d000e
			public const int transferDate = 2131558414;
			
			// aapt resource value: 0x7f0d00c3
			public const int transferEmail = 2131558595;
			
			// aapt resource value: 0x7f0d00c5
			public const int transferFee = 2131558597;
			
			// aapt resource value: 0x7f0d0014
			public const int transferHighestBid = 2131558420;
			
			// aapt resource value: 0x7f0d0132
			public const int transferLayout = 2131558706;
			
			// aapt resource value: 0x7f0d00c4
			public const int transferMessage = 2131558596;
			
			// aapt resource value: 0x7f0d000f
			public const int transferNeighborhood = 2131558415;
			
			// aapt resource value: 0x7f0d0092
			public const int transferRecallBtn = 2131558546;
			
			// aapt resource value: 0x7f0d0011
			public const int transferRow = 2131558417;
			
			// aapt resource value: 0x7f0d0012
			public const int transferSeats = 2131558418;
			
			// aapt resource value: 0x7f0d0010
			public const int transferSection = 2131558416;
			
			// aapt resource value: 0x7f0d00c6
			public const int transferTax = 2131558598;
			
			// aapt resource value: 0x7f0d0133
			public const int transferTicketsImg = 2131558707;
			
			// aapt resource value: 0x7f0d000d
			public const int transferTitle = 2131558413;
			
			// aapt resource value: 0x7f0d0091
			public const int transferTo = 2131558545;

			// aapt resource value: 0x7f0d007c
			public const int tvForgetPassword = 2131558524;
			
			// aapt resource value: 0x7f0d011f
			public const int upcomingDate = 2131558687;
			
			// aapt resource value: 0x7f0d0121
			public const int upcomingLocation = 2131558689;
			
			// aapt resource value: 0x7f0d011e
			public const int upcomingTitle = 2131558686;
			
			// aapt resource value: 0x7f0d0120
			public const int upcomingVenue = 2131558688;
			
			// aapt resource value: 0x7f0d0122
			public const int venuesname = 2131558690;
			
			// aapt resource value: 0x7f0d0002
			public const int version = 2131558402;
			
			// aapt resource value: 0x7f0d00ab
			public const int view1 = 2131558571;
			
			// aapt resource value: 0x7f0d00b9
			public const int view2 = 2131558585;
			
			// aapt resource value: 0x7f0d0007
			public const int yourticketsbutton = 2131558407;
			
			// aapt resource value: 0x7f0d0135
			public const int btnTerms = 2131558709;
			
			// aapt resource value: 0x7f0d0136
			public const int btnPrivacyPolicy = 2131558710;
			
			// aapt resource value: 0x7f0d0137
			public const int textAbout = 2131558711;
			
			// aapt resource value: 0x7f0d0138
			public const int twoStepText = 2131558712;
			
			// aapt resource value: 0x7f0d0139
			public const int offerLabel = 2131558713;
			
			// aapt resource value: 0x7f0d013a
			public const int evneTVenueName = 2131558714;
			
			// aapt resource value: 0x7f0d013b
			public const int eventDateTime = 2131558715;
			
			// aapt resource value: 0x7f0d013c
			public const int neighborhood = 2131558716;
			
			// aapt resource value: 0x7f0d013d
			public const int section = 2131558717;
			
			// aapt resource value: 0x7f0d013e
			public const int row = 2131558718;
			
			// aapt resource value: 0x7f0d013f
			public const int tvSeats = 2131558719;
			
			// aapt resource value: 0x7f0d0140
			public const int ticketSelectSeats = 2131558720;
			
			// aapt resource value: 0x7f0d0141
			public const int seatslabel = 2131558721;
			
			// aapt resource value: 0x7f0d0142
			public const int seatsSelectedLabel = 2131558722;
			
			// aapt resource value: 0x7f0d0143
			public const int listingConfirm = 2131558723;
			
			// aapt resource value: 0x7f0d0144
			public const int exchangeDone = 2131558724;
			
			// aapt resource value: 0x7f0d0145
			public const int display_label = 2131558725;
			
			// aapt resource value: 0x7f0d0146
			public const int txtDisplaycontent = 2131558726;
			
			// aapt resource value: 0x7f0d0147
			public const int filterSectionListView = 2131558727;
			
			// aapt resource value: 0x7f0d0148
			public const int sectionFilterListItemTv = 2131558728;
			
			// aapt resource value: 0x7f0d0149
			public const int useremail = 2131558729;
			
			// aapt resource value: 0x7f0d014a
			public const int emailerror = 2131558730;
			
			// aapt resource value: 0x7f0d014b
			public const int userpassword = 2131558731;
			
			// aapt resource value: 0x7f0d014c
			public const int pwderror = 2131558732;
			
			// aapt resource value: 0x7f0d014d
			public const int loginbtn = 2131558733;
			
			// aapt resource value: 0x7f0d014e
			public const int createnewaccountbtn = 2131558734;
			
			// aapt resource value: 0x7f0d014f
			public const int losepasswordbtn = 2131558735;
			
			// aapt resource value: 0x7f0d0150
			public const int eventTitleEventView = 2131558736;
			
			// aapt resource value: 0x7f0d0151
			public const int eventDateEventView = 2131558737;
			
			// aapt resource value: 0x7f0d0152
			public const int eventVenueView = 2131558738;
			
			// aapt resource value: 0x7f0d0153
			public const int seatLocatorListView = 2131558739;
			
			// aapt resource value: 0x7f0d0154
			public const int sectionSeatLocatorListItem = 2131558740;
			
			// aapt resource value: 0x7f0d0155
			public const int tvExternalSeatInfo = 2131558741;
			
			// aapt resource value: 0x7f0d0156
			public const int btnDeleteMobileId = 2131558742;
			
			// aapt resource value: 0x7f0d0157
			public const int btnAboutCyraNia = 2131558743;
			
			// aapt resource value: 0x7f0d0158
			public const int txtFirstname = 2131558744;
			
			// aapt resource value: 0x7f0d0159
			public const int txtEmail = 2131558745;
			
			// aapt resource value: 0x7f0d015a
			public const int continueButton = 2131558746;
			
			// aapt resource value: 0x7f0d015b
			public const int cellEditText = 2131558747;
			
			// aapt resource value: 0x7f0d015c
			public const int countrySpinner = 2131558748;
			
			// aapt resource value: 0x7f0d015d
			public const int cellVerificationSpinner = 2131558749;
			
			// aapt resource value: 0x7f0d015e
			public const int btnTermsandCondition = 2131558750;
			
			// aapt resource value: 0x7f0d015f
			public const int chkIagree = 2131558751;
			
			// aapt resource value: 0x7f0d0160
			public const int btnAccept = 2131558752;
			
			// aapt resource value: 0x7f0d0161
			public const int activationEditText = 2131558753;
			
			// aapt resource value: 0x7f0d0162
			public const int resendButton = 2131558754;
			
			// aapt resource value: 0x7f0d0163
			public const int welcomeloginbtn = 2131558755;
			
			// aapt resource value: 0x7f0d0164
			public const int tvDisplayName = 2131558756;
			
			// aapt resource value: 0x7f0d0165
			public const int tvAPIServerURL = 2131558757;
			
			// aapt resource value: 0x7f0d0166
			public const int tvCyraNiaURL = 2131558758;
			
			// aapt resource value: 0x7f0d0167
			public const int ViewHolder = 2131558759;
			
			// aapt resource value: 0x7f0d0168
			public const int ItemImage = 2131558760;
			
			// aapt resource value: 0x7f0d0169
			public const int venueLocation = 2131558761;
			
			// aapt resource value: 0x7f0d016a
			public const int price = 2131558762;
			
			// aapt resource value: 0x7f0d016b
			public const int inventory = 2131558763;
			
			// aapt resource value: 0x7f0d016c
			public const int RetractButton = 2131558764;
			
			// aapt resource value: 0x7f0d016d
			public const int AcceptButton = 2131558765;
			
			// aapt resource value: 0x7f0d016e
			public const int TVEventTitle = 2131558766;
			
			// aapt resource value: 0x7f0d016f
			public const int TVEventDate = 2131558767;
			
			// aapt resource value: 0x7f0d0170
			public const int TVNeighborhood = 2131558768;
			
			// aapt resource value: 0x7f0d0171
			public const int TVRow = 2131558769;
			
			// aapt resource value: 0x7f0d0172
			public const int TVSection = 2131558770;
			
			// aapt resource value: 0x7f0d0173
			public const int TVSeat = 2131558771;
			
			// aapt resource value: 0x7f0d0174
			public const int TVHighestBid = 2131558772;
			
			// aapt resource value: 0x7f0d0175
			public const int TVAskPrice = 2131558773;
			
			// aapt resource value: 0x7f0d0176
			public const int BackgroundContainer = 2131558774;
			
			// aapt resource value: 0x7f0d0177
			public const int ivEventSold = 2131558775;
			
			// aapt resource value: 0x7f0d0178
			public const int ivEventTransfered = 2131558776;
			
			// aapt resource value: 0x7f0d0179
			public const int tvTicketEventName = 2131558777;
			
			// aapt resource value: 0x7f0d017a
			public const int tvTicketEventDateTime = 2131558778;
			
			// aapt resource value: 0x7f0d017b
			public const int tvEventTicketNeighborhood = 2131558779;
			
			// aapt resource value: 0x7f0d017c
			public const int tvTicketEventVenueName = 2131558780;
			
			// aapt resource value: 0x7f0d017d
			public const int tvTicketRowInfo = 2131558781;
			
			// aapt resource value: 0x7f0d017e
			public const int tvTicketSectionInfo = 2131558782;
			
			// aapt resource value: 0x7f0d017f
			public const int tvTicketSeatInfo = 2131558783;
			
			// aapt resource value: 0x7f0d0180
			public const int saleBtnholder = 2131558784;
			
			// aapt resource value: 0x7f0d0181
			public const int transferBtnholder = 2131558785;
			
			// aapt resource value: 0x7f0d0182
			public const int ViewTrackViewTransfer = 2131558786;
			
			// aapt resource value: 0x7f0d0183
			public const int RecallButton = 2131558787;
			
			// aapt resource value: 0x7f0d0184
			public const int TVTransferRecipient = 2131558788;
			
			// aapt resource value: 0x7f0d0185
			public const int ActiveListings = 2131558789;
			
			// aapt resource value: 0x7f0d0186
			public const int PurchaseHistory = 2131558790;
			
			// aapt resource value: 0x7f0d0187
			public const int MyListings = 2131558791;
			
			// aapt resource value: 0x7f0d0188
			public const int TransferHistory = 2131558792;
			
			// aapt resource value: 0x7f0d0189
			public const int EmailTextView = 2131558793;
			
			// aapt resource value: 0x7f0d018a
			public const int MobileIdInfoButton = 2131558794;
			
			// aapt resource value: 0x7f0d018b
			public const int activity_mobileid_finetuning_link = 2131558795;
			
			// aapt resource value: 0x7f0d018c
			public const int NextBarcodeEvent = 2131558796;
			
			// aapt resource value: 0x7f0d018d
			public const int NextBarcodeEventDescription = 2131558797;
			
			// aapt resource value: 0x7f0d018e
			public const int LabelEventDateTime = 2131558798;
			
			// aapt resource value: 0x7f0d018f
			public const int LabelEventVenue = 2131558799;
			
			// aapt resource value: 0x7f0d0190
			public const int MoreButton = 2131558800;
			
			// aapt resource value: 0x7f0d0191
			public const int MobileIdFlipper = 2131558801;
			
			// aapt resource value: 0x7f0d0192
			public const int Mobile_Id_Type_IdTextView = 2131558802;
			
			// aapt resource value: 0x7f0d0193
			public const int Mobile_Id_Event_EventTextView = 2131558803;
			
			// aapt resource value: 0x7f0d0194
			public const int Mobile_Id_EventDateTextView = 2131558804;
			
			// aapt resource value: 0x7f0d0195
			public const int Mobile_Id_EventVenueTextView = 2131558805;
			
			// aapt resource value: 0x7f0d0196
			public const int Mobile_Id_SeatsTextView = 2131558806;
			
			// aapt resource value: 0x7f0d0197
			public const int txt_event_name = 2131558807;
			
			// aapt resource value: 0x7f0d0198
			public const int txt_event_venue = 2131558808;
			
			// aapt resource value: 0x7f0d0199
			public const int txt_event_datetime = 2131558809;
			
			// aapt resource value: 0x7f0d019a
			public const int txt_neighborhood = 2131558810;
			
			// aapt resource value: 0x7f0d019b
			public const int txt_section = 2131558811;
			
			// aapt resource value: 0x7f0d019c
			public const int txt_row = 2131558812;
			
			// aapt resource value: 0x7f0d019d
			public const int txt_seat = 2131558813;
			
			// aapt resource value: 0x7f0d019e
			public const int txt_price_each = 2131558814;
			
			// aapt resource value: 0x7f0d019f
			public const int txt_number = 2131558815;
			
			// aapt resource value: 0x7f0d01a0
			public const int txt_price_total = 2131558816;
			
			// aapt resource value: 0x7f0d01a1
			public const int table_row_admission_tax = 2131558817;
			
			// aapt resource value: 0x7f0d01a2
			public const int table_row_sales = 2131558818;
			
			// aapt resource value: 0x7f0d01a3
			public const int txt_fee_connection = 2131558819;
			
			// aapt resource value: 0x7f0d01a4
			public const int txt_fee_sales = 2131558820;
			
			// aapt resource value: 0x7f0d01a5
			public const int txt_fee_admission = 2131558821;
			
			// aapt resource value: 0x7f0d01a6
			public const int txt_you_get = 2131558822;
			
			// aapt resource value: 0x7f0d01a7
			public const int txt_expiry_time = 2131558823;
			
			// aapt resource value: 0x7f0d01a8
			public const int txt_expiry_notes = 2131558824;
			
			// aapt resource value: 0x7f0d01a9
			public const int txt_bid_notification = 2131558825;
			
			// aapt resource value: 0x7f0d01aa
			public const int btn_confirm_sell = 2131558826;
			
			// aapt resource value: 0x7f0d01ab
			public const int txt_is_split_required = 2131558827;
			
			// aapt resource value: 0x7f0d01ac
			public const int txt_split_format = 2131558828;
			
			// aapt resource value: 0x7f0d01ad
			public const int txt_total_fee = 2131558829;
			
			// aapt resource value: 0x7f0d01ae
			public const int txt_name = 2131558830;
			
			// aapt resource value: 0x7f0d01af
			public const int txt_email = 2131558831;
			
			// aapt resource value: 0x7f0d01b0
			public const int txt_message = 2131558832;
			
			// aapt resource value: 0x7f0d01b1
			public const int txt_transfer_fee = 2131558833;
			
			// aapt resource value: 0x7f0d01b2
			public const int txt_tax_on_fee = 2131558834;
			
			// aapt resource value: 0x7f0d01b3
			public const int spn_payment_method = 2131558835;
			
			// aapt resource value: 0x7f0d01b4
			public const int btn_confirm_transfer = 2131558836;
			
			// aapt resource value: 0x7f0d01b5
			public const int registersubmit = 2131558837;
			
			// aapt resource value: 0x7f0d01b6
			public const int inventory_event_name = 2131558838;
			
			// aapt resource value: 0x7f0d01b7
			public const int inventory_event_venue = 2131558839;
			
			// aapt resource value: 0x7f0d01b8
			public const int inventory_event_date = 2131558840;
			
			// aapt resource value: 0x7f0d01b9
			public const int inventory_event_neighborhood = 2131558841;
			
			// aapt resource value: 0x7f0d01ba
			public const int inventory_event_section = 2131558842;
			
			// aapt resource value: 0x7f0d01bb
			public const int inventory_event_row = 2131558843;
			
			// aapt resource value: 0x7f0d01bc
			public const int recentTransferSpinner = 2131558844;
			
			// aapt resource value: 0x7f0d01bd
			public const int MyContactsLookupBtn = 2131558845;
			
			// aapt resource value: 0x7f0d01be
			public const int displayseats = 2131558846;
			
			// aapt resource value: 0x7f0d01bf
			public const int previewBtn = 2131558847;
			
			// aapt resource value: 0x7f0d01c0
			public const int AboutCyraNia = 2131558848;
			
			// aapt resource value: 0x7f0d01c1
			public const int ContactUs = 2131558849;
			
			// aapt resource value: 0x7f0d01c2
			public const int filterSectionText = 2131558850;
			
			// aapt resource value: 0x7f0d01c3
			public const int filterSectionSpinner = 2131558851;
			
			// aapt resource value: 0x7f0d01c4
			public const int eventName = 2131558852;
			
			// aapt resource value: 0x7f0d01c5
			public const int neighborhoodcol = 2131558853;
			
			// aapt resource value: 0x7f0d01c6
			public const int sectioncol = 2131558854;
			
			// aapt resource value: 0x7f0d01c7
			public const int availcol = 2131558855;
			
			// aapt resource value: 0x7f0d01c8
			public const int rowcol = 2131558856;
			
			// aapt resource value: 0x7f0d01c9
			public const int pricecol = 2131558857;
			
			// aapt resource value: 0x7f0d01ca
			public const int bmap = 2131558858;
			
			// aapt resource value: 0x7f0d01cb
			public const int lowprice = 2131558859;
			
			// aapt resource value: 0x7f0d01cc
			public const int highprice = 2131558860;
			
			// aapt resource value: 0x7f0d01cd
			public const int priceseek = 2131558861;
			
			// aapt resource value: 0x7f0d01ce
			public const int ticketquantityspinner = 2131558862;
			
			// aapt resource value: 0x7f0d01cf
			public const int EventConfirmPurchaseName = 2131558863;
			
			// aapt resource value: 0x7f0d01d0
			public const int EventConfirmPurchaseVenue = 2131558864;
			
			// aapt resource value: 0x7f0d01d1
			public const int EventConfirmPurchaseDate = 2131558865;
			
			// aapt resource value: 0x7f0d01d2
			public const int EventConfirmPurchaseNeighborhood = 2131558866;
			
			// aapt resource value: 0x7f0d01d3
			public const int EventConfirmPurchaseSection = 2131558867;
			
			// aapt resource value: 0x7f0d01d4
			public const int EventConfirmPurchaseRow = 2131558868;
			
			// aapt resource value: 0x7f0d01d5
			public const int EventConfirmPurchasePrice = 2131558869;
			
			// aapt resource value: 0x7f0d01d6
			public const int EventConfirmPurchaseQuantityVal = 2131558870;
			
			// aapt resource value: 0x7f0d01d7
			public const int EventConfirmPurchasesubtotal = 2131558871;
			
			// aapt resource value: 0x7f0d01d8
			public const int EventConfirmPurchaseFee = 2131558872;
			
			// aapt resource value: 0x7f0d01d9
			public const int EventConfirmPurchaseSalesTax = 2131558873;
			
			// aapt resource value: 0x7f0d01da
			public const int EventConfirmPurchaseSalesTaxOnTicket = 2131558874;
			
			// aapt resource value: 0x7f0d01db
			public const int EventConfirmPurchaseTotalCharges = 2131558875;
			
			// aapt resource value: 0x7f0d01dc
			public const int EventConfirmPurchasePayment = 2131558876;
			
			// aapt resource value: 0x7f0d01dd
			public const int EventConfirmPurchaseBtn = 2131558877;
			
			// aapt resource value: 0x7f0d01de
			public const int EventConfirmPurchaseCVVGroup = 2131558878;
			
			// aapt resource value: 0x7f0d01df
			public const int EventConfirmPurchaseCVV = 2131558879;
			
			// aapt resource value: 0x7f0d01e0
			public const int eventlist_sportsperformance_btn = 2131558880;
			
			// aapt resource value: 0x7f0d01e1
			public const int location_text = 2131558881;
			
			// aapt resource value: 0x7f0d01e2
			public const int purchase_event_title_text = 2131558882;
			
			// aapt resource value: 0x7f0d01e3
			public const int purchase_event_venue_text = 2131558883;
			
			// aapt resource value: 0x7f0d01e4
			public const int purchase_event_date_text = 2131558884;
			
			// aapt resource value: 0x7f0d01e5
			public const int purchase_purchaseQuantityListings_spinner = 2131558885;
			
			// aapt resource value: 0x7f0d01e6
			public const int purchase_neighborhood_text = 2131558886;
			
			// aapt resource value: 0x7f0d01e7
			public const int purchase_section_text = 2131558887;
			
			// aapt resource value: 0x7f0d01e8
			public const int purchase_row_text = 2131558888;
			
			// aapt resource value: 0x7f0d01e9
			public const int purchase_seats_text = 2131558889;
			
			// aapt resource value: 0x7f0d01ea
			public const int purchase_quantityavailable_text = 2131558890;
			
			// aapt resource value: 0x7f0d01eb
			public const int purchase_askingprice_text = 2131558891;
			
			// aapt resource value: 0x7f0d01ec
			public const int purchase_offerexpires_text = 2131558892;
			
			// aapt resource value: 0x7f0d01ed
			public const int purchase_sellernotes_text = 2131558893;
			
			// aapt resource value: 0x7f0d01ee
			public const int purchase_map_btn = 2131558894;
			
			// aapt resource value: 0x7f0d01ef
			public const int purchase_continue_btn = 2131558895;
			
			// aapt resource value: 0x7f0d01f0
			public const int purchase_listing_detail_text = 2131558896;
			
			// aapt resource value: 0x7f0d01f1
			public const int purchase_listing_price_text = 2131558897;
			
			// aapt resource value: 0x7f0d01f2
			public const int purchase_listing_quantity_text = 2131558898;
			
			// aapt resource value: 0x7f0d01f3
			public const int purchase_listing_type_text = 2131558899;
			
			// aapt resource value: 0x7f0d01f4
			public const int purchase_listing_stock_text = 2131558900;
			
			// aapt resource value: 0x7f0d01f5
			public const int mobileid = 2131558901;
			
			// aapt resource value: 0x7f0d01f6
			public const int buy = 2131558902;
			
			// aapt resource value: 0x7f0d01f7
			public const int account = 2131558903;
			
			// aapt resource value: 0x7f0d01f8
			public const int settings = 2131558904;
			
			// aapt resource value: 0x7f0d01f9
			public const int more = 2131558905;
			
			// aapt resource value: 0x7f0d01fa
			public const int Mobile_Id_BarcodeImageView = 2131558906;
			
			static Id()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id()
			{
			}
		}
		
		public partial class Integer
		{
			
			// aapt resource value: 0x7f0a0000
			public const int terms_version = 2131361792;
			
			// aapt resource value: 0x7f0a0001
			public const int CurrentTChttpsTermsVersion = 2131361793;
			
			static Integer()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer()
			{
			}
		}
		
		public partial class Layout
		{
			
			// aapt resource value: 0x7f030000
			public const int aboutcyrania = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int account = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int ActiveListingDetail = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int activelistings = 2130903043;
			
			// aapt resource value: 0x7f030004
			public const int api_server_spinner_item = 2130903044;
			
			// aapt resource value: 0x7f030005
			public const int appload = 2130903045;
			
			// aapt resource value: 0x7f030006
			public const int biddetail = 2130903046;
			
			// aapt resource value: 0x7f030007
			public const int buy = 2130903047;
			
			// aapt resource value: 0x7f030008
			public const int confirmbuy = 2130903048;
			
			// aapt resource value: 0x7f030009
			public const int createsell = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public const int createtransfer = 2130903050;
			
			// aapt resource value: 0x7f03000b
			public const int deepMenuOptions = 2130903051;
			
			// aapt resource value: 0x7f03000c
			public const int displayrules = 2130903052;
			
			// aapt resource value: 0x7f03000d
			public const int exchangeconfirm = 2130903053;
			
			// aapt resource value: 0x7f03000e
			public const int exchangesell = 2130903054;
			
			// aapt resource value: 0x7f03000f
			public const int filtersection = 2130903055;
			
			// aapt resource value: 0x7f030010
			public const int homepage = 2130903056;
			
			// aapt resource value: 0x7f030011
			public const int liveevents = 2130903057;
			
			// aapt resource value: 0x7f030012
			public const int loadactivity = 2130903058;
			
			// aapt resource value: 0x7f030013
			public const int LocationListing = 2130903059;
			
			// aapt resource value: 0x7f030014
			public const int login = 2130903060;
			
			// aapt resource value: 0x7f030015
			public const int main = 2130903061;
			
			// aapt resource value: 0x7f030016
			public const int map = 2130903062;
			
			// aapt resource value: 0x7f030017
			public const int mobileid = 2130903063;
			
			// aapt resource value: 0x7f030018
			public const int more = 2130903064;
			
			// aapt resource value: 0x7f030019
			public const int my_spinner = 2130903065;
			
			// aapt resource value: 0x7f03001a
			public const int my_spinner_layout = 2130903066;
			
			// aapt resource value: 0x7f03001b
			public const int offerRow = 2130903067;
			
			// aapt resource value: 0x7f03001c
			public const int pendingTransferDetail = 2130903068;
			
			// aapt resource value: 0x7f03001d
			public const int pendingtransfers = 2130903069;
			
			// aapt resource value: 0x7f03001e
			public const int previewbuy = 2130903070;
			
			// aapt resource value: 0x7f03001f
			public const int previewsell = 2130903071;
			
			// aapt resource value: 0x7f030020
			public const int previewtransfer = 2130903072;
			
			// aapt resource value: 0x7f030021
			public const int privacypolicy = 2130903073;
			
			// aapt resource value: 0x7f030022
			public const int ptrsharp_header = 2130903074;
			
			// aapt resource value: 0x7f030023
			public const int register = 2130903075;
			
			// aapt resource value: 0x7f030024
			public const int registertwo = 2130903076;
			
			// aapt resource value: 0x7f030025
			public const int seatLocatorCell = 2130903077;
			
			// aapt resource value: 0x7f030026
			public const int seatlocatorlist = 2130903078;
			
			// aapt resource value: 0x7f030027
			public const int sectionFilterCell = 2130903079;
			
			// aapt resource value: 0x7f030028
			public const int settings = 2130903080;
			
			// aapt resource value: 0x7f030029
			public const int sports = 2130903081;
			
			// aapt resource value: 0x7f03002a
			public const int swipableFragment = 2130903082;
			
			// aapt resource value: 0x7f03002b
			public const int tandc = 2130903083;
			
			// aapt resource value: 0x7f03002c
			public const int teams = 2130903084;
			
			// aapt resource value: 0x7f03002d
			public const int teamsevents = 2130903085;
			
			// aapt resource value: 0x7f03002e
			public const int telesign = 2130903086;
			
			// aapt resource value: 0x7f03002f
			public const int telesignVerification = 2130903087;
			
			// aapt resource value: 0x7f030030
			public const int termsandconditions = 2130903088;
			
			// aapt resource value: 0x7f030031
			public const int ticketdetail = 2130903089;
			
			// aapt resource value: 0x7f030032
			public const int ticketRow = 2130903090;
			
			// aapt resource value: 0x7f030033
			public const int transfer = 2130903091;
			
			// aapt resource value: 0x7f030034
			public const int transferpendingdetail = 2130903092;
			
			// aapt resource value: 0x7f030035
			public const int upcomingevent = 2130903093;
			
			// aapt resource value: 0x7f030036
			public const int venueevents = 2130903094;
			
			// aapt resource value: 0x7f030037
			public const int venues = 2130903095;
			
			// aapt resource value: 0x7f030038
			public const int welcome = 2130903096;
			
			// aapt resource value: 0x7f030039
			public const int yourticketdetail = 2130903097;
			
			// aapt resource value: 0x7f03003a
			public const int yourtickets = 2130903098;
			
			// aapt resource value: 0x7f03003b
			public const int yourTicketsItem = 2130903099;
			
			// aapt resource value: 0x7f03003c
			public const int zxingscanneractivitylayout = 2130903100;
			
			// aapt resource value: 0x7f03003d
			public const int zxingscannerfragmentlayout = 2130903101;
			
			// aapt resource value: 0x7f03003e
			public const int activity_about = 2130903102;
			
			// aapt resource value: 0x7f03003f
			public const int gktSplash = 2130903103;
			
			// aapt resource value: 0x7f030040
			public const int ExchangeLayout = 2130903104;
			
			// aapt resource value: 0x7f030041
			public const int ExchangeConfirmationLayout = 2130903105;
			
			// aapt resource value: 0x7f030042
			public const int activity_display = 2130903106;
			
			// aapt resource value: 0x7f030043
			public const int FilterSectionLayout = 2130903107;
			
			// aapt resource value: 0x7f030044
			public const int SectionFilterListItem = 2130903108;
			
			// aapt resource value: 0x7f030045
			public const int LoginPage = 2130903109;
			
			// aapt resource value: 0x7f030046
			public const int SeatLocatorListLayout = 2130903110;
			
			// aapt resource value: 0x7f030047
			public const int SeatLocatorListItem = 2130903111;
			
			// aapt resource value: 0x7f030048
			public const int activity_settings = 2130903112;
			
			// aapt resource value: 0x7f030049
			public const int TeleSignLayout = 2130903113;
			
			// aapt resource value: 0x7f03004a
			public const int activity_TermsConditions = 2130903114;
			
			// aapt resource value: 0x7f03004b
			public const int VerificationLayout = 2130903115;
			
			// aapt resource value: 0x7f03004c
			public const int activity_welcome = 2130903116;
			
			// aapt resource value: 0x7f03004d
			public const int TextViewItem = 2130903117;
			
			// aapt resource value: 0x7f03004e
			public const int event_adapter_view = 2130903118;
			
			// aapt resource value: 0x7f03004f
			public const int my_offer_listing_adapter_view = 2130903119;
			
			// aapt resource value: 0x7f030050
			public const int ticket_info_adapter_view = 2130903120;
			
			// aapt resource value: 0x7f030051
			public const int transfer_ticket_adapter_view = 2130903121;
			
			// aapt resource value: 0x7f030052
			public const int AccountView = 2130903122;
			
			// aapt resource value: 0x7f030053
			public const int MobileId = 2130903123;
			
			// aapt resource value: 0x7f030054
			public const int MobileIdItem = 2130903124;
			
			// aapt resource value: 0x7f030055
			public const int activity_list = 2130903125;
			
			// aapt resource value: 0x7f030056
			public const int activity_listview = 2130903126;
			
			// aapt resource value: 0x7f030057
			public const int activity_list_tickets = 2130903127;
			
			// aapt resource value: 0x7f030058
			public const int activity_preview_sale = 2130903128;
			
			// aapt resource value: 0x7f030059
			public const int activity_preview_transfer = 2130903129;
			
			// aapt resource value: 0x7f03005a
			public const int registeraccount = 2130903130;
			
			// aapt resource value: 0x7f03005b
			public const int transferticket = 2130903131;
			
			// aapt resource value: 0x7f03005c
			public const int MoreView = 2130903132;
			
			// aapt resource value: 0x7f03005d
			public const int List = 2130903133;
			
			// aapt resource value: 0x7f03005e
			public const int Inventory_available_tickets = 2130903134;
			
			// aapt resource value: 0x7f03005f
			public const int confirm_purchase = 2130903135;
			
			// aapt resource value: 0x7f030060
			public const int EventList = 2130903136;
			
			// aapt resource value: 0x7f030061
			public const int Home = 2130903137;
			
			// aapt resource value: 0x7f030062
			public const int Purchase = 2130903138;
			
			// aapt resource value: 0x7f030063
			public const int ListItemListing = 2130903139;
			
			// aapt resource value: 0x7f030064
			public const int MenuLayout = 2130903140;
			
			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout()
			{
			}
		}
		
		public partial class Raw
		{
			
			// aapt resource value: 0x7f050000
			public const int sha_ping = 2131034112;
			
			// aapt resource value: 0x7f050001
			public const int mvp = 2131034113;
			
			static Raw()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Raw()
			{
			}
		}
		
		public partial class String
		{
			
			// aapt resource value: 0x7f070056
			public const int ActiveTicketsTitle = 2131165270;
			
			// aapt resource value: 0x7f07002b
			public const int AddCardPrompt = 2131165227;
			
			// aapt resource value: 0x7f070006
			public const int AppName = 2131165190;
			
			// aapt resource value: 0x7f070034
			public const int EnterPassword = 2131165236;
			
			// aapt resource value: 0x7f070033
			public const int EnterValidEmail = 2131165235;
			
			// aapt resource value: 0x7f07002d
			public const int CyraNiaInfo = 2131165229;
			
			// aapt resource value: 0x7f070035
			public const int ForgotPassword = 2131165237;
			
			// aapt resource value: 0x7f070016
			public const int IAgree = 2131165206;
			
			// aapt resource value: 0x7f070057
			public const int MyTicketsTitle = 2131165271;
			
			// aapt resource value: 0x7f07002c
			public const int NoThanksPrompt = 2131165228;
			
			// aapt resource value: 0x7f070052
			public const int PwdResetUnknownError = 2131165266;
			
			// aapt resource value: 0x7f070051
			public const int PwdResetValidReset = 2131165265;
			
			// aapt resource value: 0x7f07002a
			public const int RegistrationSuccessful = 2131165226;
			
			// aapt resource value: 0x7f070054
			public const int TicketChangesMessage = 2131165268;
			
			// aapt resource value: 0x7f070055
			public const int TicketChangesOfferMissing = 2131165269;
			
			// aapt resource value: 0x7f070053
			public const int TicketChangesTitle = 2131165267;
			
			// aapt resource value: 0x7f070030
			public const int aboutcyrania = 2131165232;
			
			// aapt resource value: 0x7f07003b
			public const int addCardSuccessful = 2131165243;
			
			// aapt resource value: 0x7f070018
			public const int addCreditCardPrompt = 2131165208;
			
			// aapt resource value: 0x7f07000e
			public const int app_name = 2131165198;
			
			// aapt resource value: 0x7f070017
			public const int chooseCreditCardPrompt = 2131165207;
			
			// aapt resource value: 0x7f07003e
			public const int emailMismatch = 2131165246;
			
			// aapt resource value: 0x7f07003a
			public const int eventGeneralAdmission = 2131165242;
			
			// aapt resource value: 0x7f070038
			public const int eventRow = 2131165240;
			
			// aapt resource value: 0x7f070039
			public const int eventSeat = 2131165241;
			
			// aapt resource value: 0x7f070001
			public const int ga_autoActivityTracking = 2131165185;
			
			// aapt resource value: 0x7f070000
			public const int ga_trackingId = 2131165184;
			
			// aapt resource value: 0x7f070032
			public const int googledisclaimer = 2131165234;
			
			// aapt resource value: 0x7f07001c
			public const int governmentIdText = 2131165212;
			
			// aapt resource value: 0x7f070048
			public const int howToSplitLabel = 2131165256;
			
			// aapt resource value: 0x7f070043
			public const int invalidDateExceedsEventDate = 2131165251;
			
			// aapt resource value: 0x7f070042
			public const int invalidDatePast = 2131165250;
			
			// aapt resource value: 0x7f07003d
			public const int invalidEmail = 2131165245;
			
			// aapt resource value: 0x7f07003c
			public const int invalidName = 2131165244;
			
			// aapt resource value: 0x7f07004e
			public const int invalidPairSplit = 2131165262;
			
			// aapt resource value: 0x7f070041
			public const int invalidPrice = 2131165249;
			
			// aapt resource value: 0x7f070044
			public const int invalidTicketNotSelected = 2131165252;
			
			// aapt resource value: 0x7f070002
			public const int library_name = 2131165186;
			
			// aapt resource value: 0x7f07004b
			public const int listingLabel = 2131165259;
			
			// aapt resource value: 0x7f070026
			public const int loginemail = 2131165222;
			
			// aapt resource value: 0x7f070027
			public const int loginpassword = 2131165223;
			
			// aapt resource value: 0x7f070031
			public const int mobileidsunset = 2131165233;
			
			// aapt resource value: 0x7f070029
			public const int mustAcceptPrivacy = 2131165225;
			
			// aapt resource value: 0x7f070028
			public const int mustAcceptTnc = 2131165224;
			
			// aapt resource value: 0x7f07000a
			public const int my_active_event = 2131165194;
			
			// aapt resource value: 0x7f070009
			public const int my_next_event = 2131165193;
			
			// aapt resource value: 0x7f070036
			public const int neighborhood = 2131165238;
			
			// aapt resource value: 0x7f07000c
			public const int no_connect_event = 2131165196;
			
			// aapt resource value: 0x7f07000b
			public const int no_upcoming_events = 2131165195;
			
			// aapt resource value: 0x7f07001b
			public const int passwordtext = 2131165211;
			
			// aapt resource value: 0x7f070007
			public const int pleaselogin = 2131165191;
			
			// aapt resource value: 0x7f070019
			public const int previewTransfer = 2131165209;
			
			// aapt resource value: 0x7f07002f
			public const int privacypolicyfull = 2131165231;
			
			// aapt resource value: 0x7f07001e
			public const int privacypolicylabel = 2131165214;
			
			// aapt resource value: 0x7f070003
			public const int ptrsharp_pull_to_refresh = 2131165187;
			
			// aapt resource value: 0x7f070005
			public const int ptrsharp_refreshing = 2131165189;
			
			// aapt resource value: 0x7f070004
			public const int ptrsharp_release_to_refresh = 2131165188;
			
			// aapt resource value: 0x7f070014
			public const int registeranswer1 = 2131165204;
			
			// aapt resource value: 0x7f070015
			public const int registeranswer2 = 2131165205;
			
			// aapt resource value: 0x7f070022
			public const int registerbillingaddress1 = 2131165218;
			
			// aapt resource value: 0x7f070023
			public const int registerbillingaddress2 = 2131165219;
			
			// aapt resource value: 0x7f070020
			public const int registercardholdername = 2131165216;
			
			// aapt resource value: 0x7f070021
			public const int registercardnumber = 2131165217;
			
			// aapt resource value: 0x7f070024
			public const int registercity = 2131165220;
			
			// aapt resource value: 0x7f070011
			public const int registerconfirmpassword = 2131165201;
			
			// aapt resource value: 0x7f07000f
			public const int registeremail = 2131165199;
			
			// aapt resource value: 0x7f070012
			public const int registerfirstname = 2131165202;
			
			// aapt resource value: 0x7f070013
			public const int registerlastname = 2131165203;
			
			// aapt resource value: 0x7f070010
			public const int registerpassword = 2131165200;
			
			// aapt resource value: 0x7f070025
			public const int registerzip = 2131165221;
			
			// aapt resource value: 0x7f07000d
			public const int registrationpage1 = 2131165197;
			
			// aapt resource value: 0x7f07001f
			public const int registrationpage2 = 2131165215;
			
			// aapt resource value: 0x7f070037
			public const int section = 2131165239;
			
			// aapt resource value: 0x7f07004a
			public const int sellAllTicketsLabel = 2131165258;
			
			// aapt resource value: 0x7f070049
			public const int sellAtLeastOneLabel = 2131165257;
			
			// aapt resource value: 0x7f070047
			public const int splitSeatsLabel = 2131165255;
			
			// aapt resource value: 0x7f07004f
			public const int telesignDescription = 2131165263;
			
			// aapt resource value: 0x7f070050
			public const int telesignVerifyDescription = 2131165264;
			
			// aapt resource value: 0x7f07002e
			public const int termasandconditionsfull = 2131165230;
			
			// aapt resource value: 0x7f07001d
			public const int termsandconditionslabel = 2131165213;
			
			// aapt resource value: 0x7f07003f
			public const int titlePerformances = 2131165247;
			
			// aapt resource value: 0x7f070040
			public const int titleSports = 2131165248;
			
			// aapt resource value: 0x7f07001a
			public const int transferTicket = 2131165210;
			
			// aapt resource value: 0x7f07004c
			public const int untilOneHour = 2131165260;
			
			// aapt resource value: 0x7f070008
			public const int useyourandroid = 2131165192;
			
			// aapt resource value: 0x7f07004d
			public const int wantEmailAlerts = 2131165261;
			
			// aapt resource value: 0x7f070046
			public const int whichSeatsToList = 2131165254;
			
			// aapt resource value: 0x7f070045
			public const int whichSeatsToSell = 2131165253;
			
			// aapt resource value: 0x7f070058
			public const int termsandconditions = 2131165272;
			
			// aapt resource value: 0x7f070059
			public const int privacypolicy = 2131165273;
			
			// aapt resource value: 0x7f07005a
			public const int row = 2131165274;
			
			// aapt resource value: 0x7f07005b
			public const int verification_error_username = 2131165275;
			
			// aapt resource value: 0x7f07005c
			public const int verification_error_password = 2131165276;
			
			// aapt resource value: 0x7f07005d
			public const int inbox_password_request_submitted = 2131165277;
			
			// aapt resource value: 0x7f07005e
			public const int inbox_general_error = 2131165278;
			
			// aapt resource value: 0x7f07005f
			public const int termsandconditionsnotagreed = 2131165279;
			
			// aapt resource value: 0x7f070060
			public const int FlipToRedeemDescription = 2131165280;
			
			// aapt resource value: 0x7f070061
			public const int learnmore_mobileid_link = 2131165281;
			
			// aapt resource value: 0x7f070062
			public const int NoNextEvents = 2131165282;
			
			// aapt resource value: 0x7f070063
			public const int BarcodeId = 2131165283;
			
			// aapt resource value: 0x7f070064
			public const int InvalidBarcodeId = 2131165284;
			
			// aapt resource value: 0x7f070065
			public const int GuestListBarcode = 2131165285;
			
			// aapt resource value: 0x7f070066
			public const int NextEventsError = 2131165286;
			
			// aapt resource value: 0x7f070067
			public const int txt_header_name_active_ticket = 2131165287;
			
			// aapt resource value: 0x7f070068
			public const int txt_header_name_ticket_list = 2131165288;
			
			// aapt resource value: 0x7f070069
			public const int txt_neighborhood = 2131165289;
			
			// aapt resource value: 0x7f07006a
			public const int txt_section = 2131165290;
			
			// aapt resource value: 0x7f07006b
			public const int txt_row = 2131165291;
			
			// aapt resource value: 0x7f07006c
			public const int txt_seat = 2131165292;
			
			// aapt resource value: 0x7f07006d
			public const int txt_seat_ga = 2131165293;
			
			// aapt resource value: 0x7f07006e
			public const int mobileidsetuprequired = 2131165294;
			
			// aapt resource value: 0x7f07006f
			public const int registerinvalidname = 2131165295;
			
			// aapt resource value: 0x7f070070
			public const int registeremailinvalid = 2131165296;
			
			// aapt resource value: 0x7f070071
			public const int HomeDialogNo = 2131165297;
			
			// aapt resource value: 0x7f070072
			public const int AddAnEventCreditCard = 2131165298;
			
			// aapt resource value: 0x7f070073
			public const int ConfirmPurchaseChangesMessage = 2131165299;
			
			// aapt resource value: 0x7f070074
			public const int ConfirmPurchaseChangesTitle = 2131165300;
			
			// aapt resource value: 0x7f070075
			public const int ConfirmPurchaseTicketsNoLongerAvailable = 2131165301;
			
			// aapt resource value: 0x7f070076
			public const int Browse_Category_Sports = 2131165302;
			
			// aapt resource value: 0x7f070077
			public const int Browse_Category_Performance = 2131165303;
			
			// aapt resource value: 0x7f070078
			public const int Dialog_Login_Message = 2131165304;
			
			// aapt resource value: 0x7f070079
			public const int invalidCardType = 2131165305;
			
			// aapt resource value: 0x7f07007a
			public const int invalidCardNumber = 2131165306;
			
			// aapt resource value: 0x7f07007b
			public const int invalidCardExpired = 2131165307;
			
			// aapt resource value: 0x7f07007c
			public const int invalidSecurityCode = 2131165308;
			
			// aapt resource value: 0x7f07007d
			public const int invalidBillingAddress = 2131165309;
			
			static String()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String()
			{
			}
		}
		
		public partial class Style
		{
			
			// aapt resource value: 0x7f0c0005
			public const int CyraNia = 2131492869;
			
			// aapt resource value: 0x7f0c0006
			public const int CyraNia_Dialog = 2131492870;
			
			// aapt resource value: 0x7f0c0000
			public const int HoloProgressMedium = 2131492864;
			
			// aapt resource value: 0x7f0c0008
			public const int NextEventDate = 2131492872;
			
			// aapt resource value: 0x7f0c0007
			public const int NextEventTitle = 2131492871;
			
			// aapt resource value: 0x7f0c0009
			public const int NextVenu = 2131492873;
			
			// aapt resource value: 0x7f0c0001
			public const int TextViewStyleHeaderButtonBlue = 2131492865;
			
			// aapt resource value: 0x7f0c0002
			public const int TextViewStyleHeaderButtonGray = 2131492866;
			
			// aapt resource value: 0x7f0c0003
			public const int TextViewTableTitle = 2131492867;
			
			// aapt resource value: 0x7f0c0004
			public const int TextViewTableValue = 2131492868;
			
			// aapt resource value: 0x7f0c000a
			public const int HGKTTheme = 2131492874;
			
			// aapt resource value: 0x7f0c000b
			public const int DialogTheme = 2131492875;
			
			// aapt resource value: 0x7f0c000c
			public const int MobileId_EventText = 2131492876;
			
			// aapt resource value: 0x7f0c000d
			public const int MobileId_EventDateTimeText = 2131492877;
			
			// aapt resource value: 0x7f0c000e
			public const int MobileId_VenueText = 2131492878;
			
			static Style()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style()
			{
			}
		}
		
		public partial class Styleable
		{
			
			public static int[] PhotoStrip = new int[] {
					2130771998,
					2130771999,
					2130772000,
					2130772001,
					2130772002,
					2130772003};
			
			// aapt resource value: 2
			public const int PhotoStrip_photoBorder = 2;
			
			// aapt resource value: 5
			public const int PhotoStrip_photoBorderColor = 5;
			
			// aapt resource value: 3
			public const int PhotoStrip_photoBorderStroke = 3;
			
			// aapt resource value: 4
			public const int PhotoStrip_photoBorderStrokeColor = 4;
			
			// aapt resource value: 0
			public const int PhotoStrip_photoSize = 0;
			
			// aapt resource value: 1
			public const int PhotoStrip_photoSpacing = 1;
			
			public static int[] PullToRefresharpWrapper = new int[] {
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
					2130771982};
			
			// aapt resource value: 1
			public const int PullToRefresharpWrapper_contentViewId = 1;
			
			// aapt resource value: 12
			public const int PullToRefresharpWrapper_fastScrollThumbWidth = 12;
			
			// aapt resource value: 10
			public const int PullToRefresharpWrapper_headerIconDrawable = 10;
			
			// aapt resource value: 0
			public const int PullToRefresharpWrapper_headerId = 0;
			
			// aapt resource value: 9
			public const int PullToRefresharpWrapper_headerTextColor = 9;
			
			// aapt resource value: 8
			public const int PullToRefresharpWrapper_ptrHeaderBackground = 8;
			
			// aapt resource value: 2
			public const int PullToRefresharpWrapper_pullDownProgressIndicatorId = 2;
			
			// aapt resource value: 4
			public const int PullToRefresharpWrapper_pullDownTension = 4;
			
			// aapt resource value: 11
			public const int PullToRefresharpWrapper_pullEnabled = 11;
			
			// aapt resource value: 5
			public const int PullToRefresharpWrapper_pullToRefreshText = 5;
			
			// aapt resource value: 7
			public const int PullToRefresharpWrapper_refreshingText = 7;
			
			// aapt resource value: 6
			public const int PullToRefresharpWrapper_releaseToRefreshText = 6;
			
			// aapt resource value: 3
			public const int PullToRefresharpWrapper_snapbackDuration = 3;
			
			public static int[] SegmentedButton = new int[] {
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
					2130771997};
			
			// aapt resource value: 14
			public const int SegmentedButton_btnPaddingBottom = 14;
			
			// aapt resource value: 13
			public const int SegmentedButton_btnPaddingTop = 13;
			
			// aapt resource value: 0
			public const int SegmentedButton_btnText1 = 0;
			
			// aapt resource value: 1
			public const int SegmentedButton_btnText2 = 1;
			
			// aapt resource value: 10
			public const int SegmentedButton_cornerRadius = 10;
			
			// aapt resource value: 5
			public const int SegmentedButton_gradientColorOffEnd = 5;
			
			// aapt resource value: 4
			public const int SegmentedButton_gradientColorOffStart = 4;
			
			// aapt resource value: 3
			public const int SegmentedButton_gradientColorOnEnd = 3;
			
			// aapt resource value: 2
			public const int SegmentedButton_gradientColorOnStart = 2;
			
			// aapt resource value: 7
			public const int SegmentedButton_gradientColorSelectedEnd = 7;
			
			// aapt resource value: 6
			public const int SegmentedButton_gradientColorSelectedStart = 6;
			
			// aapt resource value: 8
			public const int SegmentedButton_strokeColor = 8;
			
			// aapt resource value: 9
			public const int SegmentedButton_strokeWidth = 9;
			
			// aapt resource value: 11
			public const int SegmentedButton_textStyle = 11;
			
			// aapt resource value: 12
			public const int SegmentedButton_textStyleOff = 12;
			
			public static int[] VenueView = new int[] {
					2130771968,
					2130771969};
			
			// aapt resource value: 0
			public const int VenueView_checkinButton = 0;
			
			// aapt resource value: 1
			public const int VenueView_collapsible = 1;
			
			// aapt resource value: 0
			public const int SegmentedButton_title0 = 0;
			
			// aapt resource value: 1
			public const int SegmentedButton_title1 = 1;
			
			// aapt resource value: 2
			public const int SegmentedButton_colorOnStart = 2;
			
			// aapt resource value: 3
			public const int SegmentedButton_colorOnEnd = 3;
			
			// aapt resource value: 4
			public const int SegmentedButton_colorOffStart = 4;
			
			// aapt resource value: 5
			public const int SegmentedButton_colorOffEnd = 5;
			
			// aapt resource value: 8
			public const int SegmentedButton_colorStroke = 8;
			
			// aapt resource value: 7
			public const int SegmentedButton_colorSelectedEnd = 7;
			
			// aapt resource value: 6
			public const int SegmentedButton_colorSelectedStart = 6;
			
			// aapt resource value: 11
			public const int SegmentedButton_textStyleOn = 11;
			
			// aapt resource value: 13
			public const int SegmentedButton_buttonPaddingTop = 13;
			
			// aapt resource value: 14
			public const int SegmentedButton_buttonPaddingBottom = 14;
			
			static Styleable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Styleable()
			{
			}
		}
	}
}
#pragma warning restore 1591
