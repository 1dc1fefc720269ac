#pragma warning disable 1591

namespace OBROVIO.Droid {
	
	
	public partial class Resource {
		
		public partial class Style {
			
			// aapt resource value: 2131230869
			public const int AlertDialog_AppCompat = 2131230869;
			
			// aapt resource value: 2131230870
			public const int AlertDialog_AppCompat_Light = 2131230870;
			
			// aapt resource value: 2131230871
			public const int Animation_AppCompat_Dialog = 2131230871;
			
			// aapt resource value: 2131230872
			public const int Animation_AppCompat_DropDownUp = 2131230872;
			
			// aapt resource value: 2131230873
			public const int Animation_AppCompat_Tooltip = 2131230873;
			
			// aapt resource value: 2131230874
			public const int Base_AlertDialog_AppCompat = 2131230874;
			
			// aapt resource value: 2131230875
			public const int Base_AlertDialog_AppCompat_Light = 2131230875;
			
			// aapt resource value: 2131230876
			public const int Base_Animation_AppCompat_Dialog = 2131230876;
			
			// aapt resource value: 2131230877
			public const int Base_Animation_AppCompat_DropDownUp = 2131230877;
			
			// aapt resource value: 2131230878
			public const int Base_Animation_AppCompat_Tooltip = 2131230878;
			
			// aapt resource value: 2131230879
			public const int Base_DialogWindowTitle_AppCompat = 2131230879;
			
			// aapt resource value: 2131230880
			public const int Base_DialogWindowTitleBackground_AppCompat = 2131230880;
			
			// aapt resource value: 2131230777
			public const int Base_TextAppearance_AppCompat = 2131230777;
			
			// aapt resource value: 2131230778
			public const int Base_TextAppearance_AppCompat_Body1 = 2131230778;
			
			// aapt resource value: 2131230779
			public const int Base_TextAppearance_AppCompat_Body2 = 2131230779;
			
			// aapt resource value: 2131230759
			public const int Base_TextAppearance_AppCompat_Button = 2131230759;
			
			// aapt resource value: 2131230780
			public const int Base_TextAppearance_AppCompat_Caption = 2131230780;
			
			// aapt resource value: 2131230781
			public const int Base_TextAppearance_AppCompat_Display1 = 2131230781;
			
			// aapt resource value: 2131230782
			public const int Base_TextAppearance_AppCompat_Display2 = 2131230782;
			
			// aapt resource value: 2131230783
			public const int Base_TextAppearance_AppCompat_Display3 = 2131230783;
			
			// aapt resource value: 2131230784
			public const int Base_TextAppearance_AppCompat_Display4 = 2131230784;
			
			// aapt resource value: 2131230785
			public const int Base_TextAppearance_AppCompat_Headline = 2131230785;
			
			// aapt resource value: 2131230731
			public const int Base_TextAppearance_AppCompat_Inverse = 2131230731;
			
			// aapt resource value: 2131230786
			public const int Base_TextAppearance_AppCompat_Large = 2131230786;
			
			// aapt resource value: 2131230732
			public const int Base_TextAppearance_AppCompat_Large_Inverse = 2131230732;
			
			// aapt resource value: 2131230787
			public const int Base_TextAppearance_AppCompat_Light_Widget_PopupMenu_Large = 2131230787;
			
			// aapt resource value: 2131230788
			public const int Base_TextAppearance_AppCompat_Light_Widget_PopupMenu_Small = 2131230788;
			
			// aapt resource value: 2131230789
			public const int Base_TextAppearance_AppCompat_Medium = 2131230789;
			
			// aapt resource value: 2131230733
			public const int Base_TextAppearance_AppCompat_Medium_Inverse = 2131230733;
			
			// aapt resource value: 2131230790
			public const int Base_TextAppearance_AppCompat_Menu = 2131230790;
			
			// aapt resource value: 2131230881
			public const int Base_TextAppearance_AppCompat_SearchResult = 2131230881;
			
			// aapt resource value: 2131230791
			public const int Base_TextAppearance_AppCompat_SearchResult_Subtitle = 2131230791;
			
			// aapt resource value: 2131230792
			public const int Base_TextAppearance_AppCompat_SearchResult_Title = 2131230792;
			
			// aapt resource value: 2131230793
			public const int Base_TextAppearance_AppCompat_Small = 2131230793;
			
			// aapt resource value: 2131230734
			public const int Base_TextAppearance_AppCompat_Small_Inverse = 2131230734;
			
			// aapt resource value: 2131230794
			public const int Base_TextAppearance_AppCompat_Subhead = 2131230794;
			
			// aapt resource value: 2131230735
			public const int Base_TextAppearance_AppCompat_Subhead_Inverse = 2131230735;
			
			// aapt resource value: 2131230795
			public const int Base_TextAppearance_AppCompat_Title = 2131230795;
			
			// aapt resource value: 2131230736
			public const int Base_TextAppearance_AppCompat_Title_Inverse = 2131230736;
			
			// aapt resource value: 2131230882
			public const int Base_TextAppearance_AppCompat_Tooltip = 2131230882;
			
			// aapt resource value: 2131230854
			public const int Base_TextAppearance_AppCompat_Widget_ActionBar_Menu = 2131230854;
			
			// aapt resource value: 2131230796
			public const int Base_TextAppearance_AppCompat_Widget_ActionBar_Subtitle = 2131230796;
			
			// aapt resource value: 2131230797
			public const int Base_TextAppearance_AppCompat_Widget_ActionBar_Subtitle_Inverse = 2131230797;
			
			// aapt resource value: 2131230798
			public const int Base_TextAppearance_AppCompat_Widget_ActionBar_Title = 2131230798;
			
			// aapt resource value: 2131230799
			public const int Base_TextAppearance_AppCompat_Widget_ActionBar_Title_Inverse = 2131230799;
			
			// aapt resource value: 2131230800
			public const int Base_TextAppearance_AppCompat_Widget_ActionMode_Subtitle = 2131230800;
			
			// aapt resource value: 2131230801
			public const int Base_TextAppearance_AppCompat_Widget_ActionMode_Title = 2131230801;
			
			// aapt resource value: 2131230802
			public const int Base_TextAppearance_AppCompat_Widget_Button = 2131230802;
			
			// aapt resource value: 2131230861
			public const int Base_TextAppearance_AppCompat_Widget_Button_Borderless_Colored = 2131230861;
			
			// aapt resource value: 2131230862
			public const int Base_TextAppearance_AppCompat_Widget_Button_Colored = 2131230862;
			
			// aapt resource value: 2131230855
			public const int Base_TextAppearance_AppCompat_Widget_Button_Inverse = 2131230855;
			
			// aapt resource value: 2131230883
			public const int Base_TextAppearance_AppCompat_Widget_DropDownItem = 2131230883;
			
			// aapt resource value: 2131230803
			public const int Base_TextAppearance_AppCompat_Widget_PopupMenu_Header = 2131230803;
			
			// aapt resource value: 2131230804
			public const int Base_TextAppearance_AppCompat_Widget_PopupMenu_Large = 2131230804;
			
			// aapt resource value: 2131230805
			public const int Base_TextAppearance_AppCompat_Widget_PopupMenu_Small = 2131230805;
			
			// aapt resource value: 2131230806
			public const int Base_TextAppearance_AppCompat_Widget_Switch = 2131230806;
			
			// aapt resource value: 2131230807
			public const int Base_TextAppearance_AppCompat_Widget_TextView_SpinnerItem = 2131230807;
			
			// aapt resource value: 2131230884
			public const int Base_TextAppearance_Widget_AppCompat_ExpandedMenu_Item = 2131230884;
			
			// aapt resource value: 2131230808
			public const int Base_TextAppearance_Widget_AppCompat_Toolbar_Subtitle = 2131230808;
			
			// aapt resource value: 2131230809
			public const int Base_TextAppearance_Widget_AppCompat_Toolbar_Title = 2131230809;
			
			// aapt resource value: 2131230810
			public const int Base_Theme_AppCompat = 2131230810;
			
			// aapt resource value: 2131230885
			public const int Base_Theme_AppCompat_CompactMenu = 2131230885;
			
			// aapt resource value: 2131230737
			public const int Base_Theme_AppCompat_Dialog = 2131230737;
			
			// aapt resource value: 2131230738
			public const int Base_Theme_AppCompat_Dialog_Alert = 2131230738;
			
			// aapt resource value: 2131230886
			public const int Base_Theme_AppCompat_Dialog_FixedSize = 2131230886;
			
			// aapt resource value: 2131230739
			public const int Base_Theme_AppCompat_Dialog_MinWidth = 2131230739;
			
			// aapt resource value: 2131230721
			public const int Base_Theme_AppCompat_DialogWhenLarge = 2131230721;
			
			// aapt resource value: 2131230811
			public const int Base_Theme_AppCompat_Light = 2131230811;
			
			// aapt resource value: 2131230887
			public const int Base_Theme_AppCompat_Light_DarkActionBar = 2131230887;
			
			// aapt resource value: 2131230740
			public const int Base_Theme_AppCompat_Light_Dialog = 2131230740;
			
			// aapt resource value: 2131230741
			public const int Base_Theme_AppCompat_Light_Dialog_Alert = 2131230741;
			
			// aapt resource value: 2131230888
			public const int Base_Theme_AppCompat_Light_Dialog_FixedSize = 2131230888;
			
			// aapt resource value: 2131230742
			public const int Base_Theme_AppCompat_Light_Dialog_MinWidth = 2131230742;
			
			// aapt resource value: 2131230722
			public const int Base_Theme_AppCompat_Light_DialogWhenLarge = 2131230722;
			
			// aapt resource value: 2131230889
			public const int Base_ThemeOverlay_AppCompat = 2131230889;
			
			// aapt resource value: 2131230890
			public const int Base_ThemeOverlay_AppCompat_ActionBar = 2131230890;
			
			// aapt resource value: 2131230891
			public const int Base_ThemeOverlay_AppCompat_Dark = 2131230891;
			
			// aapt resource value: 2131230892
			public const int Base_ThemeOverlay_AppCompat_Dark_ActionBar = 2131230892;
			
			// aapt resource value: 2131230743
			public const int Base_ThemeOverlay_AppCompat_Dialog = 2131230743;
			
			// aapt resource value: 2131230744
			public const int Base_ThemeOverlay_AppCompat_Dialog_Alert = 2131230744;
			
			// aapt resource value: 2131230893
			public const int Base_ThemeOverlay_AppCompat_Light = 2131230893;
			
			// aapt resource value: 2131230745
			public const int Base_V11_Theme_AppCompat_Dialog = 2131230745;
			
			// aapt resource value: 2131230746
			public const int Base_V11_Theme_AppCompat_Light_Dialog = 2131230746;
			
			// aapt resource value: 2131230747
			public const int Base_V11_ThemeOverlay_AppCompat_Dialog = 2131230747;
			
			// aapt resource value: 2131230755
			public const int Base_V12_Widget_AppCompat_AutoCompleteTextView = 2131230755;
			
			// aapt resource value: 2131230756
			public const int Base_V12_Widget_AppCompat_EditText = 2131230756;
			
			// aapt resource value: 2131230812
			public const int Base_V21_Theme_AppCompat = 2131230812;
			
			// aapt resource value: 2131230813
			public const int Base_V21_Theme_AppCompat_Dialog = 2131230813;
			
			// aapt resource value: 2131230814
			public const int Base_V21_Theme_AppCompat_Light = 2131230814;
			
			// aapt resource value: 2131230815
			public const int Base_V21_Theme_AppCompat_Light_Dialog = 2131230815;
			
			// aapt resource value: 2131230816
			public const int Base_V21_ThemeOverlay_AppCompat_Dialog = 2131230816;
			
			// aapt resource value: 2131230852
			public const int Base_V22_Theme_AppCompat = 2131230852;
			
			// aapt resource value: 2131230853
			public const int Base_V22_Theme_AppCompat_Light = 2131230853;
			
			// aapt resource value: 2131230856
			public const int Base_V23_Theme_AppCompat = 2131230856;
			
			// aapt resource value: 2131230857
			public const int Base_V23_Theme_AppCompat_Light = 2131230857;
			
			// aapt resource value: 2131230865
			public const int Base_V26_Theme_AppCompat = 2131230865;
			
			// aapt resource value: 2131230866
			public const int Base_V26_Theme_AppCompat_Light = 2131230866;
			
			// aapt resource value: 2131230867
			public const int Base_V26_Widget_AppCompat_Toolbar = 2131230867;
			
			// aapt resource value: 2131230894
			public const int Base_V7_Theme_AppCompat = 2131230894;
			
			// aapt resource value: 2131230895
			public const int Base_V7_Theme_AppCompat_Dialog = 2131230895;
			
			// aapt resource value: 2131230896
			public const int Base_V7_Theme_AppCompat_Light = 2131230896;
			
			// aapt resource value: 2131230897
			public const int Base_V7_Theme_AppCompat_Light_Dialog = 2131230897;
			
			// aapt resource value: 2131230898
			public const int Base_V7_ThemeOverlay_AppCompat_Dialog = 2131230898;
			
			// aapt resource value: 2131230899
			public const int Base_V7_Widget_AppCompat_AutoCompleteTextView = 2131230899;
			
			// aapt resource value: 2131230900
			public const int Base_V7_Widget_AppCompat_EditText = 2131230900;
			
			// aapt resource value: 2131230901
			public const int Base_V7_Widget_AppCompat_Toolbar = 2131230901;
			
			// aapt resource value: 2131230902
			public const int Base_Widget_AppCompat_ActionBar = 2131230902;
			
			// aapt resource value: 2131230903
			public const int Base_Widget_AppCompat_ActionBar_Solid = 2131230903;
			
			// aapt resource value: 2131230904
			public const int Base_Widget_AppCompat_ActionBar_TabBar = 2131230904;
			
			// aapt resource value: 2131230817
			public const int Base_Widget_AppCompat_ActionBar_TabText = 2131230817;
			
			// aapt resource value: 2131230818
			public const int Base_Widget_AppCompat_ActionBar_TabView = 2131230818;
			
			// aapt resource value: 2131230819
			public const int Base_Widget_AppCompat_ActionButton = 2131230819;
			
			// aapt resource value: 2131230820
			public const int Base_Widget_AppCompat_ActionButton_CloseMode = 2131230820;
			
			// aapt resource value: 2131230821
			public const int Base_Widget_AppCompat_ActionButton_Overflow = 2131230821;
			
			// aapt resource value: 2131230905
			public const int Base_Widget_AppCompat_ActionMode = 2131230905;
			
			// aapt resource value: 2131230906
			public const int Base_Widget_AppCompat_ActivityChooserView = 2131230906;
			
			// aapt resource value: 2131230757
			public const int Base_Widget_AppCompat_AutoCompleteTextView = 2131230757;
			
			// aapt resource value: 2131230822
			public const int Base_Widget_AppCompat_Button = 2131230822;
			
			// aapt resource value: 2131230823
			public const int Base_Widget_AppCompat_Button_Borderless = 2131230823;
			
			// aapt resource value: 2131230824
			public const int Base_Widget_AppCompat_Button_Borderless_Colored = 2131230824;
			
			// aapt resource value: 2131230907
			public const int Base_Widget_AppCompat_Button_ButtonBar_AlertDialog = 2131230907;
			
			// aapt resource value: 2131230858
			public const int Base_Widget_AppCompat_Button_Colored = 2131230858;
			
			// aapt resource value: 2131230825
			public const int Base_Widget_AppCompat_Button_Small = 2131230825;
			
			// aapt resource value: 2131230826
			public const int Base_Widget_AppCompat_ButtonBar = 2131230826;
			
			// aapt resource value: 2131230908
			public const int Base_Widget_AppCompat_ButtonBar_AlertDialog = 2131230908;
			
			// aapt resource value: 2131230827
			public const int Base_Widget_AppCompat_CompoundButton_CheckBox = 2131230827;
			
			// aapt resource value: 2131230828
			public const int Base_Widget_AppCompat_CompoundButton_RadioButton = 2131230828;
			
			// aapt resource value: 2131230909
			public const int Base_Widget_AppCompat_CompoundButton_Switch = 2131230909;
			
			// aapt resource value: 2131230720
			public const int Base_Widget_AppCompat_DrawerArrowToggle = 2131230720;
			
			// aapt resource value: 2131230910
			public const int Base_Widget_AppCompat_DrawerArrowToggle_Common = 2131230910;
			
			// aapt resource value: 2131230829
			public const int Base_Widget_AppCompat_DropDownItem_Spinner = 2131230829;
			
			// aapt resource value: 2131230758
			public const int Base_Widget_AppCompat_EditText = 2131230758;
			
			// aapt resource value: 2131230830
			public const int Base_Widget_AppCompat_ImageButton = 2131230830;
			
			// aapt resource value: 2131230911
			public const int Base_Widget_AppCompat_Light_ActionBar = 2131230911;
			
			// aapt resource value: 2131230912
			public const int Base_Widget_AppCompat_Light_ActionBar_Solid = 2131230912;
			
			// aapt resource value: 2131230913
			public const int Base_Widget_AppCompat_Light_ActionBar_TabBar = 2131230913;
			
			// aapt resource value: 2131230831
			public const int Base_Widget_AppCompat_Light_ActionBar_TabText = 2131230831;
			
			// aapt resource value: 2131230832
			public const int Base_Widget_AppCompat_Light_ActionBar_TabText_Inverse = 2131230832;
			
			// aapt resource value: 2131230833
			public const int Base_Widget_AppCompat_Light_ActionBar_TabView = 2131230833;
			
			// aapt resource value: 2131230834
			public const int Base_Widget_AppCompat_Light_PopupMenu = 2131230834;
			
			// aapt resource value: 2131230835
			public const int Base_Widget_AppCompat_Light_PopupMenu_Overflow = 2131230835;
			
			// aapt resource value: 2131230914
			public const int Base_Widget_AppCompat_ListMenuView = 2131230914;
			
			// aapt resource value: 2131230836
			public const int Base_Widget_AppCompat_ListPopupWindow = 2131230836;
			
			// aapt resource value: 2131230837
			public const int Base_Widget_AppCompat_ListView = 2131230837;
			
			// aapt resource value: 2131230838
			public const int Base_Widget_AppCompat_ListView_DropDown = 2131230838;
			
			// aapt resource value: 2131230839
			public const int Base_Widget_AppCompat_ListView_Menu = 2131230839;
			
			// aapt resource value: 2131230840
			public const int Base_Widget_AppCompat_PopupMenu = 2131230840;
			
			// aapt resource value: 2131230841
			public const int Base_Widget_AppCompat_PopupMenu_Overflow = 2131230841;
			
			// aapt resource value: 2131230915
			public const int Base_Widget_AppCompat_PopupWindow = 2131230915;
			
			// aapt resource value: 2131230748
			public const int Base_Widget_AppCompat_ProgressBar = 2131230748;
			
			// aapt resource value: 2131230749
			public const int Base_Widget_AppCompat_ProgressBar_Horizontal = 2131230749;
			
			// aapt resource value: 2131230842
			public const int Base_Widget_AppCompat_RatingBar = 2131230842;
			
			// aapt resource value: 2131230859
			public const int Base_Widget_AppCompat_RatingBar_Indicator = 2131230859;
			
			// aapt resource value: 2131230860
			public const int Base_Widget_AppCompat_RatingBar_Small = 2131230860;
			
			// aapt resource value: 2131230916
			public const int Base_Widget_AppCompat_SearchView = 2131230916;
			
			// aapt resource value: 2131230917
			public const int Base_Widget_AppCompat_SearchView_ActionBar = 2131230917;
			
			// aapt resource value: 2131230843
			public const int Base_Widget_AppCompat_SeekBar = 2131230843;
			
			// aapt resource value: 2131230918
			public const int Base_Widget_AppCompat_SeekBar_Discrete = 2131230918;
			
			// aapt resource value: 2131230844
			public const int Base_Widget_AppCompat_Spinner = 2131230844;
			
			// aapt resource value: 2131230723
			public const int Base_Widget_AppCompat_Spinner_Underlined = 2131230723;
			
			// aapt resource value: 2131230845
			public const int Base_Widget_AppCompat_TextView_SpinnerItem = 2131230845;
			
			// aapt resource value: 2131230868
			public const int Base_Widget_AppCompat_Toolbar = 2131230868;
			
			// aapt resource value: 2131230846
			public const int Base_Widget_AppCompat_Toolbar_Button_Navigation = 2131230846;
			
			// aapt resource value: 2131231079
			public const int MyActionBar = 2131231079;
			
			// aapt resource value: 2131230750
			public const int Platform_AppCompat = 2131230750;
			
			// aapt resource value: 2131230751
			public const int Platform_AppCompat_Light = 2131230751;
			
			// aapt resource value: 2131230847
			public const int Platform_ThemeOverlay_AppCompat = 2131230847;
			
			// aapt resource value: 2131230848
			public const int Platform_ThemeOverlay_AppCompat_Dark = 2131230848;
			
			// aapt resource value: 2131230849
			public const int Platform_ThemeOverlay_AppCompat_Light = 2131230849;
			
			// aapt resource value: 2131230752
			public const int Platform_V11_AppCompat = 2131230752;
			
			// aapt resource value: 2131230753
			public const int Platform_V11_AppCompat_Light = 2131230753;
			
			// aapt resource value: 2131230760
			public const int Platform_V14_AppCompat = 2131230760;
			
			// aapt resource value: 2131230761
			public const int Platform_V14_AppCompat_Light = 2131230761;
			
			// aapt resource value: 2131230850
			public const int Platform_V21_AppCompat = 2131230850;
			
			// aapt resource value: 2131230851
			public const int Platform_V21_AppCompat_Light = 2131230851;
			
			// aapt resource value: 2131230863
			public const int Platform_V25_AppCompat = 2131230863;
			
			// aapt resource value: 2131230864
			public const int Platform_V25_AppCompat_Light = 2131230864;
			
			// aapt resource value: 2131230754
			public const int Platform_Widget_AppCompat_Spinner = 2131230754;
			
			// aapt resource value: 2131230763
			public const int RtlOverlay_DialogWindowTitle_AppCompat = 2131230763;
			
			// aapt resource value: 2131230764
			public const int RtlOverlay_Widget_AppCompat_ActionBar_TitleItem = 2131230764;
			
			// aapt resource value: 2131230765
			public const int RtlOverlay_Widget_AppCompat_DialogTitle_Icon = 2131230765;
			
			// aapt resource value: 2131230766
			public const int RtlOverlay_Widget_AppCompat_PopupMenuItem = 2131230766;
			
			// aapt resource value: 2131230767
			public const int RtlOverlay_Widget_AppCompat_PopupMenuItem_InternalGroup = 2131230767;
			
			// aapt resource value: 2131230768
			public const int RtlOverlay_Widget_AppCompat_PopupMenuItem_Text = 2131230768;
			
			// aapt resource value: 2131230769
			public const int RtlOverlay_Widget_AppCompat_Search_DropDown = 2131230769;
			
			// aapt resource value: 2131230770
			public const int RtlOverlay_Widget_AppCompat_Search_DropDown_Icon1 = 2131230770;
			
			// aapt resource value: 2131230771
			public const int RtlOverlay_Widget_AppCompat_Search_DropDown_Icon2 = 2131230771;
			
			// aapt resource value: 2131230772
			public const int RtlOverlay_Widget_AppCompat_Search_DropDown_Query = 2131230772;
			
			// aapt resource value: 2131230773
			public const int RtlOverlay_Widget_AppCompat_Search_DropDown_Text = 2131230773;
			
			// aapt resource value: 2131230774
			public const int RtlOverlay_Widget_AppCompat_SearchView_MagIcon = 2131230774;
			
			// aapt resource value: 2131230775
			public const int RtlUnderlay_Widget_AppCompat_ActionButton = 2131230775;
			
			// aapt resource value: 2131230776
			public const int RtlUnderlay_Widget_AppCompat_ActionButton_Overflow = 2131230776;
			
			// aapt resource value: 2131231076
			public const int TextAppearance = 2131231076;
			
			// aapt resource value: 2131230919
			public const int TextAppearance_AppCompat = 2131230919;
			
			// aapt resource value: 2131230920
			public const int TextAppearance_AppCompat_Body1 = 2131230920;
			
			// aapt resource value: 2131230921
			public const int TextAppearance_AppCompat_Body2 = 2131230921;
			
			// aapt resource value: 2131230922
			public const int TextAppearance_AppCompat_Button = 2131230922;
			
			// aapt resource value: 2131230923
			public const int TextAppearance_AppCompat_Caption = 2131230923;
			
			// aapt resource value: 2131230924
			public const int TextAppearance_AppCompat_Display1 = 2131230924;
			
			// aapt resource value: 2131230925
			public const int TextAppearance_AppCompat_Display2 = 2131230925;
			
			// aapt resource value: 2131230926
			public const int TextAppearance_AppCompat_Display3 = 2131230926;
			
			// aapt resource value: 2131230927
			public const int TextAppearance_AppCompat_Display4 = 2131230927;
			
			// aapt resource value: 2131230928
			public const int TextAppearance_AppCompat_Headline = 2131230928;
			
			// aapt resource value: 2131230929
			public const int TextAppearance_AppCompat_Inverse = 2131230929;
			
			// aapt resource value: 2131230930
			public const int TextAppearance_AppCompat_Large = 2131230930;
			
			// aapt resource value: 2131230931
			public const int TextAppearance_AppCompat_Large_Inverse = 2131230931;
			
			// aapt resource value: 2131230932
			public const int TextAppearance_AppCompat_Light_SearchResult_Subtitle = 2131230932;
			
			// aapt resource value: 2131230933
			public const int TextAppearance_AppCompat_Light_SearchResult_Title = 2131230933;
			
			// aapt resource value: 2131230934
			public const int TextAppearance_AppCompat_Light_Widget_PopupMenu_Large = 2131230934;
			
			// aapt resource value: 2131230935
			public const int TextAppearance_AppCompat_Light_Widget_PopupMenu_Small = 2131230935;
			
			// aapt resource value: 2131230936
			public const int TextAppearance_AppCompat_Medium = 2131230936;
			
			// aapt resource value: 2131230937
			public const int TextAppearance_AppCompat_Medium_Inverse = 2131230937;
			
			// aapt resource value: 2131230938
			public const int TextAppearance_AppCompat_Menu = 2131230938;
			
			// aapt resource value: 2131230939
			public const int TextAppearance_AppCompat_SearchResult_Subtitle = 2131230939;
			
			// aapt resource value: 2131230940
			public const int TextAppearance_AppCompat_SearchResult_Title = 2131230940;
			
			// aapt resource value: 2131230941
			public const int TextAppearance_AppCompat_Small = 2131230941;
			
			// aapt resource value: 2131230942
			public const int TextAppearance_AppCompat_Small_Inverse = 2131230942;
			
			// aapt resource value: 2131230943
			public const int TextAppearance_AppCompat_Subhead = 2131230943;
			
			// aapt resource value: 2131230944
			public const int TextAppearance_AppCompat_Subhead_Inverse = 2131230944;
			
			// aapt resource value: 2131230945
			public const int TextAppearance_AppCompat_Title = 2131230945;
			
			// aapt resource value: 2131230946
			public const int TextAppearance_AppCompat_Title_Inverse = 2131230946;
			
			// aapt resource value: 2131230762
			public const int TextAppearance_AppCompat_Tooltip = 2131230762;
			
			// aapt resource value: 2131230947
			public const int TextAppearance_AppCompat_Widget_ActionBar_Menu = 2131230947;
			
			// aapt resource value: 2131230948
			public const int TextAppearance_AppCompat_Widget_ActionBar_Subtitle = 2131230948;
			
			// aapt resource value: 2131230949
			public const int TextAppearance_AppCompat_Widget_ActionBar_Subtitle_Inverse = 2131230949;
			
			// aapt resource value: 2131230950
			public const int TextAppearance_AppCompat_Widget_ActionBar_Title = 2131230950;
			
			// aapt resource value: 2131230951
			public const int TextAppearance_AppCompat_Widget_ActionBar_Title_Inverse = 2131230951;
			
			// aapt resource value: 2131230952
			public const int TextAppearance_AppCompat_Widget_ActionMode_Subtitle = 2131230952;
			
			// aapt resource value: 2131230953
			public const int TextAppearance_AppCompat_Widget_ActionMode_Subtitle_Inverse = 2131230953;
			
			// aapt resource value: 2131230954
			public const int TextAppearance_AppCompat_Widget_ActionMode_Title = 2131230954;
			
			// aapt resource value: 2131230955
			public const int TextAppearance_AppCompat_Widget_ActionMode_Title_Inverse = 2131230955;
			
			// aapt resource value: 2131230956
			public const int TextAppearance_AppCompat_Widget_Button = 2131230956;
			
			// aapt resource value: 2131230957
			public const int TextAppearance_AppCompat_Widget_Button_Borderless_Colored = 2131230957;
			
			// aapt resource value: 2131230958
			public const int TextAppearance_AppCompat_Widget_Button_Colored = 2131230958;
			
			// aapt resource value: 2131230959
			public const int TextAppearance_AppCompat_Widget_Button_Inverse = 2131230959;
			
			// aapt resource value: 2131230960
			public const int TextAppearance_AppCompat_Widget_DropDownItem = 2131230960;
			
			// aapt resource value: 2131230961
			public const int TextAppearance_AppCompat_Widget_PopupMenu_Header = 2131230961;
			
			// aapt resource value: 2131230962
			public const int TextAppearance_AppCompat_Widget_PopupMenu_Large = 2131230962;
			
			// aapt resource value: 2131230963
			public const int TextAppearance_AppCompat_Widget_PopupMenu_Small = 2131230963;
			
			// aapt resource value: 2131230964
			public const int TextAppearance_AppCompat_Widget_Switch = 2131230964;
			
			// aapt resource value: 2131230965
			public const int TextAppearance_AppCompat_Widget_TextView_SpinnerItem = 2131230965;
			
			// aapt resource value: 2131231067
			public const int TextAppearance_Compat_Notification = 2131231067;
			
			// aapt resource value: 2131231068
			public const int TextAppearance_Compat_Notification_Info = 2131231068;
			
			// aapt resource value: 2131231062
			public const int TextAppearance_Compat_Notification_Info_Media = 2131231062;
			
			// aapt resource value: 2131231073
			public const int TextAppearance_Compat_Notification_Line2 = 2131231073;
			
			// aapt resource value: 2131231066
			public const int TextAppearance_Compat_Notification_Line2_Media = 2131231066;
			
			// aapt resource value: 2131231063
			public const int TextAppearance_Compat_Notification_Media = 2131231063;
			
			// aapt resource value: 2131231069
			public const int TextAppearance_Compat_Notification_Time = 2131231069;
			
			// aapt resource value: 2131231064
			public const int TextAppearance_Compat_Notification_Time_Media = 2131231064;
			
			// aapt resource value: 2131231070
			public const int TextAppearance_Compat_Notification_Title = 2131231070;
			
			// aapt resource value: 2131231065
			public const int TextAppearance_Compat_Notification_Title_Media = 2131231065;
			
			// aapt resource value: 2131230966
			public const int TextAppearance_Widget_AppCompat_ExpandedMenu_Item = 2131230966;
			
			// aapt resource value: 2131230967
			public const int TextAppearance_Widget_AppCompat_Toolbar_Subtitle = 2131230967;
			
			// aapt resource value: 2131230968
			public const int TextAppearance_Widget_AppCompat_Toolbar_Title = 2131230968;
			
			// aapt resource value: 2131230969
			public const int Theme_AppCompat = 2131230969;
			
			// aapt resource value: 2131230970
			public const int Theme_AppCompat_CompactMenu = 2131230970;
			
			// aapt resource value: 2131230724
			public const int Theme_AppCompat_DayNight = 2131230724;
			
			// aapt resource value: 2131230725
			public const int Theme_AppCompat_DayNight_DarkActionBar = 2131230725;
			
			// aapt resource value: 2131230726
			public const int Theme_AppCompat_DayNight_Dialog = 2131230726;
			
			// aapt resource value: 2131230727
			public const int Theme_AppCompat_DayNight_Dialog_Alert = 2131230727;
			
			// aapt resource value: 2131230728
			public const int Theme_AppCompat_DayNight_Dialog_MinWidth = 2131230728;
			
			// aapt resource value: 2131230729
			public const int Theme_AppCompat_DayNight_DialogWhenLarge = 2131230729;
			
			// aapt resource value: 2131230730
			public const int Theme_AppCompat_DayNight_NoActionBar = 2131230730;
			
			// aapt resource value: 2131230971
			public const int Theme_AppCompat_Dialog = 2131230971;
			
			// aapt resource value: 2131230972
			public const int Theme_AppCompat_Dialog_Alert = 2131230972;
			
			// aapt resource value: 2131230973
			public const int Theme_AppCompat_Dialog_MinWidth = 2131230973;
			
			// aapt resource value: 2131230974
			public const int Theme_AppCompat_DialogWhenLarge = 2131230974;
			
			// aapt resource value: 2131230975
			public const int Theme_AppCompat_Light = 2131230975;
			
			// aapt resource value: 2131230976
			public const int Theme_AppCompat_Light_DarkActionBar = 2131230976;
			
			// aapt resource value: 2131230977
			public const int Theme_AppCompat_Light_Dialog = 2131230977;
			
			// aapt resource value: 2131230978
			public const int Theme_AppCompat_Light_Dialog_Alert = 2131230978;
			
			// aapt resource value: 2131230979
			public const int Theme_AppCompat_Light_Dialog_MinWidth = 2131230979;
			
			// aapt resource value: 2131230980
			public const int Theme_AppCompat_Light_DialogWhenLarge = 2131230980;
			
			// aapt resource value: 2131230981
			public const int Theme_AppCompat_Light_NoActionBar = 2131230981;
			
			// aapt resource value: 2131230982
			public const int Theme_AppCompat_NoActionBar = 2131230982;
			
			// aapt resource value: 2131231074
			public const int Theme_AppTheme = 2131231074;
			
			// aapt resource value: 2131231077
			public const int Theme_Main = 2131231077;
			
			// aapt resource value: 2131231078
			public const int Theme_Menus = 2131231078;
			
			// aapt resource value: 2131231075
			public const int Theme_Splash = 2131231075;
			
			// aapt resource value: 2131230983
			public const int ThemeOverlay_AppCompat = 2131230983;
			
			// aapt resource value: 2131230984
			public const int ThemeOverlay_AppCompat_ActionBar = 2131230984;
			
			// aapt resource value: 2131230985
			public const int ThemeOverlay_AppCompat_Dark = 2131230985;
			
			// aapt resource value: 2131230986
			public const int ThemeOverlay_AppCompat_Dark_ActionBar = 2131230986;
			
			// aapt resource value: 2131230987
			public const int ThemeOverlay_AppCompat_Dialog = 2131230987;
			
			// aapt resource value: 2131230988
			public const int ThemeOverlay_AppCompat_Dialog_Alert = 2131230988;
			
			// aapt resource value: 2131230989
			public const int ThemeOverlay_AppCompat_Light = 2131230989;
			
			// aapt resource value: 2131230990
			public const int Widget_AppCompat_ActionBar = 2131230990;
			
			// aapt resource value: 2131230991
			public const int Widget_AppCompat_ActionBar_Solid = 2131230991;
			
			// aapt resource value: 2131230992
			public const int Widget_AppCompat_ActionBar_TabBar = 2131230992;
			
			// aapt resource value: 2131230993
			public const int Widget_AppCompat_ActionBar_TabText = 2131230993;
			
			// aapt resource value: 2131230994
			public const int Widget_AppCompat_ActionBar_TabView = 2131230994;
			
			// aapt resource value: 2131230995
			public const int Widget_AppCompat_ActionButton = 2131230995;
			
			// aapt resource value: 2131230996
			public const int Widget_AppCompat_ActionButton_CloseMode = 2131230996;
			
			// aapt resource value: 2131230997
			public const int Widget_AppCompat_ActionButton_Overflow = 2131230997;
			
			// aapt resource value: 2131230998
			public const int Widget_AppCompat_ActionMode = 2131230998;
			
			// aapt resource value: 2131230999
			public const int Widget_AppCompat_ActivityChooserView = 2131230999;
			
			// aapt resource value: 2131231000
			public const int Widget_AppCompat_AutoCompleteTextView = 2131231000;
			
			// aapt resource value: 2131231001
			public const int Widget_AppCompat_Button = 2131231001;
			
			// aapt resource value: 2131231002
			public const int Widget_AppCompat_Button_Borderless = 2131231002;
			
			// aapt resource value: 2131231003
			public const int Widget_AppCompat_Button_Borderless_Colored = 2131231003;
			
			// aapt resource value: 2131231004
			public const int Widget_AppCompat_Button_ButtonBar_AlertDialog = 2131231004;
			
			// aapt resource value: 2131231005
			public const int Widget_AppCompat_Button_Colored = 2131231005;
			
			// aapt resource value: 2131231006
			public const int Widget_AppCompat_Button_Small = 2131231006;
			
			// aapt resource value: 2131231007
			public const int Widget_AppCompat_ButtonBar = 2131231007;
			
			// aapt resource value: 2131231008
			public const int Widget_AppCompat_ButtonBar_AlertDialog = 2131231008;
			
			// aapt resource value: 2131231009
			public const int Widget_AppCompat_CompoundButton_CheckBox = 2131231009;
			
			// aapt resource value: 2131231010
			public const int Widget_AppCompat_CompoundButton_RadioButton = 2131231010;
			
			// aapt resource value: 2131231011
			public const int Widget_AppCompat_CompoundButton_Switch = 2131231011;
			
			// aapt resource value: 2131231012
			public const int Widget_AppCompat_DrawerArrowToggle = 2131231012;
			
			// aapt resource value: 2131231013
			public const int Widget_AppCompat_DropDownItem_Spinner = 2131231013;
			
			// aapt resource value: 2131231014
			public const int Widget_AppCompat_EditText = 2131231014;
			
			// aapt resource value: 2131231015
			public const int Widget_AppCompat_ImageButton = 2131231015;
			
			// aapt resource value: 2131231016
			public const int Widget_AppCompat_Light_ActionBar = 2131231016;
			
			// aapt resource value: 2131231017
			public const int Widget_AppCompat_Light_ActionBar_Solid = 2131231017;
			
			// aapt resource value: 2131231018
			public const int Widget_AppCompat_Light_ActionBar_Solid_Inverse = 2131231018;
			
			// aapt resource value: 2131231019
			public const int Widget_AppCompat_Light_ActionBar_TabBar = 2131231019;
			
			// aapt resource value: 2131231020
			public const int Widget_AppCompat_Light_ActionBar_TabBar_Inverse = 2131231020;
			
			// aapt resource value: 2131231021
			public const int Widget_AppCompat_Light_ActionBar_TabText = 2131231021;
			
			// aapt resource value: 2131231022
			public const int Widget_AppCompat_Light_ActionBar_TabText_Inverse = 2131231022;
			
			// aapt resource value: 2131231023
			public const int Widget_AppCompat_Light_ActionBar_TabView = 2131231023;
			
			// aapt resource value: 2131231024
			public const int Widget_AppCompat_Light_ActionBar_TabView_Inverse = 2131231024;
			
			// aapt resource value: 2131231025
			public const int Widget_AppCompat_Light_ActionButton = 2131231025;
			
			// aapt resource value: 2131231026
			public const int Widget_AppCompat_Light_ActionButton_CloseMode = 2131231026;
			
			// aapt resource value: 2131231027
			public const int Widget_AppCompat_Light_ActionButton_Overflow = 2131231027;
			
			// aapt resource value: 2131231028
			public const int Widget_AppCompat_Light_ActionMode_Inverse = 2131231028;
			
			// aapt resource value: 2131231029
			public const int Widget_AppCompat_Light_ActivityChooserView = 2131231029;
			
			// aapt resource value: 2131231030
			public const int Widget_AppCompat_Light_AutoCompleteTextView = 2131231030;
			
			// aapt resource value: 2131231031
			public const int Widget_AppCompat_Light_DropDownItem_Spinner = 2131231031;
			
			// aapt resource value: 2131231032
			public const int Widget_AppCompat_Light_ListPopupWindow = 2131231032;
			
			// aapt resource value: 2131231033
			public const int Widget_AppCompat_Light_ListView_DropDown = 2131231033;
			
			// aapt resource value: 2131231034
			public const int Widget_AppCompat_Light_PopupMenu = 2131231034;
			
			// aapt resource value: 2131231035
			public const int Widget_AppCompat_Light_PopupMenu_Overflow = 2131231035;
			
			// aapt resource value: 2131231036
			public const int Widget_AppCompat_Light_SearchView = 2131231036;
			
			// aapt resource value: 2131231037
			public const int Widget_AppCompat_Light_Spinner_DropDown_ActionBar = 2131231037;
			
			// aapt resource value: 2131231038
			public const int Widget_AppCompat_ListMenuView = 2131231038;
			
			// aapt resource value: 2131231039
			public const int Widget_AppCompat_ListPopupWindow = 2131231039;
			
			// aapt resource value: 2131231040
			public const int Widget_AppCompat_ListView = 2131231040;
			
			// aapt resource value: 2131231041
			public const int Widget_AppCompat_ListView_DropDown = 2131231041;
			
			// aapt resource value: 2131231042
			public const int Widget_AppCompat_ListView_Menu = 2131231042;
			
			// aapt resource value: 2131231043
			public const int Widget_AppCompat_PopupMenu = 2131231043;
			
			// aapt resource value: 2131231044
			public const int Widget_AppCompat_PopupMenu_Overflow = 2131231044;
			
			// aapt resource value: 2131231045
			public const int Widget_AppCompat_PopupWindow = 2131231045;
			
			// aapt resource value: 2131231046
			public const int Widget_AppCompat_ProgressBar = 2131231046;
			
			// aapt resource value: 2131231047
			public const int Widget_AppCompat_ProgressBar_Horizontal = 2131231047;
			
			// aapt resource value: 2131231048
			public const int Widget_AppCompat_RatingBar = 2131231048;
			
			// aapt resource value: 2131231049
			public const int Widget_AppCompat_RatingBar_Indicator = 2131231049;
			
			// aapt resource value: 2131231050
			public const int Widget_AppCompat_RatingBar_Small = 2131231050;
			
			// aapt resource value: 2131231051
			public const int Widget_AppCompat_SearchView = 2131231051;
			
			// aapt resource value: 2131231052
			public const int Widget_AppCompat_SearchView_ActionBar = 2131231052;
			
			// aapt resource value: 2131231053
			public const int Widget_AppCompat_SeekBar = 2131231053;
			
			// aapt resource value: 2131231054
			public const int Widget_AppCompat_SeekBar_Discrete = 2131231054;
			
			// aapt resource value: 2131231055
			public const int Widget_AppCompat_Spinner = 2131231055;
			
			// aapt resource value: 2131231056
			public const int Widget_AppCompat_Spinner_DropDown = 2131231056;
			
			// aapt resource value: 2131231057
			public const int Widget_AppCompat_Spinner_DropDown_ActionBar = 2131231057;
			
			// aapt resource value: 2131231058
			public const int Widget_AppCompat_Spinner_Underlined = 2131231058;
			
			// aapt resource value: 2131231059
			public const int Widget_AppCompat_TextView_SpinnerItem = 2131231059;
			
			// aapt resource value: 2131231060
			public const int Widget_AppCompat_Toolbar = 2131231060;
			
			// aapt resource value: 2131231061
			public const int Widget_AppCompat_Toolbar_Button_Navigation = 2131231061;
			
			// aapt resource value: 2131231071
			public const int Widget_Compat_NotificationActionContainer = 2131231071;
			
			// aapt resource value: 2131231072
			public const int Widget_Compat_NotificationActionText = 2131231072;
			
			// aapt resource value: 2131231080
			public const int button_style = 2131231080;
			
			// aapt resource value: 2131231081
			public const int button_style_small = 2131231081;
			
			// aapt resource value: 2131231084
			public const int spinnerDropDownItemStyle = 2131231084;
			
			// aapt resource value: 2131231082
			public const int spinnerItemStyle = 2131231082;
			
			// aapt resource value: 2131231083
			public const int spinnerItemStyleForms = 2131231083;
			
			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
		
		public partial class Xml {
			
			// aapt resource value: 2131034112
			public const int provider_paths = 2131034112;
			
			static Xml() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Xml() {
			}
		}
	}
}
#pragma warning restore 1591
