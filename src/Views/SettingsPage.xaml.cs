/*
 * Code-behind for a settings page that creates a SettingsViewModel as its data context, shows the
 * stored theme in a combo box, and applies each personalization setting as soon as it changes. A
 * shared flag, _isInitializingTheme, stops the combo box's selection handler and the settings
 * PropertyChanged handler from acting while the combo box is being set from stored settings. After
 * each settings property change, the change is applied and then saved, and settings are saved
 * again when the page is left. The upload folder is chosen with a Windows Forms dialog when the
 * process runs as administrator, and otherwise with a WinRT FolderPicker bound to the main window.
 */
using Microsoft.UI;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Navigation;
using System;
using System.IO;
using StorageFilePicker = Windows.Storage.Pickers.FileOpenPicker;
using FolderPicker = Windows.Storage.Pickers.FolderPicker;
using WinRT.Interop;

using AlriMex.WinUI3.ViewModels;
using AlriMex.WinUI3.Services;
using AlriMex.WinUI3.Helpers;

using System.Security.Principal;
using System.Security.Cryptography;
using Windows.ApplicationModel;
using Windows.Management.Deployment;


namespace AlriMex.WinUI3.Views
{
    public sealed partial class SettingsPage : Page
    {
        /// <summary>
        /// True only while InitializeThemeSelection sets the combo box index, so that this index
        /// change is not written back to AppTheme, applied or saved.
        /// </summary>
        private bool _isInitializingTheme;

        public SettingsViewModel ViewModel { get; private set; }

        public SettingsPage()
        {
            this.InitializeComponent();
            ViewModel = new SettingsViewModel();
            this.DataContext = ViewModel;
            // Runs before the PropertyChanged subscription is attached, so the initial selection
            // cannot lead to a save through that handler.
            InitializeThemeSelection();


            // 订阅属性变更，保存后立即应用个性化设置
            SubscribeToSettingsChanges();
        }

        private void InitializeThemeSelection()
        {
            _isInitializingTheme = true;
            try
            {
                // 根据当前主题设置选中项
                switch (ViewModel.Settings.AppTheme)
                {
                    // These indices must match the order of ThemeComboBox's items: "Light" gives
                    // 1, "Dark" gives 2, and any other value, including null or "Default", gives
                    // 0.
                    case "Light":
                        ThemeComboBox.SelectedIndex = 1;
                        break;
                    case "Dark":
                        ThemeComboBox.SelectedIndex = 2;
                        break;
                    default:
                        ThemeComboBox.SelectedIndex = 0;
                        break;
                }
            }
            finally
            {
                // Clearing the flag in finally matters: if it stayed true after an exception,
                // theme selection and every later personalization change would be ignored and
                // never saved.
                _isInitializingTheme = false;
            }
        }
        private void Page_PointerPressed(object sender, Microsoft.UI.Xaml.Input.PointerRoutedEventArgs e)
        {

            // Clicking anywhere on the page moves focus to RootContent, taking it away from
            // whichever control had it.
            if (RootContent != null)
            {
                Microsoft.UI.Xaml.Input.FocusManager.TryFocusAsync(RootContent, Microsoft.UI.Xaml.FocusState.Programmatic);
            }
        }

        /// <summary>
        /// Returns true when the current Windows identity is in the built-in Administrators role;
        /// any exception while querying the identity yields false, which sends the caller to the
        /// WinRT picker.
        /// </summary>
        private static bool IsProcessElevated()
        {
            try
            {
                using (var identity = WindowsIdentity.GetCurrent())
                {
                    var principal = new WindowsPrincipal(identity);
                    return principal.IsInRole(WindowsBuiltInRole.Administrator);
                }
            }
            catch
            {
                return false;
            }
        }

        private async void BrowseUploadPathButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // 检测管理员权限并使用 Windows Forms 文件夹选择器
                if (IsProcessElevated())
                {
                    // In the elevated case this synchronous dialog is used instead, and the method
                    // returns before the WinRT picker is created.
                    using var dlg = new System.Windows.Forms.FolderBrowserDialog
                    {
                        Description = "选择文件保存文件夹",
                        ShowNewFolderButton = true,
                        UseDescriptionForTitle = true
                    };
                    var result = dlg.ShowDialog();
                    // A cancelled dialog or a blank path leaves FileUploadPath unchanged.
                    if (result == System.Windows.Forms.DialogResult.OK && !string.IsNullOrWhiteSpace(dlg.SelectedPath))
                    {
                        ViewModel.Settings.FileUploadPath = dlg.SelectedPath;
                        AlriMex.WinUI3.Services.LogService.WriteInfo($"文件上传路径已更改为: {dlg.SelectedPath}");
                    }
                    return;
                }

                // 普通权限：使用 Windows UWP 文件夹选择器
                var picker = new FolderPicker
                {
                    SuggestedStartLocation = Windows.Storage.Pickers.PickerLocationId.Downloads
                };
                // A FolderPicker needs at least one entry in FileTypeFilter before it can be
                // shown.
                picker.FileTypeFilter.Add("*");

                // In a desktop WinUI 3 app the picker must be given an owner window handle;
                // App.MainWindow supplies it.
                var hwnd = WindowNative.GetWindowHandle(App.MainWindow);
                InitializeWithWindow.Initialize(picker, hwnd);

                var folder = await picker.PickSingleFolderAsync();
                // A null result means the user cancelled, and the path is kept.
                if (folder != null)
                {
                    ViewModel.Settings.FileUploadPath = folder.Path;
                    AlriMex.WinUI3.Services.LogService.WriteInfo($"文件上传路径已更改为: {folder.Path}");
                }
            }
            catch (Exception ex)
            {
                AlriMex.WinUI3.Services.LogService.WriteError("选择文件夹失败", ex);
                // The nested try keeps a failure to show the error dialog (for example, a missing
                // XamlRoot) from escaping this async void handler; the error is already logged
                // above.
                try
                {
                    var dialog = new ContentDialog
                    {
                        XamlRoot = this.Content.XamlRoot,
                        Title = "选择文件夹失败",
                        Content = ex.Message,
                        PrimaryButtonText = "确定"
                    };
                    await dialog.ShowAsync();
                }
                catch { }
            }
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            // A failed save is only logged, so base.OnNavigatedFrom still runs and navigation
            // continues.
            try
            {
                // 切换到其他页面时，立即保存设置
                ViewModel.SaveSettings();

                AlriMex.WinUI3.Services.LogService.WriteInfo("设置已自动保存");
            }
            catch (Exception ex)
            {
                AlriMex.WinUI3.Services.LogService.WriteError("自动保存设置失败", ex);
            }

            base.OnNavigatedFrom(e);
        }

        private void ThemeComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (_isInitializingTheme)
            {
                return; // 如果正在初始化主题选择，则不进行任何操作
            }

            if (ThemeComboBox.SelectedItem is ComboBoxItem selectedItem)
            {
                // The item's Tag becomes the stored theme, and a missing Tag is stored as
                // "Default"; the log line shows the raw tag, which may be empty.
                string themeTag = selectedItem.Tag?.ToString();
                try
                {
                    ViewModel.Settings.AppTheme = themeTag ?? "Default";

                    // 全局应用主题
                    PersonalizationService.ApplyTheme(ViewModel.Settings.AppTheme);

                    AlriMex.WinUI3.Services.LogService.WriteInfo($"主题已切换为: {themeTag}");
                }
                catch (Exception ex)
                {
                    AlriMex.WinUI3.Services.LogService.WriteError("切换主题失败", ex);
                }
            }
        }
        /// <summary>
        /// Maps a tag to RequestedTheme on the main window's root element: "Light" and "Dark" map
        /// to themselves, and any other tag or null maps to Default. Nothing happens when the
        /// window content is not a FrameworkElement.
        /// </summary>
        private void SetAppTheme(string themeTag)
        {
            if (App.MainWindow?.Content is FrameworkElement root)
            {
                switch (themeTag)
                {
                    case "Light":
                        root.RequestedTheme = ElementTheme.Light;
                        break;
                    case "Dark":
                        root.RequestedTheme = ElementTheme.Dark;
                        break;
                    case "Default":
                    default:
                        root.RequestedTheme = ElementTheme.Default;
                        break;
                }
            }
        }
        private void SubscribeToSettingsChanges()
        {
            // Each property change, matched or not, falls through to SaveSettings. Exceptions from
            // applying or saving are logged instead of propagating.
            ViewModel.Settings.PropertyChanged += (s, ev) =>
            {
                try
                {
                    if (_isInitializingTheme)
                    {
                        return; // 如果正在初始化主题选择，则不进行任何操作
                    }
                    switch (ev.PropertyName)
                    {
                        case nameof(ViewModel.Settings.EnableAnimations):
                            PersonalizationService.ApplyAnimations(ViewModel.Settings.EnableAnimations);
                            break;
                        case nameof(ViewModel.Settings.BackgroundMode):
                            PersonalizationService.ApplyBackgroundMode(ViewModel.Settings.BackgroundMode);
                            break;
                        // Transparency has no apply call of its own; it takes effect by reapplying
                        // the current BackgroundMode.
                        case nameof(ViewModel.Settings.EnableTransparency):
                            PersonalizationService.ApplyBackgroundMode(ViewModel.Settings.BackgroundMode);
                            break;
                        case nameof(ViewModel.Settings.AlwaysOnTop):
                            PersonalizationService.ApplyAlwaysOnTop(ViewModel.Settings.AlwaysOnTop);
                            break;
                        case nameof(ViewModel.Settings.StartWithWindows):
                            ViewModel.ApplyStartWithWindowsSetting();
                            break;
                    }
                    ViewModel.SaveSettings(); // 统一在设置变更后保存
                }
                catch (Exception ex)
                {
                    AlriMex.WinUI3.Services.LogService.WriteError("应用个性化属性变更失败", ex);
                }
            };
        }

        /// <summary>
        /// Returns the Window stored in the Tag of the element's XamlRoot content. It falls back to
        /// App.MainWindow when there is no XamlRoot or when that Tag does not hold a Window. The
        /// element itself must be non-null, because element.XamlRoot is read without a null check.
        /// </summary>
        public static class WindowHelper
        {
            // 获取 FrameworkElement 的 Window，如果没有 Tag，就返回 App.MainWindow
            public static Window GetWindowForElement(FrameworkElement element)
            {
                if (element.XamlRoot?.Content is FrameworkElement root && root.Tag is Window window)
                {
                    return window;
                }
                // 如果没有 Tag，使用全局主窗口
                return App.MainWindow;
            }
        }
    }
}
