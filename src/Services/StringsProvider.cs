/*
 * Exposes localized UI strings as bindable properties. Each named property and the string indexer
 * look up their key through LocalizationService.GetString on every read, so nothing is cached
 * here. When LocalizationService raises LanguageChanged, the provider raises PropertyChanged with
 * a null name. That tells bindings that every property changed, so they re-read each string in the
 * new language. The static Instance gives bindings one shared object to target.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace AlriMex.WinUI3.Services
{
    public class StringsProvider : INotifyPropertyChanged
    {
        /// <summary>
        /// Created once, when the class is first used. Its constructor subscribes to
        /// LanguageChanged, so from then on language switches reach bindings on this instance.
        /// </summary>
        public static StringsProvider Instance { get; } = new StringsProvider();

        public event PropertyChangedEventHandler? PropertyChanged;

        public StringsProvider()
        {
            // The handler ignores the event's argument, because each property picks up the new
            // language the next time it calls GetString. The constructor is public, so every
            // instance created with new subscribes its own handler to this static event, not just
            // Instance.
            LocalizationService.LanguageChanged += (_) => 
            {
                // A null property name in PropertyChangedEventArgs means all properties changed.
                // One event therefore refreshes every string bound to this object, instead of one
                // event per key.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(null));
            };
        }

        /// <summary>
        /// Every named property reads through this indexer. The null second argument is passed to
        /// GetString as given, and keys without a named property can also be looked up here.
        /// </summary>
        public string this[string key] => LocalizationService.GetString(key, null);

        // App
        public string App_Title => this["App_Title"];

        // Navigation
        public string Nav_Home => this["Nav_Home"];
        public string Nav_Files => this["Nav_Files"];
        public string Nav_Shortcuts => this["Nav_Shortcuts"];

        // Settings
        public string Settings_Title => this["Settings_Title"];
        /// <summary>
        /// Each property name matches the key it passes to the indexer. Adding a string therefore
        /// means adding a key that GetString can resolve, plus a property here with the same name.
        /// </summary>
        public string Settings_Server => this["Settings_Server"];
        public string Settings_Port => this["Settings_Port"];
        public string Settings_Port_Tip => this["Settings_Port_Tip"];
        public string Settings_AutoStart => this["Settings_AutoStart"];
        /// <summary>
        /// Properties ending in _Tip pair with the label that has the same prefix. Both are
        /// independent lookups that refresh together on a language change.
        /// </summary>
        public string Settings_AutoStart_Tip => this["Settings_AutoStart_Tip"];
        public string Settings_RequireCode => this["Settings_RequireCode"];
        public string Settings_RequireCode_Tip => this["Settings_RequireCode_Tip"];
        public string Settings_App => this["Settings_App"];
        public string Settings_StartWithWindows => this["Settings_StartWithWindows"];
        public string Settings_StartWithWindows_Tip => this["Settings_StartWithWindows_Tip"];
        public string Settings_MinimizeToTray => this["Settings_MinimizeToTray"];
        public string Settings_MinimizeToTray_Tip => this["Settings_MinimizeToTray_Tip"];

        public string Settings_Clipboard => this["Settings_Clipboard"];
        public string Settings_Clipboard_Tip => this["Settings_Clipboard_Tip"];

        public string Settings_Personalization => this["Settings_Personalization"];

        public string Settings_Theme => this["Settings_Theme"];
        public string Settings_Theme_Tip => this["Settings_Theme_Tip"];
        public string Settings_Theme_System => this["Settings_Theme_System"];
        public string Settings_Theme_Light => this["Settings_Theme_Light"];
        public string Settings_Theme_Dark => this["Settings_Theme_Dark"];

        public string Settings_Language => this["Settings_Language"];
        public string Settings_Language_Tip => this["Settings_Language_Tip"];
        /// <summary>
        /// Language option names are looked up like any other key, so after a switch they also
        /// appear in the newly selected language.
        /// </summary>
        public string Settings_Language_zhCN => this["Settings_Language_zhCN"];
        public string Settings_Language_enUS => this["Settings_Language_enUS"];
        public string Settings_Language_zhTW => this["Settings_Language_zhTW"];
        public string Settings_Language_jaJP => this["Settings_Language_jaJP"];

        public string Settings_Accent => this["Settings_Accent"];
        public string Settings_Accent_Tip => this["Settings_Accent_Tip"];

        public string Settings_Animations => this["Settings_Animations"];
        public string Settings_Animations_Tip => this["Settings_Animations_Tip"];
        
        public string Settings_Transparency => this["Settings_Transparency"];
        public string Settings_Transparency_Tip => this["Settings_Transparency_Tip"];
        
        public string Settings_AlwaysOnTop => this["Settings_AlwaysOnTop"];
        public string Settings_AlwaysOnTop_Tip => this["Settings_AlwaysOnTop_Tip"];

        public string Settings_WindowSize => this["Settings_WindowSize"];
        public string Settings_WindowSize_Tip => this["Settings_WindowSize_Tip"];
        /// <summary>
        /// The window-size option labels are plain lookups that return translated text only. They
        /// are separate from whatever value is stored in AppSettings.WindowSize.
        /// </summary>
        public string Settings_WindowSize_Compact => this["Settings_WindowSize_Compact"];
        public string Settings_WindowSize_Standard => this["Settings_WindowSize_Standard"];
        public string Settings_WindowSize_Large => this["Settings_WindowSize_Large"];

        public string Settings_Files => this["Settings_Files"];
        public string Settings_FileSavePath => this["Settings_FileSavePath"];
        public string Settings_FileSavePath_Tip => this["Settings_FileSavePath_Tip"];
        public string Settings_Browse => this["Settings_Browse"];
        public string Settings_OpenAfterUpload => this["Settings_OpenAfterUpload"];
        public string Settings_OpenAfterUpload_Tip => this["Settings_OpenAfterUpload_Tip"];

        public string Settings_About => this["Settings_About"];
        public string Settings_Version => this["Settings_Version"];
        public string Settings_OfficialSite => this["Settings_OfficialSite"];
        public string Settings_AuthorHome => this["Settings_AuthorHome"];

        // Common
        public string Common_Name => this["Common_Name"];
        public string Common_Description => this["Common_Description"];

        // Shortcuts
        public string Shortcuts_Name_Placeholder => this["Shortcuts_Name_Placeholder"];
        /// <summary>
        /// A second Shortcuts group appears further down. The split has no effect, since every
        /// property is an independent lookup.
        /// </summary>
        public string Shortcuts_Description_Placeholder => this["Shortcuts_Description_Placeholder"];
        public string Shortcuts_Key => this["Shortcuts_Key"];
        public string Shortcuts_Key_Placeholder => this["Shortcuts_Key_Placeholder"];
        public string Shortcuts_ResetConfirmTitle => this["Shortcuts_ResetConfirmTitle"];
        public string Shortcuts_ResetConfirmContent => this["Shortcuts_ResetConfirmContent"];

        // Files
        public string Files_Title => this["Files_Title"];
        public string Files_NewFolder => this["Files_NewFolder"];
        public string Files_Copy => this["Files_Copy"];
        public string Files_Cut => this["Files_Cut"];
        public string Files_Paste => this["Files_Paste"];
        public string Files_Delete => this["Files_Delete"];
        public string Files_Empty => this["Files_Empty"];
        public string Files_Empty_Tip => this["Files_Empty_Tip"];
        public string Files_Back => this["Files_Back"];
        public string Files_Forward => this["Files_Forward"];
        public string Files_Up => this["Files_Up"];
        public string Files_Refresh => this["Files_Refresh"];
        public string Files_ToggleView => this["Files_ToggleView"];
        /// <summary>
        /// Column headers also refresh on a language change, because the null-name PropertyChanged
        /// covers them like every other property.
        /// </summary>
        public string Files_Col_Name => this["Files_Col_Name"];
        public string Files_Col_Modified => this["Files_Col_Modified"];
        public string Files_Col_Type => this["Files_Col_Type"];
        public string Files_Col_Size => this["Files_Col_Size"];

        // Home
        public string Home_Title => this["Home_Title"];
        public string Home_Subtitle => this["Home_Subtitle"];
        public string Home_ServerStopped => this["Home_ServerStopped"];
        public string Home_On => this["Home_On"];
        public string Home_Off => this["Home_Off"];
        public string Home_CopyUrl => this["Home_CopyUrl"];
        public string Home_OpenWeb => this["Home_OpenWeb"];
        public string Home_ScanToConnect => this["Home_ScanToConnect"];
        public string Home_PleaseStartServer => this["Home_PleaseStartServer"];
        public string Home_ConnInfo => this["Home_ConnInfo"];
        public string Home_ServerAddress => this["Home_ServerAddress"];
        public string Home_VerificationCode => this["Home_VerificationCode"];
        public string Home_ConnectedDevices => this["Home_ConnectedDevices"];
        /// <summary>
        /// No formatting happens here: the looked-up text is returned unchanged, and the same
        /// applies to Shortcuts_Total.
        /// </summary>
        public string Home_DevicesCount => this["Home_DevicesCount"];
        public string Home_Guide => this["Home_Guide"];
        public string Home_Step1 => this["Home_Step1"];
        public string Home_Step1_Tip => this["Home_Step1_Tip"];
        public string Home_Step2 => this["Home_Step2"];
        public string Home_Step2_Tip => this["Home_Step2_Tip"];
        public string Home_Step3 => this["Home_Step3"];
        public string Home_Step3_Tip => this["Home_Step3_Tip"];
        public string Home_Step4 => this["Home_Step4"];
        public string Home_Step4_Tip => this["Home_Step4_Tip"];

        // Shortcuts
        public string Shortcuts_Title => this["Shortcuts_Title"];
        public string Shortcuts_Custom => this["Shortcuts_Custom"];
        public string Shortcuts_Total => this["Shortcuts_Total"];
        public string Shortcuts_Add => this["Shortcuts_Add"];
        public string Shortcuts_Empty => this["Shortcuts_Empty"];
        public string Shortcuts_Empty_Tip => this["Shortcuts_Empty_Tip"];
        public string Shortcuts_Enabled => this["Shortcuts_Enabled"];
        public string Shortcuts_Disabled => this["Shortcuts_Disabled"];
        public string Shortcuts_Edit => this["Shortcuts_Edit"];
        public string Shortcuts_Delete => this["Shortcuts_Delete"];
        public string Shortcuts_ConfirmDeleteTitle => this["Shortcuts_ConfirmDeleteTitle"];
        public string Shortcuts_ConfirmDeleteContent => this["Shortcuts_ConfirmDeleteContent"];

        // Common Actions
        public string Common_OK => this["Common_OK"];
        /// <summary>
        /// Every property is read-only and computed, so no backing field needs updating when the
        /// language changes. The single null-name event raised in the constructor's handler is
        /// enough.
        /// </summary>
        public string Common_Cancel => this["Common_Cancel"];
    }
}
