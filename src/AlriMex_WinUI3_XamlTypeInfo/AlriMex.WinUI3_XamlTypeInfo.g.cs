#pragma warning disable 108 // new keyword hiding
#pragma warning disable 114 // new keyword hiding
namespace AlriMex.WinUI3.AlriMex_WinUI3_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {
        private global::Microsoft.UI.Xaml.Markup.IXamlMember CreateXamlMember(string longMemberName)
        {
            XamlMember xamlMember = null;
            switch (longMemberName)
            {
                case "Microsoft.UI.Xaml.Controls.XamlControlsResources.UseCompactResources":
                    {
                        XamlUserType userType21 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.XamlControlsResources");
                        xamlMember = new XamlMember(this, "UseCompactResources", "Boolean");
                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_0_XamlControlsResources_UseCompactResources;
                        xamlMember.Setter = set_0_XamlControlsResources_UseCompactResources;
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.App_Title":
                    {
                        XamlUserType userType0 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "App_Title", "String");
                        xamlMember.Getter = get_1_StringsProvider_App_Title;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Nav_Home":
                    {
                        XamlUserType userType1 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Nav_Home", "String");
                        xamlMember.Getter = get_2_StringsProvider_Nav_Home;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Nav_Files":
                    {
                        XamlUserType userType2 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Nav_Files", "String");
                        xamlMember.Getter = get_3_StringsProvider_Nav_Files;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Nav_Shortcuts":
                    {
                        XamlUserType userType3 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Nav_Shortcuts", "String");
                        xamlMember.Getter = get_4_StringsProvider_Nav_Shortcuts;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Settings_Title":
                    {
                        XamlUserType userType4 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Settings_Title", "String");
                        xamlMember.Getter = get_5_StringsProvider_Settings_Title;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Settings_Server":
                    {
                        XamlUserType userType5 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Settings_Server", "String");
                        xamlMember.Getter = get_6_StringsProvider_Settings_Server;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Settings_Port":
                    {
                        XamlUserType userType6 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Settings_Port", "String");
                        xamlMember.Getter = get_7_StringsProvider_Settings_Port;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Settings_Port_Tip":
                    {
                        XamlUserType userType7 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Settings_Port_Tip", "String");
                        xamlMember.Getter = get_8_StringsProvider_Settings_Port_Tip;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Settings_AutoStart":
                    {
                        XamlUserType userType8 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Settings_AutoStart", "String");
                        xamlMember.Getter = get_9_StringsProvider_Settings_AutoStart;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Settings_AutoStart_Tip":
                    {
                        XamlUserType userType9 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Settings_AutoStart_Tip", "String");
                        xamlMember.Getter = get_10_StringsProvider_Settings_AutoStart_Tip;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Settings_RequireCode":
                    {
                        XamlUserType userType10 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Settings_RequireCode", "String");
                        xamlMember.Getter = get_11_StringsProvider_Settings_RequireCode;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Settings_RequireCode_Tip":
                    {
                        XamlUserType userType11 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Settings_RequireCode_Tip", "String");
                        xamlMember.Getter = get_12_StringsProvider_Settings_RequireCode_Tip;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Settings_App":
                    {
                        XamlUserType userType12 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Settings_App", "String");
                        xamlMember.Getter = get_13_StringsProvider_Settings_App;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Settings_StartWithWindows":
                    {
                        XamlUserType userType13 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Settings_StartWithWindows", "String");
                        xamlMember.Getter = get_14_StringsProvider_Settings_StartWithWindows;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Settings_StartWithWindows_Tip":
                    {
                        XamlUserType userType14 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Settings_StartWithWindows_Tip", "String");
                        xamlMember.Getter = get_15_StringsProvider_Settings_StartWithWindows_Tip;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Settings_MinimizeToTray":
                    {
                        XamlUserType userType15 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Settings_MinimizeToTray", "String");
                        xamlMember.Getter = get_16_StringsProvider_Settings_MinimizeToTray;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Settings_MinimizeToTray_Tip":
                    {
                        XamlUserType userType16 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Settings_MinimizeToTray_Tip", "String");
                        xamlMember.Getter = get_17_StringsProvider_Settings_MinimizeToTray_Tip;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Settings_Clipboard":
                    {
                        XamlUserType userType17 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Settings_Clipboard", "String");
                        xamlMember.Getter = get_18_StringsProvider_Settings_Clipboard;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Settings_Clipboard_Tip":
                    {
                        XamlUserType userType18 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Settings_Clipboard_Tip", "String");
                        xamlMember.Getter = get_19_StringsProvider_Settings_Clipboard_Tip;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Settings_Personalization":
                    {
                        XamlUserType userType19 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Settings_Personalization", "String");
                        xamlMember.Getter = get_20_StringsProvider_Settings_Personalization;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Settings_Theme":
                    {
                        XamlUserType userType20 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Settings_Theme", "String");
                        xamlMember.Getter = get_21_StringsProvider_Settings_Theme;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Settings_Theme_Tip":
                    {
                        XamlUserType userType22 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Settings_Theme_Tip", "String");
                        xamlMember.Getter = get_22_StringsProvider_Settings_Theme_Tip;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Settings_Theme_System":
                    {
                        XamlUserType userType23 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Settings_Theme_System", "String");
                        xamlMember.Getter = get_23_StringsProvider_Settings_Theme_System;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Settings_Theme_Light":
                    {
                        XamlUserType userType24 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Settings_Theme_Light", "String");
                        xamlMember.Getter = get_24_StringsProvider_Settings_Theme_Light;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Settings_Theme_Dark":
                    {
                        XamlUserType userType25 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Settings_Theme_Dark", "String");
                        xamlMember.Getter = get_25_StringsProvider_Settings_Theme_Dark;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Settings_Language":
                    {
                        XamlUserType userType26 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Settings_Language", "String");
                        xamlMember.Getter = get_26_StringsProvider_Settings_Language;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Settings_Language_Tip":
                    {
                        XamlUserType userType27 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Settings_Language_Tip", "String");
                        xamlMember.Getter = get_27_StringsProvider_Settings_Language_Tip;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Settings_Language_zhCN":
                    {
                        XamlUserType userType28 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Settings_Language_zhCN", "String");
                        xamlMember.Getter = get_28_StringsProvider_Settings_Language_zhCN;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Settings_Language_enUS":
                    {
                        XamlUserType userType29 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Settings_Language_enUS", "String");
                        xamlMember.Getter = get_29_StringsProvider_Settings_Language_enUS;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Settings_Language_zhTW":
                    {
                        XamlUserType userType30 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Settings_Language_zhTW", "String");
                        xamlMember.Getter = get_30_StringsProvider_Settings_Language_zhTW;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Settings_Language_jaJP":
                    {
                        XamlUserType userType31 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Settings_Language_jaJP", "String");
                        xamlMember.Getter = get_31_StringsProvider_Settings_Language_jaJP;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Settings_Accent":
                    {
                        XamlUserType userType32 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Settings_Accent", "String");
                        xamlMember.Getter = get_32_StringsProvider_Settings_Accent;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Settings_Accent_Tip":
                    {
                        XamlUserType userType33 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Settings_Accent_Tip", "String");
                        xamlMember.Getter = get_33_StringsProvider_Settings_Accent_Tip;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Settings_Animations":
                    {
                        XamlUserType userType34 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Settings_Animations", "String");
                        xamlMember.Getter = get_34_StringsProvider_Settings_Animations;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Settings_Animations_Tip":
                    {
                        XamlUserType userType35 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Settings_Animations_Tip", "String");
                        xamlMember.Getter = get_35_StringsProvider_Settings_Animations_Tip;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Settings_Transparency":
                    {
                        XamlUserType userType36 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Settings_Transparency", "String");
                        xamlMember.Getter = get_36_StringsProvider_Settings_Transparency;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Settings_Transparency_Tip":
                    {
                        XamlUserType userType37 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Settings_Transparency_Tip", "String");
                        xamlMember.Getter = get_37_StringsProvider_Settings_Transparency_Tip;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Settings_AlwaysOnTop":
                    {
                        XamlUserType userType38 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Settings_AlwaysOnTop", "String");
                        xamlMember.Getter = get_38_StringsProvider_Settings_AlwaysOnTop;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Settings_AlwaysOnTop_Tip":
                    {
                        XamlUserType userType39 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Settings_AlwaysOnTop_Tip", "String");
                        xamlMember.Getter = get_39_StringsProvider_Settings_AlwaysOnTop_Tip;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Settings_WindowSize":
                    {
                        XamlUserType userType40 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Settings_WindowSize", "String");
                        xamlMember.Getter = get_40_StringsProvider_Settings_WindowSize;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Settings_WindowSize_Tip":
                    {
                        XamlUserType userType41 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Settings_WindowSize_Tip", "String");
                        xamlMember.Getter = get_41_StringsProvider_Settings_WindowSize_Tip;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Settings_WindowSize_Compact":
                    {
                        XamlUserType userType42 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Settings_WindowSize_Compact", "String");
                        xamlMember.Getter = get_42_StringsProvider_Settings_WindowSize_Compact;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Settings_WindowSize_Standard":
                    {
                        XamlUserType userType43 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Settings_WindowSize_Standard", "String");
                        xamlMember.Getter = get_43_StringsProvider_Settings_WindowSize_Standard;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Settings_WindowSize_Large":
                    {
                        XamlUserType userType44 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Settings_WindowSize_Large", "String");
                        xamlMember.Getter = get_44_StringsProvider_Settings_WindowSize_Large;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Settings_Files":
                    {
                        XamlUserType userType45 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Settings_Files", "String");
                        xamlMember.Getter = get_45_StringsProvider_Settings_Files;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Settings_FileSavePath":
                    {
                        XamlUserType userType46 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Settings_FileSavePath", "String");
                        xamlMember.Getter = get_46_StringsProvider_Settings_FileSavePath;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Settings_FileSavePath_Tip":
                    {
                        XamlUserType userType47 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Settings_FileSavePath_Tip", "String");
                        xamlMember.Getter = get_47_StringsProvider_Settings_FileSavePath_Tip;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Settings_Browse":
                    {
                        XamlUserType userType48 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Settings_Browse", "String");
                        xamlMember.Getter = get_48_StringsProvider_Settings_Browse;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Settings_OpenAfterUpload":
                    {
                        XamlUserType userType49 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Settings_OpenAfterUpload", "String");
                        xamlMember.Getter = get_49_StringsProvider_Settings_OpenAfterUpload;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Settings_OpenAfterUpload_Tip":
                    {
                        XamlUserType userType50 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Settings_OpenAfterUpload_Tip", "String");
                        xamlMember.Getter = get_50_StringsProvider_Settings_OpenAfterUpload_Tip;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Settings_About":
                    {
                        XamlUserType userType51 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Settings_About", "String");
                        xamlMember.Getter = get_51_StringsProvider_Settings_About;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Settings_Version":
                    {
                        XamlUserType userType52 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Settings_Version", "String");
                        xamlMember.Getter = get_52_StringsProvider_Settings_Version;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Settings_OfficialSite":
                    {
                        XamlUserType userType53 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Settings_OfficialSite", "String");
                        xamlMember.Getter = get_53_StringsProvider_Settings_OfficialSite;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Settings_AuthorHome":
                    {
                        XamlUserType userType54 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Settings_AuthorHome", "String");
                        xamlMember.Getter = get_54_StringsProvider_Settings_AuthorHome;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Common_Name":
                    {
                        XamlUserType userType55 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Common_Name", "String");
                        xamlMember.Getter = get_55_StringsProvider_Common_Name;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Common_Description":
                    {
                        XamlUserType userType56 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Common_Description", "String");
                        xamlMember.Getter = get_56_StringsProvider_Common_Description;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Shortcuts_Name_Placeholder":
                    {
                        XamlUserType userType57 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Shortcuts_Name_Placeholder", "String");
                        xamlMember.Getter = get_57_StringsProvider_Shortcuts_Name_Placeholder;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Shortcuts_Description_Placeholder":
                    {
                        XamlUserType userType58 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Shortcuts_Description_Placeholder", "String");
                        xamlMember.Getter = get_58_StringsProvider_Shortcuts_Description_Placeholder;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Shortcuts_Key":
                    {
                        XamlUserType userType59 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Shortcuts_Key", "String");
                        xamlMember.Getter = get_59_StringsProvider_Shortcuts_Key;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Shortcuts_Key_Placeholder":
                    {
                        XamlUserType userType60 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Shortcuts_Key_Placeholder", "String");
                        xamlMember.Getter = get_60_StringsProvider_Shortcuts_Key_Placeholder;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Shortcuts_ResetConfirmTitle":
                    {
                        XamlUserType userType61 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Shortcuts_ResetConfirmTitle", "String");
                        xamlMember.Getter = get_61_StringsProvider_Shortcuts_ResetConfirmTitle;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Shortcuts_ResetConfirmContent":
                    {
                        XamlUserType userType62 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Shortcuts_ResetConfirmContent", "String");
                        xamlMember.Getter = get_62_StringsProvider_Shortcuts_ResetConfirmContent;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Files_Title":
                    {
                        XamlUserType userType63 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Files_Title", "String");
                        xamlMember.Getter = get_63_StringsProvider_Files_Title;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Files_NewFolder":
                    {
                        XamlUserType userType64 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Files_NewFolder", "String");
                        xamlMember.Getter = get_64_StringsProvider_Files_NewFolder;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Files_Copy":
                    {
                        XamlUserType userType65 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Files_Copy", "String");
                        xamlMember.Getter = get_65_StringsProvider_Files_Copy;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Files_Cut":
                    {
                        XamlUserType userType66 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Files_Cut", "String");
                        xamlMember.Getter = get_66_StringsProvider_Files_Cut;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Files_Paste":
                    {
                        XamlUserType userType67 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Files_Paste", "String");
                        xamlMember.Getter = get_67_StringsProvider_Files_Paste;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Files_Delete":
                    {
                        XamlUserType userType68 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Files_Delete", "String");
                        xamlMember.Getter = get_68_StringsProvider_Files_Delete;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Files_Empty":
                    {
                        XamlUserType userType69 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Files_Empty", "String");
                        xamlMember.Getter = get_69_StringsProvider_Files_Empty;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Files_Empty_Tip":
                    {
                        XamlUserType userType70 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Files_Empty_Tip", "String");
                        xamlMember.Getter = get_70_StringsProvider_Files_Empty_Tip;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Files_Back":
                    {
                        XamlUserType userType71 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Files_Back", "String");
                        xamlMember.Getter = get_71_StringsProvider_Files_Back;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Files_Forward":
                    {
                        XamlUserType userType72 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Files_Forward", "String");
                        xamlMember.Getter = get_72_StringsProvider_Files_Forward;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Files_Up":
                    {
                        XamlUserType userType73 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Files_Up", "String");
                        xamlMember.Getter = get_73_StringsProvider_Files_Up;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Files_Refresh":
                    {
                        XamlUserType userType74 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Files_Refresh", "String");
                        xamlMember.Getter = get_74_StringsProvider_Files_Refresh;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Files_ToggleView":
                    {
                        XamlUserType userType75 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Files_ToggleView", "String");
                        xamlMember.Getter = get_75_StringsProvider_Files_ToggleView;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Files_Col_Name":
                    {
                        XamlUserType userType76 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Files_Col_Name", "String");
                        xamlMember.Getter = get_76_StringsProvider_Files_Col_Name;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Files_Col_Modified":
                    {
                        XamlUserType userType77 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Files_Col_Modified", "String");
                        xamlMember.Getter = get_77_StringsProvider_Files_Col_Modified;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Files_Col_Type":
                    {
                        XamlUserType userType78 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Files_Col_Type", "String");
                        xamlMember.Getter = get_78_StringsProvider_Files_Col_Type;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Files_Col_Size":
                    {
                        XamlUserType userType79 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Files_Col_Size", "String");
                        xamlMember.Getter = get_79_StringsProvider_Files_Col_Size;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Home_Title":
                    {
                        XamlUserType userType80 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Home_Title", "String");
                        xamlMember.Getter = get_80_StringsProvider_Home_Title;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Home_Subtitle":
                    {
                        XamlUserType userType81 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Home_Subtitle", "String");
                        xamlMember.Getter = get_81_StringsProvider_Home_Subtitle;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Home_ServerStopped":
                    {
                        XamlUserType userType82 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Home_ServerStopped", "String");
                        xamlMember.Getter = get_82_StringsProvider_Home_ServerStopped;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Home_On":
                    {
                        XamlUserType userType83 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Home_On", "String");
                        xamlMember.Getter = get_83_StringsProvider_Home_On;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Home_Off":
                    {
                        XamlUserType userType84 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Home_Off", "String");
                        xamlMember.Getter = get_84_StringsProvider_Home_Off;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Home_CopyUrl":
                    {
                        XamlUserType userType85 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Home_CopyUrl", "String");
                        xamlMember.Getter = get_85_StringsProvider_Home_CopyUrl;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Home_OpenWeb":
                    {
                        XamlUserType userType86 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Home_OpenWeb", "String");
                        xamlMember.Getter = get_86_StringsProvider_Home_OpenWeb;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Home_ScanToConnect":
                    {
                        XamlUserType userType87 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Home_ScanToConnect", "String");
                        xamlMember.Getter = get_87_StringsProvider_Home_ScanToConnect;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Home_PleaseStartServer":
                    {
                        XamlUserType userType88 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Home_PleaseStartServer", "String");
                        xamlMember.Getter = get_88_StringsProvider_Home_PleaseStartServer;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Home_ConnInfo":
                    {
                        XamlUserType userType89 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Home_ConnInfo", "String");
                        xamlMember.Getter = get_89_StringsProvider_Home_ConnInfo;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Home_ServerAddress":
                    {
                        XamlUserType userType90 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Home_ServerAddress", "String");
                        xamlMember.Getter = get_90_StringsProvider_Home_ServerAddress;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Home_VerificationCode":
                    {
                        XamlUserType userType91 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Home_VerificationCode", "String");
                        xamlMember.Getter = get_91_StringsProvider_Home_VerificationCode;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Home_ConnectedDevices":
                    {
                        XamlUserType userType92 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Home_ConnectedDevices", "String");
                        xamlMember.Getter = get_92_StringsProvider_Home_ConnectedDevices;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Home_DevicesCount":
                    {
                        XamlUserType userType93 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Home_DevicesCount", "String");
                        xamlMember.Getter = get_93_StringsProvider_Home_DevicesCount;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Home_Guide":
                    {
                        XamlUserType userType94 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Home_Guide", "String");
                        xamlMember.Getter = get_94_StringsProvider_Home_Guide;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Home_Step1":
                    {
                        XamlUserType userType95 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Home_Step1", "String");
                        xamlMember.Getter = get_95_StringsProvider_Home_Step1;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Home_Step1_Tip":
                    {
                        XamlUserType userType96 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Home_Step1_Tip", "String");
                        xamlMember.Getter = get_96_StringsProvider_Home_Step1_Tip;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Home_Step2":
                    {
                        XamlUserType userType97 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Home_Step2", "String");
                        xamlMember.Getter = get_97_StringsProvider_Home_Step2;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Home_Step2_Tip":
                    {
                        XamlUserType userType98 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Home_Step2_Tip", "String");
                        xamlMember.Getter = get_98_StringsProvider_Home_Step2_Tip;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Home_Step3":
                    {
                        XamlUserType userType99 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Home_Step3", "String");
                        xamlMember.Getter = get_99_StringsProvider_Home_Step3;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Home_Step3_Tip":
                    {
                        XamlUserType userType100 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Home_Step3_Tip", "String");
                        xamlMember.Getter = get_100_StringsProvider_Home_Step3_Tip;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Home_Step4":
                    {
                        XamlUserType userType101 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Home_Step4", "String");
                        xamlMember.Getter = get_101_StringsProvider_Home_Step4;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Home_Step4_Tip":
                    {
                        XamlUserType userType102 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Home_Step4_Tip", "String");
                        xamlMember.Getter = get_102_StringsProvider_Home_Step4_Tip;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Shortcuts_Title":
                    {
                        XamlUserType userType103 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Shortcuts_Title", "String");
                        xamlMember.Getter = get_103_StringsProvider_Shortcuts_Title;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Shortcuts_Custom":
                    {
                        XamlUserType userType104 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Shortcuts_Custom", "String");
                        xamlMember.Getter = get_104_StringsProvider_Shortcuts_Custom;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Shortcuts_Total":
                    {
                        XamlUserType userType105 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Shortcuts_Total", "String");
                        xamlMember.Getter = get_105_StringsProvider_Shortcuts_Total;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Shortcuts_Add":
                    {
                        XamlUserType userType106 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Shortcuts_Add", "String");
                        xamlMember.Getter = get_106_StringsProvider_Shortcuts_Add;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Shortcuts_Empty":
                    {
                        XamlUserType userType107 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Shortcuts_Empty", "String");
                        xamlMember.Getter = get_107_StringsProvider_Shortcuts_Empty;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Shortcuts_Empty_Tip":
                    {
                        XamlUserType userType108 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Shortcuts_Empty_Tip", "String");
                        xamlMember.Getter = get_108_StringsProvider_Shortcuts_Empty_Tip;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Shortcuts_Enabled":
                    {
                        XamlUserType userType109 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Shortcuts_Enabled", "String");
                        xamlMember.Getter = get_109_StringsProvider_Shortcuts_Enabled;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Shortcuts_Disabled":
                    {
                        XamlUserType userType110 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Shortcuts_Disabled", "String");
                        xamlMember.Getter = get_110_StringsProvider_Shortcuts_Disabled;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Shortcuts_Edit":
                    {
                        XamlUserType userType111 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Shortcuts_Edit", "String");
                        xamlMember.Getter = get_111_StringsProvider_Shortcuts_Edit;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Shortcuts_Delete":
                    {
                        XamlUserType userType112 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Shortcuts_Delete", "String");
                        xamlMember.Getter = get_112_StringsProvider_Shortcuts_Delete;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Shortcuts_ConfirmDeleteTitle":
                    {
                        XamlUserType userType113 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Shortcuts_ConfirmDeleteTitle", "String");
                        xamlMember.Getter = get_113_StringsProvider_Shortcuts_ConfirmDeleteTitle;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Shortcuts_ConfirmDeleteContent":
                    {
                        XamlUserType userType114 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Shortcuts_ConfirmDeleteContent", "String");
                        xamlMember.Getter = get_114_StringsProvider_Shortcuts_ConfirmDeleteContent;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Common_OK":
                    {
                        XamlUserType userType115 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Common_OK", "String");
                        xamlMember.Getter = get_115_StringsProvider_Common_OK;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Services.StringsProvider.Common_Cancel":
                    {
                        XamlUserType userType116 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Services.StringsProvider");
                        xamlMember = new XamlMember(this, "Common_Cancel", "String");
                        xamlMember.Getter = get_116_StringsProvider_Common_Cancel;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.IsBackButtonVisible":
                    {
                        XamlUserType userType117 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                        xamlMember = new XamlMember(this, "IsBackButtonVisible", "Microsoft.UI.Xaml.Controls.NavigationViewBackButtonVisible");
                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_117_NavigationView_IsBackButtonVisible;
                        xamlMember.Setter = set_117_NavigationView_IsBackButtonVisible;
                    }
                    break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.IsSettingsVisible":
                    {
                        XamlUserType userType118 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                        xamlMember = new XamlMember(this, "IsSettingsVisible", "Boolean");
                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_118_NavigationView_IsSettingsVisible;
                        xamlMember.Setter = set_118_NavigationView_IsSettingsVisible;
                    }
                    break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.PaneDisplayMode":
                    {
                        XamlUserType userType119 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                        xamlMember = new XamlMember(this, "PaneDisplayMode", "Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode");
                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_119_NavigationView_PaneDisplayMode;
                        xamlMember.Setter = set_119_NavigationView_PaneDisplayMode;
                    }
                    break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.OpenPaneLength":
                    {
                        XamlUserType userType120 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                        xamlMember = new XamlMember(this, "OpenPaneLength", "Double");
                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_120_NavigationView_OpenPaneLength;
                        xamlMember.Setter = set_120_NavigationView_OpenPaneLength;
                    }
                    break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.CompactPaneLength":
                    {
                        XamlUserType userType121 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                        xamlMember = new XamlMember(this, "CompactPaneLength", "Double");
                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_121_NavigationView_CompactPaneLength;
                        xamlMember.Setter = set_121_NavigationView_CompactPaneLength;
                    }
                    break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.MenuItems":
                    {
                        XamlUserType userType122 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                        xamlMember = new XamlMember(this, "MenuItems", "System.Collections.Generic.IList`1<Object>");
                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_122_NavigationView_MenuItems;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.AlwaysShowHeader":
                    {
                        XamlUserType userType123 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                        xamlMember = new XamlMember(this, "AlwaysShowHeader", "Boolean");
                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_123_NavigationView_AlwaysShowHeader;
                        xamlMember.Setter = set_123_NavigationView_AlwaysShowHeader;
                    }
                    break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.AutoSuggestBox":
                    {
                        XamlUserType userType124 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                        xamlMember = new XamlMember(this, "AutoSuggestBox", "Microsoft.UI.Xaml.Controls.AutoSuggestBox");
                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_124_NavigationView_AutoSuggestBox;
                        xamlMember.Setter = set_124_NavigationView_AutoSuggestBox;
                    }
                    break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.CompactModeThresholdWidth":
                    {
                        XamlUserType userType125 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                        xamlMember = new XamlMember(this, "CompactModeThresholdWidth", "Double");
                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_125_NavigationView_CompactModeThresholdWidth;
                        xamlMember.Setter = set_125_NavigationView_CompactModeThresholdWidth;
                    }
                    break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.ContentOverlay":
                    {
                        XamlUserType userType126 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                        xamlMember = new XamlMember(this, "ContentOverlay", "Microsoft.UI.Xaml.UIElement");
                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_126_NavigationView_ContentOverlay;
                        xamlMember.Setter = set_126_NavigationView_ContentOverlay;
                    }
                    break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.DisplayMode":
                    {
                        XamlUserType userType127 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                        xamlMember = new XamlMember(this, "DisplayMode", "Microsoft.UI.Xaml.Controls.NavigationViewDisplayMode");
                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_127_NavigationView_DisplayMode;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.ExpandedModeThresholdWidth":
                    {
                        XamlUserType userType128 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                        xamlMember = new XamlMember(this, "ExpandedModeThresholdWidth", "Double");
                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_128_NavigationView_ExpandedModeThresholdWidth;
                        xamlMember.Setter = set_128_NavigationView_ExpandedModeThresholdWidth;
                    }
                    break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.FooterMenuItems":
                    {
                        XamlUserType userType129 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                        xamlMember = new XamlMember(this, "FooterMenuItems", "System.Collections.Generic.IList`1<Object>");
                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_129_NavigationView_FooterMenuItems;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.FooterMenuItemsSource":
                    {
                        XamlUserType userType130 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                        xamlMember = new XamlMember(this, "FooterMenuItemsSource", "Object");
                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_130_NavigationView_FooterMenuItemsSource;
                        xamlMember.Setter = set_130_NavigationView_FooterMenuItemsSource;
                    }
                    break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.Header":
                    {
                        XamlUserType userType131 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                        xamlMember = new XamlMember(this, "Header", "Object");
                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_131_NavigationView_Header;
                        xamlMember.Setter = set_131_NavigationView_Header;
                    }
                    break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.HeaderTemplate":
                    {
                        XamlUserType userType132 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                        xamlMember = new XamlMember(this, "HeaderTemplate", "Microsoft.UI.Xaml.DataTemplate");
                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_132_NavigationView_HeaderTemplate;
                        xamlMember.Setter = set_132_NavigationView_HeaderTemplate;
                    }
                    break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.IsBackEnabled":
                    {
                        XamlUserType userType133 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                        xamlMember = new XamlMember(this, "IsBackEnabled", "Boolean");
                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_133_NavigationView_IsBackEnabled;
                        xamlMember.Setter = set_133_NavigationView_IsBackEnabled;
                    }
                    break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.IsPaneOpen":
                    {
                        XamlUserType userType134 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                        xamlMember = new XamlMember(this, "IsPaneOpen", "Boolean");
                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_134_NavigationView_IsPaneOpen;
                        xamlMember.Setter = set_134_NavigationView_IsPaneOpen;
                    }
                    break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.IsPaneToggleButtonVisible":
                    {
                        XamlUserType userType135 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                        xamlMember = new XamlMember(this, "IsPaneToggleButtonVisible", "Boolean");
                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_135_NavigationView_IsPaneToggleButtonVisible;
                        xamlMember.Setter = set_135_NavigationView_IsPaneToggleButtonVisible;
                    }
                    break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.IsPaneVisible":
                    {
                        XamlUserType userType136 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                        xamlMember = new XamlMember(this, "IsPaneVisible", "Boolean");
                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_136_NavigationView_IsPaneVisible;
                        xamlMember.Setter = set_136_NavigationView_IsPaneVisible;
                    }
                    break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.IsTitleBarAutoPaddingEnabled":
                    {
                        XamlUserType userType137 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                        xamlMember = new XamlMember(this, "IsTitleBarAutoPaddingEnabled", "Boolean");
                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_137_NavigationView_IsTitleBarAutoPaddingEnabled;
                        xamlMember.Setter = set_137_NavigationView_IsTitleBarAutoPaddingEnabled;
                    }
                    break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.MenuItemContainerStyle":
                    {
                        XamlUserType userType138 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                        xamlMember = new XamlMember(this, "MenuItemContainerStyle", "Microsoft.UI.Xaml.Style");
                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_138_NavigationView_MenuItemContainerStyle;
                        xamlMember.Setter = set_138_NavigationView_MenuItemContainerStyle;
                    }
                    break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.MenuItemContainerStyleSelector":
                    {
                        XamlUserType userType139 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                        xamlMember = new XamlMember(this, "MenuItemContainerStyleSelector", "Microsoft.UI.Xaml.Controls.StyleSelector");
                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_139_NavigationView_MenuItemContainerStyleSelector;
                        xamlMember.Setter = set_139_NavigationView_MenuItemContainerStyleSelector;
                    }
                    break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.MenuItemTemplate":
                    {
                        XamlUserType userType140 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                        xamlMember = new XamlMember(this, "MenuItemTemplate", "Microsoft.UI.Xaml.DataTemplate");
                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_140_NavigationView_MenuItemTemplate;
                        xamlMember.Setter = set_140_NavigationView_MenuItemTemplate;
                    }
                    break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.MenuItemTemplateSelector":
                    {
                        XamlUserType userType141 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                        xamlMember = new XamlMember(this, "MenuItemTemplateSelector", "Microsoft.UI.Xaml.Controls.DataTemplateSelector");
                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_141_NavigationView_MenuItemTemplateSelector;
                        xamlMember.Setter = set_141_NavigationView_MenuItemTemplateSelector;
                    }
                    break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.MenuItemsSource":
                    {
                        XamlUserType userType142 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                        xamlMember = new XamlMember(this, "MenuItemsSource", "Object");
                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_142_NavigationView_MenuItemsSource;
                        xamlMember.Setter = set_142_NavigationView_MenuItemsSource;
                    }
                    break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.OverflowLabelMode":
                    {
                        XamlUserType userType143 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                        xamlMember = new XamlMember(this, "OverflowLabelMode", "Microsoft.UI.Xaml.Controls.NavigationViewOverflowLabelMode");
                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_143_NavigationView_OverflowLabelMode;
                        xamlMember.Setter = set_143_NavigationView_OverflowLabelMode;
                    }
                    break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.PaneCustomContent":
                    {
                        XamlUserType userType144 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                        xamlMember = new XamlMember(this, "PaneCustomContent", "Microsoft.UI.Xaml.UIElement");
                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_144_NavigationView_PaneCustomContent;
                        xamlMember.Setter = set_144_NavigationView_PaneCustomContent;
                    }
                    break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.PaneFooter":
                    {
                        XamlUserType userType145 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                        xamlMember = new XamlMember(this, "PaneFooter", "Microsoft.UI.Xaml.UIElement");
                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_145_NavigationView_PaneFooter;
                        xamlMember.Setter = set_145_NavigationView_PaneFooter;
                    }
                    break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.PaneHeader":
                    {
                        XamlUserType userType146 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                        xamlMember = new XamlMember(this, "PaneHeader", "Microsoft.UI.Xaml.UIElement");
                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_146_NavigationView_PaneHeader;
                        xamlMember.Setter = set_146_NavigationView_PaneHeader;
                    }
                    break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.PaneTitle":
                    {
                        XamlUserType userType147 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                        xamlMember = new XamlMember(this, "PaneTitle", "String");
                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_147_NavigationView_PaneTitle;
                        xamlMember.Setter = set_147_NavigationView_PaneTitle;
                    }
                    break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.PaneToggleButtonStyle":
                    {
                        XamlUserType userType148 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                        xamlMember = new XamlMember(this, "PaneToggleButtonStyle", "Microsoft.UI.Xaml.Style");
                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_148_NavigationView_PaneToggleButtonStyle;
                        xamlMember.Setter = set_148_NavigationView_PaneToggleButtonStyle;
                    }
                    break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.SelectedItem":
                    {
                        XamlUserType userType149 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                        xamlMember = new XamlMember(this, "SelectedItem", "Object");
                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_149_NavigationView_SelectedItem;
                        xamlMember.Setter = set_149_NavigationView_SelectedItem;
                    }
                    break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.SelectionFollowsFocus":
                    {
                        XamlUserType userType150 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                        xamlMember = new XamlMember(this, "SelectionFollowsFocus", "Microsoft.UI.Xaml.Controls.NavigationViewSelectionFollowsFocus");
                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_150_NavigationView_SelectionFollowsFocus;
                        xamlMember.Setter = set_150_NavigationView_SelectionFollowsFocus;
                    }
                    break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.SettingsItem":
                    {
                        XamlUserType userType151 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                        xamlMember = new XamlMember(this, "SettingsItem", "Object");
                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_151_NavigationView_SettingsItem;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.ShoulderNavigationEnabled":
                    {
                        XamlUserType userType152 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                        xamlMember = new XamlMember(this, "ShoulderNavigationEnabled", "Microsoft.UI.Xaml.Controls.NavigationViewShoulderNavigationEnabled");
                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_152_NavigationView_ShoulderNavigationEnabled;
                        xamlMember.Setter = set_152_NavigationView_ShoulderNavigationEnabled;
                    }
                    break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.TemplateSettings":
                    {
                        XamlUserType userType153 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                        xamlMember = new XamlMember(this, "TemplateSettings", "Microsoft.UI.Xaml.Controls.NavigationViewTemplateSettings");
                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_153_NavigationView_TemplateSettings;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "Microsoft.UI.Xaml.Controls.NavigationViewItemBase.IsSelected":
                    {
                        XamlUserType userType154 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationViewItemBase");
                        xamlMember = new XamlMember(this, "IsSelected", "Boolean");
                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_154_NavigationViewItemBase_IsSelected;
                        xamlMember.Setter = set_154_NavigationViewItemBase_IsSelected;
                    }
                    break;
                case "Microsoft.UI.Xaml.Controls.NavigationViewItem.Icon":
                    {
                        XamlUserType userType155 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationViewItem");
                        xamlMember = new XamlMember(this, "Icon", "Microsoft.UI.Xaml.Controls.IconElement");
                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_155_NavigationViewItem_Icon;
                        xamlMember.Setter = set_155_NavigationViewItem_Icon;
                    }
                    break;
                case "Microsoft.UI.Xaml.Controls.NavigationViewItem.CompactPaneLength":
                    {
                        XamlUserType userType156 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationViewItem");
                        xamlMember = new XamlMember(this, "CompactPaneLength", "Double");
                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_156_NavigationViewItem_CompactPaneLength;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "Microsoft.UI.Xaml.Controls.NavigationViewItem.HasUnrealizedChildren":
                    {
                        XamlUserType userType157 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationViewItem");
                        xamlMember = new XamlMember(this, "HasUnrealizedChildren", "Boolean");
                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_157_NavigationViewItem_HasUnrealizedChildren;
                        xamlMember.Setter = set_157_NavigationViewItem_HasUnrealizedChildren;
                    }
                    break;
                case "Microsoft.UI.Xaml.Controls.NavigationViewItem.InfoBadge":
                    {
                        XamlUserType userType158 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationViewItem");
                        xamlMember = new XamlMember(this, "InfoBadge", "Microsoft.UI.Xaml.Controls.InfoBadge");
                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_158_NavigationViewItem_InfoBadge;
                        xamlMember.Setter = set_158_NavigationViewItem_InfoBadge;
                    }
                    break;
                case "Microsoft.UI.Xaml.Controls.NavigationViewItem.IsChildSelected":
                    {
                        XamlUserType userType159 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationViewItem");
                        xamlMember = new XamlMember(this, "IsChildSelected", "Boolean");
                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_159_NavigationViewItem_IsChildSelected;
                        xamlMember.Setter = set_159_NavigationViewItem_IsChildSelected;
                    }
                    break;
                case "Microsoft.UI.Xaml.Controls.NavigationViewItem.IsExpanded":
                    {
                        XamlUserType userType160 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationViewItem");
                        xamlMember = new XamlMember(this, "IsExpanded", "Boolean");
                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_160_NavigationViewItem_IsExpanded;
                        xamlMember.Setter = set_160_NavigationViewItem_IsExpanded;
                    }
                    break;
                case "Microsoft.UI.Xaml.Controls.NavigationViewItem.MenuItems":
                    {
                        XamlUserType userType161 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationViewItem");
                        xamlMember = new XamlMember(this, "MenuItems", "System.Collections.Generic.IList`1<Object>");
                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_161_NavigationViewItem_MenuItems;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "Microsoft.UI.Xaml.Controls.NavigationViewItem.MenuItemsSource":
                    {
                        XamlUserType userType162 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationViewItem");
                        xamlMember = new XamlMember(this, "MenuItemsSource", "Object");
                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_162_NavigationViewItem_MenuItemsSource;
                        xamlMember.Setter = set_162_NavigationViewItem_MenuItemsSource;
                    }
                    break;
                case "Microsoft.UI.Xaml.Controls.NavigationViewItem.SelectsOnInvoked":
                    {
                        XamlUserType userType163 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationViewItem");
                        xamlMember = new XamlMember(this, "SelectsOnInvoked", "Boolean");
                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_163_NavigationViewItem_SelectsOnInvoked;
                        xamlMember.Setter = set_163_NavigationViewItem_SelectsOnInvoked;
                    }
                    break;
                case "AlriMex.WinUI3.Views.BlacklistPage.BlacklistItems":
                    {
                        XamlUserType userType164 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Views.BlacklistPage");
                        xamlMember = new XamlMember(this, "BlacklistItems", "System.Collections.ObjectModel.ObservableCollection`1<AlriMex.WinUI3.Models.BlacklistItem>");
                        xamlMember.Getter = get_164_BlacklistPage_BlacklistItems;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Models.BlacklistItem.Fingerprint":
                    {
                        XamlUserType userType165 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Models.BlacklistItem");
                        xamlMember = new XamlMember(this, "Fingerprint", "String");
                        xamlMember.Getter = get_165_BlacklistItem_Fingerprint;
                        xamlMember.Setter = set_165_BlacklistItem_Fingerprint;
                    }
                    break;
                case "AlriMex.WinUI3.Models.BlacklistItem.DeviceName":
                    {
                        XamlUserType userType166 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Models.BlacklistItem");
                        xamlMember = new XamlMember(this, "DeviceName", "String");
                        xamlMember.Getter = get_166_BlacklistItem_DeviceName;
                        xamlMember.Setter = set_166_BlacklistItem_DeviceName;
                    }
                    break;
                case "AlriMex.WinUI3.Models.BlacklistItem.Platform":
                    {
                        XamlUserType userType167 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Models.BlacklistItem");
                        xamlMember = new XamlMember(this, "Platform", "String");
                        xamlMember.Getter = get_167_BlacklistItem_Platform;
                        xamlMember.Setter = set_167_BlacklistItem_Platform;
                    }
                    break;
                case "AlriMex.WinUI3.Models.BlacklistItem.UserAgent":
                    {
                        XamlUserType userType168 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Models.BlacklistItem");
                        xamlMember = new XamlMember(this, "UserAgent", "String");
                        xamlMember.Getter = get_168_BlacklistItem_UserAgent;
                        xamlMember.Setter = set_168_BlacklistItem_UserAgent;
                    }
                    break;
                case "AlriMex.WinUI3.Models.BlacklistItem.Ip":
                    {
                        XamlUserType userType169 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Models.BlacklistItem");
                        xamlMember = new XamlMember(this, "Ip", "String");
                        xamlMember.Getter = get_169_BlacklistItem_Ip;
                        xamlMember.Setter = set_169_BlacklistItem_Ip;
                    }
                    break;
                case "AlriMex.WinUI3.Models.BlacklistItem.BlacklistedAt":
                    {
                        XamlUserType userType170 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Models.BlacklistItem");
                        xamlMember = new XamlMember(this, "BlacklistedAt", "System.DateTime");
                        xamlMember.Getter = get_170_BlacklistItem_BlacklistedAt;
                        xamlMember.Setter = set_170_BlacklistItem_BlacklistedAt;
                    }
                    break;
                case "AlriMex.WinUI3.Models.BlacklistItem.Reason":
                    {
                        XamlUserType userType171 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Models.BlacklistItem");
                        xamlMember = new XamlMember(this, "Reason", "String");
                        xamlMember.Getter = get_171_BlacklistItem_Reason;
                        xamlMember.Setter = set_171_BlacklistItem_Reason;
                    }
                    break;
                case "AlriMex.WinUI3.Models.BlacklistItem.Notes":
                    {
                        XamlUserType userType172 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Models.BlacklistItem");
                        xamlMember = new XamlMember(this, "Notes", "String");
                        xamlMember.Getter = get_172_BlacklistItem_Notes;
                        xamlMember.Setter = set_172_BlacklistItem_Notes;
                    }
                    break;
                case "AlriMex.WinUI3.Models.BlacklistItem.DisplayName":
                    {
                        XamlUserType userType173 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Models.BlacklistItem");
                        xamlMember = new XamlMember(this, "DisplayName", "String");
                        xamlMember.Getter = get_173_BlacklistItem_DisplayName;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Models.BlacklistItem.DisplayInfo":
                    {
                        XamlUserType userType174 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Models.BlacklistItem");
                        xamlMember = new XamlMember(this, "DisplayInfo", "String");
                        xamlMember.Getter = get_174_BlacklistItem_DisplayInfo;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Models.BlacklistItem.DisplayTime":
                    {
                        XamlUserType userType175 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Models.BlacklistItem");
                        xamlMember = new XamlMember(this, "DisplayTime", "String");
                        xamlMember.Getter = get_175_BlacklistItem_DisplayTime;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Views.BlacklistPage.BlacklistCountText":
                    {
                        XamlUserType userType176 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Views.BlacklistPage");
                        xamlMember = new XamlMember(this, "BlacklistCountText", "String");
                        xamlMember.Getter = get_176_BlacklistPage_BlacklistCountText;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Views.BlacklistPage.EmptyStateVisibility":
                    {
                        XamlUserType userType177 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Views.BlacklistPage");
                        xamlMember = new XamlMember(this, "EmptyStateVisibility", "Microsoft.UI.Xaml.Visibility");
                        xamlMember.Getter = get_177_BlacklistPage_EmptyStateVisibility;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Views.FilesPage.Items":
                    {
                        XamlUserType userType178 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Views.FilesPage");
                        xamlMember = new XamlMember(this, "Items", "System.Collections.ObjectModel.ObservableCollection`1<AlriMex.WinUI3.Views.FileSystemItem>");
                        xamlMember.Getter = get_178_FilesPage_Items;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Views.FileSystemItem.Name":
                    {
                        XamlUserType userType179 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Views.FileSystemItem");
                        xamlMember = new XamlMember(this, "Name", "String");
                        xamlMember.Getter = get_179_FileSystemItem_Name;
                        xamlMember.Setter = set_179_FileSystemItem_Name;
                    }
                    break;
                case "AlriMex.WinUI3.Views.FileSystemItem.FullPath":
                    {
                        XamlUserType userType180 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Views.FileSystemItem");
                        xamlMember = new XamlMember(this, "FullPath", "String");
                        xamlMember.Getter = get_180_FileSystemItem_FullPath;
                        xamlMember.Setter = set_180_FileSystemItem_FullPath;
                    }
                    break;
                case "AlriMex.WinUI3.Views.FileSystemItem.IsDirectory":
                    {
                        XamlUserType userType181 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Views.FileSystemItem");
                        xamlMember = new XamlMember(this, "IsDirectory", "Boolean");
                        xamlMember.Getter = get_181_FileSystemItem_IsDirectory;
                        xamlMember.Setter = set_181_FileSystemItem_IsDirectory;
                    }
                    break;
                case "AlriMex.WinUI3.Views.FileSystemItem.Size":
                    {
                        XamlUserType userType182 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Views.FileSystemItem");
                        xamlMember = new XamlMember(this, "Size", "String");
                        xamlMember.Getter = get_182_FileSystemItem_Size;
                        xamlMember.Setter = set_182_FileSystemItem_Size;
                    }
                    break;
                case "AlriMex.WinUI3.Views.FileSystemItem.DateModified":
                    {
                        XamlUserType userType183 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Views.FileSystemItem");
                        xamlMember = new XamlMember(this, "DateModified", "String");
                        xamlMember.Getter = get_183_FileSystemItem_DateModified;
                        xamlMember.Setter = set_183_FileSystemItem_DateModified;
                    }
                    break;
                case "AlriMex.WinUI3.Views.FileSystemItem.Type":
                    {
                        XamlUserType userType184 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Views.FileSystemItem");
                        xamlMember = new XamlMember(this, "Type", "String");
                        xamlMember.Getter = get_184_FileSystemItem_Type;
                        xamlMember.Setter = set_184_FileSystemItem_Type;
                    }
                    break;
                case "AlriMex.WinUI3.Views.FileSystemItem.Icon":
                    {
                        XamlUserType userType185 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Views.FileSystemItem");
                        xamlMember = new XamlMember(this, "Icon", "String");
                        xamlMember.Getter = get_185_FileSystemItem_Icon;
                        xamlMember.Setter = set_185_FileSystemItem_Icon;
                    }
                    break;
                case "AlriMex.WinUI3.Views.FilesPage.CurrentPath":
                    {
                        XamlUserType userType186 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Views.FilesPage");
                        xamlMember = new XamlMember(this, "CurrentPath", "String");
                        xamlMember.Getter = get_186_FilesPage_CurrentPath;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Views.FilesPage.CanGoBack":
                    {
                        XamlUserType userType187 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Views.FilesPage");
                        xamlMember = new XamlMember(this, "CanGoBack", "Boolean");
                        xamlMember.Getter = get_187_FilesPage_CanGoBack;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Views.FilesPage.CanGoForward":
                    {
                        XamlUserType userType188 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Views.FilesPage");
                        xamlMember = new XamlMember(this, "CanGoForward", "Boolean");
                        xamlMember.Getter = get_188_FilesPage_CanGoForward;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Views.FilesPage.CanGoUp":
                    {
                        XamlUserType userType189 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Views.FilesPage");
                        xamlMember = new XamlMember(this, "CanGoUp", "Boolean");
                        xamlMember.Getter = get_189_FilesPage_CanGoUp;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Views.FilesPage.HasSelection":
                    {
                        XamlUserType userType190 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Views.FilesPage");
                        xamlMember = new XamlMember(this, "HasSelection", "Boolean");
                        xamlMember.Getter = get_190_FilesPage_HasSelection;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Views.FilesPage.CanPaste":
                    {
                        XamlUserType userType191 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Views.FilesPage");
                        xamlMember = new XamlMember(this, "CanPaste", "Boolean");
                        xamlMember.Getter = get_191_FilesPage_CanPaste;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Views.FilesPage.IsEmpty":
                    {
                        XamlUserType userType192 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Views.FilesPage");
                        xamlMember = new XamlMember(this, "IsEmpty", "Boolean");
                        xamlMember.Getter = get_192_FilesPage_IsEmpty;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Views.FilesPage.EmptyStateVisibility":
                    {
                        XamlUserType userType193 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Views.FilesPage");
                        xamlMember = new XamlMember(this, "EmptyStateVisibility", "Microsoft.UI.Xaml.Visibility");
                        xamlMember.Getter = get_193_FilesPage_EmptyStateVisibility;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Views.FilesPage.StatusText":
                    {
                        XamlUserType userType194 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Views.FilesPage");
                        xamlMember = new XamlMember(this, "StatusText", "String");
                        xamlMember.Getter = get_194_FilesPage_StatusText;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Views.FilesPage.SelectionText":
                    {
                        XamlUserType userType195 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Views.FilesPage");
                        xamlMember = new XamlMember(this, "SelectionText", "String");
                        xamlMember.Getter = get_195_FilesPage_SelectionText;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "Microsoft.UI.Xaml.Controls.NumberBox.Value":
                    {
                        XamlUserType userType196 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NumberBox");
                        xamlMember = new XamlMember(this, "Value", "Double");
                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_196_NumberBox_Value;
                        xamlMember.Setter = set_196_NumberBox_Value;
                    }
                    break;
                case "Microsoft.UI.Xaml.Controls.NumberBox.Minimum":
                    {
                        XamlUserType userType197 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NumberBox");
                        xamlMember = new XamlMember(this, "Minimum", "Double");
                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_197_NumberBox_Minimum;
                        xamlMember.Setter = set_197_NumberBox_Minimum;
                    }
                    break;
                case "Microsoft.UI.Xaml.Controls.NumberBox.Maximum":
                    {
                        XamlUserType userType198 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NumberBox");
                        xamlMember = new XamlMember(this, "Maximum", "Double");
                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_198_NumberBox_Maximum;
                        xamlMember.Setter = set_198_NumberBox_Maximum;
                    }
                    break;
                case "Microsoft.UI.Xaml.Controls.NumberBox.SpinButtonPlacementMode":
                    {
                        XamlUserType userType199 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NumberBox");
                        xamlMember = new XamlMember(this, "SpinButtonPlacementMode", "Microsoft.UI.Xaml.Controls.NumberBoxSpinButtonPlacementMode");
                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_199_NumberBox_SpinButtonPlacementMode;
                        xamlMember.Setter = set_199_NumberBox_SpinButtonPlacementMode;
                    }
                    break;
                case "Microsoft.UI.Xaml.Controls.NumberBox.SmallChange":
                    {
                        XamlUserType userType200 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NumberBox");
                        xamlMember = new XamlMember(this, "SmallChange", "Double");
                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_200_NumberBox_SmallChange;
                        xamlMember.Setter = set_200_NumberBox_SmallChange;
                    }
                    break;
                case "Microsoft.UI.Xaml.Controls.NumberBox.LargeChange":
                    {
                        XamlUserType userType201 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NumberBox");
                        xamlMember = new XamlMember(this, "LargeChange", "Double");
                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_201_NumberBox_LargeChange;
                        xamlMember.Setter = set_201_NumberBox_LargeChange;
                    }
                    break;
                case "Microsoft.UI.Xaml.Controls.NumberBox.AcceptsExpression":
                    {
                        XamlUserType userType202 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NumberBox");
                        xamlMember = new XamlMember(this, "AcceptsExpression", "Boolean");
                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_202_NumberBox_AcceptsExpression;
                        xamlMember.Setter = set_202_NumberBox_AcceptsExpression;
                    }
                    break;
                case "Microsoft.UI.Xaml.Controls.NumberBox.Description":
                    {
                        XamlUserType userType203 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NumberBox");
                        xamlMember = new XamlMember(this, "Description", "Object");
                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_203_NumberBox_Description;
                        xamlMember.Setter = set_203_NumberBox_Description;
                    }
                    break;
                case "Microsoft.UI.Xaml.Controls.NumberBox.Header":
                    {
                        XamlUserType userType204 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NumberBox");
                        xamlMember = new XamlMember(this, "Header", "Object");
                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_204_NumberBox_Header;
                        xamlMember.Setter = set_204_NumberBox_Header;
                    }
                    break;
                case "Microsoft.UI.Xaml.Controls.NumberBox.HeaderTemplate":
                    {
                        XamlUserType userType205 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NumberBox");
                        xamlMember = new XamlMember(this, "HeaderTemplate", "Microsoft.UI.Xaml.DataTemplate");
                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_205_NumberBox_HeaderTemplate;
                        xamlMember.Setter = set_205_NumberBox_HeaderTemplate;
                    }
                    break;
                case "Microsoft.UI.Xaml.Controls.NumberBox.IsWrapEnabled":
                    {
                        XamlUserType userType206 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NumberBox");
                        xamlMember = new XamlMember(this, "IsWrapEnabled", "Boolean");
                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_206_NumberBox_IsWrapEnabled;
                        xamlMember.Setter = set_206_NumberBox_IsWrapEnabled;
                    }
                    break;
                case "Microsoft.UI.Xaml.Controls.NumberBox.NumberFormatter":
                    {
                        XamlUserType userType207 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NumberBox");
                        xamlMember = new XamlMember(this, "NumberFormatter", "Windows.Globalization.NumberFormatting.INumberFormatter2");
                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_207_NumberBox_NumberFormatter;
                        xamlMember.Setter = set_207_NumberBox_NumberFormatter;
                    }
                    break;
                case "Microsoft.UI.Xaml.Controls.NumberBox.PlaceholderText":
                    {
                        XamlUserType userType208 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NumberBox");
                        xamlMember = new XamlMember(this, "PlaceholderText", "String");
                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_208_NumberBox_PlaceholderText;
                        xamlMember.Setter = set_208_NumberBox_PlaceholderText;
                    }
                    break;
                case "Microsoft.UI.Xaml.Controls.NumberBox.PreventKeyboardDisplayOnProgrammaticFocus":
                    {
                        XamlUserType userType209 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NumberBox");
                        xamlMember = new XamlMember(this, "PreventKeyboardDisplayOnProgrammaticFocus", "Boolean");
                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_209_NumberBox_PreventKeyboardDisplayOnProgrammaticFocus;
                        xamlMember.Setter = set_209_NumberBox_PreventKeyboardDisplayOnProgrammaticFocus;
                    }
                    break;
                case "Microsoft.UI.Xaml.Controls.NumberBox.SelectionFlyout":
                    {
                        XamlUserType userType210 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NumberBox");
                        xamlMember = new XamlMember(this, "SelectionFlyout", "Microsoft.UI.Xaml.Controls.Primitives.FlyoutBase");
                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_210_NumberBox_SelectionFlyout;
                        xamlMember.Setter = set_210_NumberBox_SelectionFlyout;
                    }
                    break;
                case "Microsoft.UI.Xaml.Controls.NumberBox.SelectionHighlightColor":
                    {
                        XamlUserType userType211 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NumberBox");
                        xamlMember = new XamlMember(this, "SelectionHighlightColor", "Microsoft.UI.Xaml.Media.SolidColorBrush");
                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_211_NumberBox_SelectionHighlightColor;
                        xamlMember.Setter = set_211_NumberBox_SelectionHighlightColor;
                    }
                    break;
                case "Microsoft.UI.Xaml.Controls.NumberBox.Text":
                    {
                        XamlUserType userType212 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NumberBox");
                        xamlMember = new XamlMember(this, "Text", "String");
                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_212_NumberBox_Text;
                        xamlMember.Setter = set_212_NumberBox_Text;
                    }
                    break;
                case "Microsoft.UI.Xaml.Controls.NumberBox.TextReadingOrder":
                    {
                        XamlUserType userType213 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NumberBox");
                        xamlMember = new XamlMember(this, "TextReadingOrder", "Microsoft.UI.Xaml.TextReadingOrder");
                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_213_NumberBox_TextReadingOrder;
                        xamlMember.Setter = set_213_NumberBox_TextReadingOrder;
                    }
                    break;
                case "Microsoft.UI.Xaml.Controls.NumberBox.ValidationMode":
                    {
                        XamlUserType userType214 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NumberBox");
                        xamlMember = new XamlMember(this, "ValidationMode", "Microsoft.UI.Xaml.Controls.NumberBoxValidationMode");
                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_214_NumberBox_ValidationMode;
                        xamlMember.Setter = set_214_NumberBox_ValidationMode;
                    }
                    break;
                case "AlriMex.WinUI3.Views.SettingsPage.ViewModel":
                    {
                        XamlUserType userType215 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Views.SettingsPage");
                        xamlMember = new XamlMember(this, "ViewModel", "AlriMex.WinUI3.ViewModels.SettingsViewModel");
                        xamlMember.Getter = get_215_SettingsPage_ViewModel;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Views.ShortcutsPage.ShortcutsList":
                    {
                        XamlUserType userType216 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Views.ShortcutsPage");
                        xamlMember = new XamlMember(this, "ShortcutsList", "System.Collections.ObjectModel.ObservableCollection`1<AlriMex.WinUI3.Views.ShortcutItemViewModel>");
                        xamlMember.Getter = get_216_ShortcutsPage_ShortcutsList;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Views.ShortcutItemViewModel.OriginalShortcut":
                    {
                        XamlUserType userType217 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Views.ShortcutItemViewModel");
                        xamlMember = new XamlMember(this, "OriginalShortcut", "AlriMex.WinUI3.Models.CustomShortcut");
                        xamlMember.Getter = get_217_ShortcutItemViewModel_OriginalShortcut;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Views.ShortcutItemViewModel.Name":
                    {
                        XamlUserType userType218 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Views.ShortcutItemViewModel");
                        xamlMember = new XamlMember(this, "Name", "String");
                        xamlMember.Getter = get_218_ShortcutItemViewModel_Name;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Views.ShortcutItemViewModel.Keys":
                    {
                        XamlUserType userType219 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Views.ShortcutItemViewModel");
                        xamlMember = new XamlMember(this, "Keys", "String");
                        xamlMember.Getter = get_219_ShortcutItemViewModel_Keys;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Views.ShortcutItemViewModel.Description":
                    {
                        XamlUserType userType220 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Views.ShortcutItemViewModel");
                        xamlMember = new XamlMember(this, "Description", "String");
                        xamlMember.Getter = get_220_ShortcutItemViewModel_Description;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Views.ShortcutItemViewModel.IsSystemShortcut":
                    {
                        XamlUserType userType221 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Views.ShortcutItemViewModel");
                        xamlMember = new XamlMember(this, "IsSystemShortcut", "Boolean");
                        xamlMember.Getter = get_221_ShortcutItemViewModel_IsSystemShortcut;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "AlriMex.WinUI3.Views.ShortcutItemViewModel.IsEnabled":
                    {
                        XamlUserType userType222 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Views.ShortcutItemViewModel");
                        xamlMember = new XamlMember(this, "IsEnabled", "Boolean");
                        xamlMember.Getter = get_222_ShortcutItemViewModel_IsEnabled;
                        xamlMember.Setter = set_222_ShortcutItemViewModel_IsEnabled;
                    }
                    break;
                case "AlriMex.WinUI3.Views.ShortcutsPage.HasUnsavedChanges":
                    {
                        XamlUserType userType223 = (XamlUserType)GetXamlTypeByName("AlriMex.WinUI3.Views.ShortcutsPage");
                        xamlMember = new XamlMember(this, "HasUnsavedChanges", "Boolean");
                        xamlMember.Getter = get_223_ShortcutsPage_HasUnsavedChanges;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "Microsoft.UI.Xaml.Controls.TreeViewNode.Children":
                    {
                        XamlUserType userType224 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewNode");
                        xamlMember = new XamlMember(this, "Children", "System.Collections.Generic.IList`1<Microsoft.UI.Xaml.Controls.TreeViewNode>");
                        xamlMember.Getter = get_224_TreeViewNode_Children;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "Microsoft.UI.Xaml.Controls.TreeViewNode.Content":
                    {
                        XamlUserType userType225 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewNode");
                        xamlMember = new XamlMember(this, "Content", "Object");
                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_225_TreeViewNode_Content;
                        xamlMember.Setter = set_225_TreeViewNode_Content;
                    }
                    break;
                case "Microsoft.UI.Xaml.Controls.TreeViewNode.Depth":
                    {
                        XamlUserType userType226 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewNode");
                        xamlMember = new XamlMember(this, "Depth", "Int32");
                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_226_TreeViewNode_Depth;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "Microsoft.UI.Xaml.Controls.TreeViewNode.HasChildren":
                    {
                        XamlUserType userType227 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewNode");
                        xamlMember = new XamlMember(this, "HasChildren", "Boolean");
                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_227_TreeViewNode_HasChildren;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
                case "Microsoft.UI.Xaml.Controls.TreeViewNode.HasUnrealizedChildren":
                    {
                        XamlUserType userType228 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewNode");
                        xamlMember = new XamlMember(this, "HasUnrealizedChildren", "Boolean");
                        xamlMember.Getter = get_228_TreeViewNode_HasUnrealizedChildren;
                        xamlMember.Setter = set_228_TreeViewNode_HasUnrealizedChildren;
                    }
                    break;
                case "Microsoft.UI.Xaml.Controls.TreeViewNode.IsExpanded":
                    {
                        XamlUserType userType229 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewNode");
                        xamlMember = new XamlMember(this, "IsExpanded", "Boolean");
                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_229_TreeViewNode_IsExpanded;
                        xamlMember.Setter = set_229_TreeViewNode_IsExpanded;
                    }
                    break;
                case "Microsoft.UI.Xaml.Controls.TreeViewNode.Parent":
                    {
                        XamlUserType userType230 = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewNode");
                        xamlMember = new XamlMember(this, "Parent", "Microsoft.UI.Xaml.Controls.TreeViewNode");
                        xamlMember.Getter = get_230_TreeViewNode_Parent;
                        xamlMember.SetIsReadOnly();
                    }
                    break;
            }
            return xamlMember;
        }
    }
}
