/*
 * Gives the settings page access to the shared SettingsService. Settings returns the service's own
 * AppSettings object, so bound edits change the shared settings at once but are stored only when
 * SaveSettings runs. ResetToDefaults writes every default and saves in one step. Startup with
 * Windows is applied only through ApplyStartWithWindowsSetting, which reads StartWithWindows at
 * call time.
 */
using AlriMex.WinUI3.Models;
using AlriMex.WinUI3.Services;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;

namespace AlriMex.WinUI3.ViewModels
{
    /// <summary>
    /// 设置页面的ViewModel
    /// 实现MVVM模式，分离UI逻辑和业务逻辑
    /// </summary>
    public class SettingsViewModel : INotifyPropertyChanged
    {
        private readonly SettingsService _settingsService;

        /// <summary>
        /// 应用程序设置
        /// </summary>
        public AppSettings Settings => _settingsService.Settings;

        /// <summary>
        /// 构造函数
        /// </summary>
        public SettingsViewModel()
        {
            // Uses the shared instance, so this view model and every other holder of
            // SettingsService.Shared work on the same settings object.
            _settingsService = SettingsService.Shared;
        }

        /// <summary>
        /// 保存设置
        /// </summary>
        public void SaveSettings()
        {
            _settingsService.SaveSettings();
        }

        /// <summary>
        /// 应用开机自启动设置
        /// </summary>
        public void ApplyStartWithWindowsSetting()
        {
            // 使用任务计划程序实现开机自启动以实现管理员权限自启动
            _settingsService.SetStartWithWindowsViaTaskScheduler(Settings.StartWithWindows);
        }

        /// <summary>
        /// 重置所有设置为默认值
        /// </summary>
        public void ResetToDefaults()
        {
            Settings.Port = 8080;
            Settings.AutoStart = true;
            Settings.StartWithWindows = false;
            Settings.MinimizeToTray = true;
            Settings.MouseSensitivity = 1.0;
            Settings.ScrollSensitivity = 1.0;
            Settings.RequireVerificationCode = true;
            Settings.FileUploadPath = "";
            Settings.OpenFolderAfterUpload = true;
            Settings.PreserveClipboardTextAfterSend = false;
            // 50 * 1024 * 1024 = 52,428,800 bytes.
            Settings.MaxUploadBytes = 50 * 1024 * 1024; // 50 MB
            Settings.AllowAnyOriginWebSocket = true;
            // The shortcut list is reset through AppSettings before the single save at the end.
            Settings.ResetShortcutsToDefault();
            SaveSettings();
        }

        // INotifyPropertyChanged实现
        public event PropertyChangedEventHandler? PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
