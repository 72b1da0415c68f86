/*
 * Holds the application's user settings as one bindable object. Each property wraps a private
 * field, and its setter stores the new value and raises PropertyChanged only when the value
 * changes, so assigning the same value again raises nothing. Several setters normalise input
 * first: sensitivities are clamped to 0.1–5.0, and non-positive sizes or rates and empty send
 * modes fall back to defaults. EnableTransparency reads and writes the BackgroundMode field rather
 * than keeping its own. The shortcut list starts empty and is filled from
 * CustomShortcut.GetDefaultShortcuts by InitializeDefaultShortcuts or ResetShortcutsToDefault.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace AlriMex.WinUI3.Models
{
    /// <summary>
    /// 应用程序设置模型
    /// </summary>
    public class AppSettings : INotifyPropertyChanged
    {
        private int _port = 8080;
        private bool _autoStart = true;
        private bool _minimizeToTray = true;

        private double _mouseSensitivity = 1.0;
        private double _scrollSensitivity = 1.0;

        private bool _requireVerificationCode = true;
        private string _currentVerificationCode = "";

        private string _fileUploadPath = "";
        private bool _openFolderAfterUpload = true;
        /// <summary>
        /// The default upload cap is 50 × 1024 × 1024 = 52,428,800 bytes. The same constant
        /// reappears as the fallback in the MaxUploadBytes getter and setter.
        /// </summary>
        private long _maxUploadBytes = 50L * 1024 * 1024;
        private bool _allowAnyOriginWebSocket = true;

        /// <summary>
        /// Starts as an empty collection rather than null, because InitializeDefaultShortcuts uses
        /// Count == 0 to decide whether to seed the defaults.
        /// </summary>
        private ObservableCollection<CustomShortcut> _customShortcuts = new ObservableCollection<CustomShortcut>();

        // 默认跟随系统
        private string _appTheme = "Default";
        private string _appLanguage = "zh-CN";
        private string _accentColor = "#0078D4";
        private bool _enableAnimations = true;
        /// <summary>
        /// Backdrop name. EnableTransparency reads and writes this same field, treating "None" as
        /// off and any other value as on.
        /// </summary>
        private string _backgroundMode = "Mica";
        private bool _startWithWindows = false;
        private bool _preserveClipboardTextAfterSend = false;
        private bool _alwaysOnTop = false;
        private bool _gameModeEnabled = false;
        private string _windowSize = "Standard";
        private string _mouseSendMode = "Frame";   // Frame | Instant
        private int _instantMaxHz = 240;            // 模式二最大发送频率

        /// <summary>
        /// No range check here: any int, including 0, negative values or values above 65535, is
        /// stored and announced as given.
        /// </summary>
        public int Port
        {
            get => _port;
            set
            {
                if (_port != value)
                {
                    _port = value;
                    OnPropertyChanged();
                }
            }
        }

        public bool AutoStart
        {
            get => _autoStart;
            set
            {
                if (_autoStart != value)
                {
                    _autoStart = value;
                    OnPropertyChanged();
                }
            }
        }

        public bool StartWithWindows
        {
            get => _startWithWindows;
            set
            {
                if (_startWithWindows != value)
                {
                    _startWithWindows = value;
                    OnPropertyChanged();
                }
            }
        }

        public bool MinimizeToTray
        {
            get => _minimizeToTray;
            set
            {
                if (_minimizeToTray != value)
                {
                    _minimizeToTray = value;
                    OnPropertyChanged();
                }
            }
        }

        public double MouseSensitivity
        {
            get => _mouseSensitivity;
            set
            {
                // Clamp first, then compare. Setting 9.0 stores 5.0, and setting 0.0 stores 0.1. A
                // difference of 0.01 or less from the stored value counts as no change, so moving
                // from 1.0 to 1.005 keeps 1.0 and raises nothing.
                var clamped = Math.Max(0.1, Math.Min(5.0, value));
                if (Math.Abs(_mouseSensitivity - clamped) > 0.01)
                {
                    _mouseSensitivity = clamped;
                    OnPropertyChanged();
                }
            }
        }

        public double ScrollSensitivity
        {
            get => _scrollSensitivity;
            set
            {
                // Uses the same 0.1–5.0 clamp and 0.01 change threshold as MouseSensitivity.
                var clamped = Math.Max(0.1, Math.Min(5.0, value));
                if (Math.Abs(_scrollSensitivity - clamped) > 0.01)
                {
                    _scrollSensitivity = clamped;
                    OnPropertyChanged();
                }
            }
        }

        public bool RequireVerificationCode
        {
            get => _requireVerificationCode;
            set
            {
                if (_requireVerificationCode != value)
                {
                    _requireVerificationCode = value;
                    OnPropertyChanged();
                }
            }
        }

        public string CurrentVerificationCode
        {
            get => _currentVerificationCode;
            set
            {
                // String != compares by value, so setting the same code text again raises nothing.
                // Null is accepted and stored.
                if (_currentVerificationCode != value)
                {
                    _currentVerificationCode = value;
                    OnPropertyChanged();
                }
            }
        }

        public string FileUploadPath
        {
            // An unset (null or empty) field reads as the default path, which is recomputed on
            // every read. The setter compares against the raw field, so explicitly assigning the
            // default path stores it and raises a change.
            get => !string.IsNullOrEmpty(_fileUploadPath) ? _fileUploadPath : GetDefaultUploadPath();
            set
            {
                if (_fileUploadPath != value)
                {
                    _fileUploadPath = value;
                    OnPropertyChanged();
                }
            }
        }

        public bool OpenFolderAfterUpload
        {
            get => _openFolderAfterUpload;
            set
            {
                if (_openFolderAfterUpload != value)
                {
                    _openFolderAfterUpload = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>发送文本后保留网页端输入区内容（默认清空）。</summary>
        public bool PreserveClipboardTextAfterSend
        {
            get => _preserveClipboardTextAfterSend;
            set
            {
                if (_preserveClipboardTextAfterSend != value)
                {
                    _preserveClipboardTextAfterSend = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>手机上传单文件大小上限（字节）。</summary>
        public long MaxUploadBytes
        {
            // The fallback is applied on read as well as on write, so the property never reports a
            // zero or negative cap.
            get => _maxUploadBytes > 0 ? _maxUploadBytes : 50L * 1024 * 1024;
            set
            {
                // Zero or negative input resets the cap to 52,428,800 bytes instead of being
                // rejected. For example, setting -1 on a default instance leaves the same value
                // stored and raises nothing.
                var v = value <= 0 ? 50L * 1024 * 1024 : value;
                if (_maxUploadBytes != v)
                {
                    _maxUploadBytes = v;
                    OnPropertyChanged();
                }
            }
        }

        public bool AllowAnyOriginWebSocket
        {
            get => _allowAnyOriginWebSocket;
            set
            {
                if (_allowAnyOriginWebSocket != value)
                {
                    _allowAnyOriginWebSocket = value;
                    OnPropertyChanged();
                }
            }
        }

        public ObservableCollection<CustomShortcut> CustomShortcuts
        {
            get => _customShortcuts;
            set
            {
                // This is a reference comparison, so only assigning a different collection
                // instance raises PropertyChanged. Adding or removing items raises the
                // collection's own CollectionChanged instead.
                if (_customShortcuts != value)
                {
                    _customShortcuts = value;
                    OnPropertyChanged();
                }
            }
        }

        public string AppTheme
        {
            get => _appTheme;
            set
            {
                if (_appTheme != value)
                {
                    _appTheme = value;
                    OnPropertyChanged();
                }
            }
        }

        public string AppLanguage
        {
            get => _appLanguage;
            set
            {
                if (_appLanguage != value)
                {
                    _appLanguage = value;
                    OnPropertyChanged();
                }
            }
        }

        public string AccentColor
        {
            get => _accentColor;
            set
            {
                if (_accentColor != value)
                {
                    _accentColor = value;
                    OnPropertyChanged();
                }
            }
        }

        public bool EnableAnimations
        {
            get => _enableAnimations;
            set
            {
                if (_enableAnimations != value)
                {
                    _enableAnimations = value;
                    OnPropertyChanged();
                }
            }
        }

        public string BackgroundMode
        {
            get => _backgroundMode;
            set
            {
                if (_backgroundMode != value)
                {
                    _backgroundMode = value;
                    OnPropertyChanged();
                }
            }
        }

        public string MouseSendMode
        {
            // Null or empty reads as "Frame". Any other string, including values other than Frame
            // and Instant, passes through unchecked.
            get => !string.IsNullOrEmpty(_mouseSendMode) ? _mouseSendMode : "Frame";
            set
            {
                var v = string.IsNullOrEmpty(value) ? "Frame" : value;
                if (_mouseSendMode != v)
                {
                    _mouseSendMode = v;
                    OnPropertyChanged();
                }
            }
        }

        public int InstantMaxHz
        {
            get => _instantMaxHz > 0 ? _instantMaxHz : 240;
            set
            {
                // Non-positive rates fall back to 240; for example, setting 0 stores 240.
                var v = value <= 0 ? 240 : value;
                if (_instantMaxHz != v)
                {
                    _instantMaxHz = v;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>游戏模式。</summary>
        public bool GameModeEnabled
        {
            get => _gameModeEnabled;
            set
            {
                if (_gameModeEnabled != value)
                {
                    _gameModeEnabled = value;
                    OnPropertyChanged();
                }
            }
        }

        // Derived from BackgroundMode, so it is not saved: loaded after it, it would turn Acrylic into Mica.
        [System.Text.Json.Serialization.JsonIgnore]
        public bool EnableTransparency
        {
            // Any backdrop other than "None", such as Mica, Acrylic or anything else, reads as
            // true.
            get => _backgroundMode != "None";
            set
            {
                // Turning transparency on always selects "Mica". A real change notifies both
                // EnableTransparency and BackgroundMode, so controls bound to either one refresh.
                var newBackdrop = value ? "Mica" : "None";
                if (_backgroundMode != newBackdrop)
                {
                    _backgroundMode = newBackdrop;
                    OnPropertyChanged();
                    OnPropertyChanged(nameof(BackgroundMode));
                }
            }
        }

        public bool AlwaysOnTop
        {
            get => _alwaysOnTop;
            set
            {
                if (_alwaysOnTop != value)
                {
                    _alwaysOnTop = value;
                    OnPropertyChanged();
                }
            }
        }

        public string WindowSize
        {
            get => _windowSize;
            set
            {
                if (_windowSize != value)
                {
                    _windowSize = value;
                    OnPropertyChanged();
                }
            }
        }

        private string GetDefaultUploadPath()
        {
            // Builds <profile>\Downloads\RemoteControl from the user profile folder. The directory
            // is only named here, not created.
            var downloadsPath = System.IO.Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.UserProfile),
                "Downloads");
            return System.IO.Path.Combine(downloadsPath, "RemoteControl");
        }

        public void InitializeDefaultShortcuts()
        {
            AlriMex.WinUI3.Services.LogService.WriteInfo($"开始初始化快捷键，当前快捷键数量: {CustomShortcuts.Count}");

            // Defaults are seeded only into an empty collection, so shortcuts already present, for
            // example from loaded settings, are kept even if they differ from the defaults.
            if (CustomShortcuts.Count == 0)
            {
                AlriMex.WinUI3.Services.LogService.WriteInfo("快捷键集合为空，开始添加默认快捷键...");

                var defaults = CustomShortcut.GetDefaultShortcuts();
                AlriMex.WinUI3.Services.LogService.WriteInfo($"获取到 {defaults.Length} 个默认快捷键定义");

                int addedCount = 0;
                foreach (var shortcut in defaults)
                {
                    // Each Add is guarded separately, so one failing shortcut is logged and
                    // skipped while the rest are still added. addedCount counts only the
                    // successes, so it can be lower than defaults.Length.
                    try
                    {
                        CustomShortcuts.Add(shortcut);
                        addedCount++;
                        AlriMex.WinUI3.Services.LogService.WriteDebug($"添加快捷键: {shortcut.Name} - {shortcut.Keys} (启用: {shortcut.IsEnabled})");
                    }
                    catch (Exception ex)
                    {
                        AlriMex.WinUI3.Services.LogService.WriteError($"添加快捷键失败: {shortcut.Name} - {ex.Message}");
                    }
                }

                AlriMex.WinUI3.Services.LogService.WriteInfo($"成功初始化 {addedCount} 个默认快捷键，总数: {CustomShortcuts.Count}");
            }
            else
            {
                AlriMex.WinUI3.Services.LogService.WriteInfo($"快捷键已存在，跳过初始化。当前共有 {CustomShortcuts.Count} 个快捷键");
            }
        }

        public void ResetShortcutsToDefault()
        {
            // Unlike InitializeDefaultShortcuts, this discards existing shortcuts unconditionally.
            // Clear raises one reset notification, then each Add raises its own.
            CustomShortcuts.Clear();
            var defaults = CustomShortcut.GetDefaultShortcuts();
            foreach (var shortcut in defaults)
            {
                CustomShortcuts.Add(shortcut);
            }
            AlriMex.WinUI3.Services.LogService.WriteInfo($"已重置快捷键到默认状态，共 {CustomShortcuts.Count} 个快捷键");
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills propertyName with the calling property's name, so setters call
        /// this with no argument. EnableTransparency passes nameof(BackgroundMode) explicitly to
        /// announce a second property.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
