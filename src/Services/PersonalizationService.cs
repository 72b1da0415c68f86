/*
 * Applies appearance settings to App.MainWindow and the application resources: theme, accent
 * brushes, system backdrop, topmost state, window size and an animations flag. Each step ApplyAll
 * calls catches and logs its own errors, so one failing step doesn't stop the next. A backdrop
 * change disposes any Mica or desktop acrylic controller held in the static fields before creating
 * a new one, then paints the XAML root and shell either transparent, so the system backdrop shows,
 * or solid white or dark. Because a backdrop configuration captures the theme when created, a
 * theme change queues a rebuild of the saved backdrop mode.
 */
using System;
using System.Globalization;
using Microsoft.UI;
using Microsoft.UI.Composition.SystemBackdrops;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Windows.UI;
using WinRT;
using AlriMex.WinUI3.Models;

namespace AlriMex.WinUI3.Services;

/// <summary>
/// 个性化服务
/// </summary>
public static class PersonalizationService
{
    /// <summary>
    /// Holds the active Mica controller between calls so a later mode change or Cleanup can dispose
    /// it; both the "mica" and "tabbed" modes create one here.
    /// </summary>
    private static MicaController? _micaController;
    /// <summary>
    /// Same role for the controller created by the "acrylic" mode.
    /// </summary>
    private static DesktopAcrylicController? _acrylicController;
    /// <summary>
    /// The standard Win32 HWND_TOPMOST and HWND_NOTOPMOST insert-after handles passed to
    /// SetWindowPos.
    /// </summary>
    private static readonly IntPtr HWND_TOPMOST = new(-1);
    private static readonly IntPtr HWND_NOTOPMOST = new(-2);
    /// <summary>
    /// Combined, these make SetWindowPos ignore the zero position and size arguments so only the
    /// z-order changes.
    /// </summary>
    private const int SWP_NOSIZE = 0x0001;
    private const int SWP_NOMOVE = 0x0002;

    /// <summary>
    /// 应用所有个性化设置
    /// </summary>
    public static void ApplyAll(AppSettings settings)
    {
        // Only exceptions outside the individual steps land here, such as a null settings
        // argument. ApplyTheme queues a low-priority rebuild from the shared settings'
        // BackgroundMode and ApplyBackgroundMode then queues one with settings.BackgroundMode, so
        // the backdrop can be built twice.
        try
        {
            ApplyTheme(settings.AppTheme);
            ApplyAccentColor(settings.AccentColor);
            ApplyBackgroundMode(settings.BackgroundMode);
            ApplyAlwaysOnTop(settings.AlwaysOnTop);
            ApplyWindowSize(settings.WindowSize);
        }
        catch (Exception ex)
        {
            LogService.WriteError("应用个性化设置失败", ex);
        }
    }

    /// <summary>
    /// 应用主题
    /// </summary>
    public static void ApplyTheme(string theme)
    {
        try
        {
            // Matching is exact and case-sensitive: "Light" and "Dark" map directly, while
            // "light", "System" or null fall to ElementTheme.Default.
            var elementTheme = theme switch
            {
                "Light" => ElementTheme.Light,
                "Dark" => ElementTheme.Dark,
                _ => ElementTheme.Default
            };

            // 1) 设置根内容主题
            if (App.MainWindow?.Content is FrameworkElement root)
            {
                // Skipped when there is no window or its content isn't a FrameworkElement; the log
                // line below is still written.
                root.RequestedTheme = elementTheme;
            }

            // 2) 将主题下沉到 NavigationView 等外壳容器
            if (App.MainWindow is MainWindow mw)
            {
                // Shell errors are swallowed without logging, so a failure here doesn't prevent
                // the backdrop rebuild.
                try { mw.SetShellTheme(elementTheme); } catch { }
            }

            // 3) 主题变更后按需重新应用背景效果以确保同步
            var ss = SettingsService.Shared;
            if (ss?.Settings != null && App.MainWindow?.DispatcherQueue != null)
            {
                // The backdrop configuration holds a theme snapshot, so the saved BackgroundMode
                // is rebuilt later on the UI queue to pick up the theme assigned above; inner
                // errors are swallowed unlogged.
                App.MainWindow.DispatcherQueue.TryEnqueue(Microsoft.UI.Dispatching.DispatcherQueuePriority.Low, () =>
                {
                    try { ApplyBackgroundModeInternal(ss.Settings.BackgroundMode); } catch { }
                });
            }

            LogService.WriteInfo($"主题已切换为: {theme} ({elementTheme})");
        }
        catch (Exception ex)
        {
            LogService.WriteError("切换主题失败", ex);
        }
    }

    /// <summary>
    /// 应用强调色
    /// </summary>
    public static void ApplyAccentColor(string colorHex)
    {
        try
        {
            // Empty or whitespace input and unparseable hex both return without logging or
            // changing any brush.
            if (string.IsNullOrWhiteSpace(colorHex))
                return;

            // 解析颜色
            if (!TryParseColor(colorHex, out Windows.UI.Color color))
                return;

            var app = Application.Current;
            if (app?.Resources == null)
                return;

            // 直接更新 PrimaryBrush（动态绑定会自动更新所有使用该资源的UI）
            app.Resources["PrimaryBrush"] = new SolidColorBrush(color);
            // Each line stores a new brush in the dictionary instead of changing an existing
            // brush's color; SecondaryBrush receives the same color as PrimaryBrush.
            app.Resources["SecondaryBrush"] = new SolidColorBrush(color);
        }
        catch (Exception ex)
        {
            LogService.WriteError("应用强调色失败", ex);
        }
    }
    

  
    /// <summary>
    /// 应用背景模式
    /// </summary>
    public static void ApplyBackgroundMode(string mode)
    {
        try
        {
            // 确保在主线程执行UI操作
            if (App.MainWindow?.DispatcherQueue != null)
            {
                // Enqueued even when already on the UI thread, so the change always runs after the
                // caller returns; the result of TryEnqueue is ignored, so a shut-down queue drops
                // the request silently.
                App.MainWindow.DispatcherQueue.TryEnqueue(() =>
                {
                    ApplyBackgroundModeInternal(mode);
                });
            }
            else
            {
                // Reached when there is no main window, in which case the internal method returns
                // at once, or when the window has no dispatcher queue.
                ApplyBackgroundModeInternal(mode);
            }
        }
        catch (Exception ex)
        {
            LogService.WriteError("应用背景模式失败", ex);
        }
    }

    /// <summary>
    /// 内部背景模式应用（必须在UI线程调用）
    /// </summary>
    private static void ApplyBackgroundModeInternal(string mode)
    {
        try
        {
            if (App.MainWindow == null)
                return;

            // Either cast may yield null; the background helpers accept null and skip that target.
            var content = App.MainWindow.Content as FrameworkElement;
            var mw = App.MainWindow as MainWindow;

            // 先清除现有的背景效果
            ClearCurrentBackdrop();

            // 根据选择的模式应用对应的效果
            switch (mode?.ToLower())
            {
                // The mode is lowercased first, so "Mica" or "MICA" match here, and a null mode
                // goes to the default branch.
                case "mica":
                    if (MicaController.IsSupported())
                    {
                        _micaController = new MicaController();
                        // The window is queried through the WinRT As cast for
                        // ICompositionSupportsSystemBackdrop, the interface a controller attaches
                        // to.
                        _micaController.AddSystemBackdropTarget(App.MainWindow.As<Microsoft.UI.Composition.ICompositionSupportsSystemBackdrop>());
                        // The configuration captures the theme only at this moment and isn't kept,
                        // which is why ApplyTheme rebuilds the whole backdrop instead of updating
                        // it.
                        _micaController.SetSystemBackdropConfiguration(CreateSystemBackdropConfiguration());
                        // Opaque XAML backgrounds would cover the backdrop, so root and shell are
                        // cleared to transparent once the controller is attached.
                        SetTransparentBackground(content, mw);
                        LogService.WriteInfo("已启用 Mica 背景效果");
                    }
                    else
                    {
                        // 回退到主题背景
                        SetThemeBackground(content, mw);
                        LogService.WriteInfo("系统不支持 Mica，已回退到主题背景");
                    }
                    break;

                case "acrylic":
                    // Same sequence as Mica but with a desktop acrylic controller; an unsupported
                    // system gets the solid theme background instead.
                    if (DesktopAcrylicController.IsSupported())
                    {
                        _acrylicController = new DesktopAcrylicController();
                        _acrylicController.AddSystemBackdropTarget(App.MainWindow.As<Microsoft.UI.Composition.ICompositionSupportsSystemBackdrop>());
                        _acrylicController.SetSystemBackdropConfiguration(CreateSystemBackdropConfiguration());
                        SetTransparentBackground(content, mw);
                        LogService.WriteInfo("已启用 Acrylic 背景效果");
                    }
                    else
                    {
                        // 回退到主题背景
                        SetThemeBackground(content, mw);
                        LogService.WriteInfo("系统不支持 Acrylic，已回退到主题背景");
                    }
                    break;

                // Apart from its log text this builds the same default Mica controller as "mica",
                // but inside its own try, so a failure while attaching falls back to the theme
                // background instead of reaching the outer catch.
                case "tabbed":
                    // Tabbed 效果以 Mica 实现，不支持时回退到主题背景
                    try
                    {
                        if (MicaController.IsSupported())
                        {
                            _micaController = new MicaController();
                            _micaController.AddSystemBackdropTarget(App.MainWindow.As<Microsoft.UI.Composition.ICompositionSupportsSystemBackdrop>());
                            _micaController.SetSystemBackdropConfiguration(CreateSystemBackdropConfiguration());
                            SetTransparentBackground(content, mw);
                            LogService.WriteInfo("已启用 Tabbed 背景效果");
                        }
                        else
                        {
                            SetThemeBackground(content, mw);
                            LogService.WriteInfo("系统不支持 Mica，已回退到主题背景");
                        }
                    }
                    catch
                    {
                        SetThemeBackground(content, mw);
                        LogService.WriteInfo("系统不支持 Tabbed，已回退到主题背景");
                    }
                    break;

                case "none":
                // "none", any unrecognized string and null all end here.
                default:
                    // 禁用背景效果，使用主题背景色
                    SetThemeBackground(content, mw);
                    LogService.WriteInfo("已禁用背景效果");
                    break;
            }

            // 在设置主题背景后，再将主题下沉到 NavigationView，防止覆盖外壳背景
            if (mw != null)
            {
                // Uses RequestedTheme rather than ActualTheme, so a root that never had a theme
                // set passes Default; missing content also gives Default.
                var theme = content?.RequestedTheme ?? ElementTheme.Default;
                mw.SetShellTheme(theme);
            }
        }
        catch (Exception ex)
        {
            LogService.WriteError("应用背景模式内部失败", ex);
        }
    }

    /// <summary>
    /// 清除当前背景效果
    /// </summary>
    private static void ClearCurrentBackdrop()
    {
        try
        {
            // 清除 Mica 控制器
            if (_micaController != null)
            {
                // Each controller is disposed and its field cleared so the next mode starts with
                // none attached.
                _micaController.Dispose();
                _micaController = null;
            }

            // 清除 Acrylic 控制器
            if (_acrylicController != null)
            {
                _acrylicController.Dispose();
                _acrylicController = null;
            }
        }
        catch (Exception ex)
        {
            LogService.WriteError("清除背景效果失败", ex);
        }
    }

    /// <summary>
    /// 创建系统背景配置
    /// </summary>
    private static SystemBackdropConfiguration CreateSystemBackdropConfiguration()
    {
        var config = new SystemBackdropConfiguration();

        // 根据当前主题设置背景样式
        var content = App.MainWindow?.Content as FrameworkElement;
        // ActualTheme decides, e.g. a root requested as Dark gives SystemBackdropTheme.Dark; with
        // no window content the theme stays Default.
        if (content != null)
        {
            config.Theme = content.ActualTheme switch
            {
                ElementTheme.Light => SystemBackdropTheme.Light,
                ElementTheme.Dark => SystemBackdropTheme.Dark,
                _ => SystemBackdropTheme.Default
            };
        }
        else
        {
            config.Theme = SystemBackdropTheme.Default;
        }

        return config;
    }

    /// <summary>
    /// 设置透明背景
    /// </summary>
    private static void SetTransparentBackground(FrameworkElement? root, MainWindow? mw)
    {
        // 关键：XAML 背景必须透明，让系统背景效果在 Window 层显示
        var transparentBrush = new SolidColorBrush(Microsoft.UI.Colors.Transparent);

        // A root that is neither Panel nor Control, such as a Border, keeps its background; only
        // the shell is then cleared.
        if (root is Panel panel)
        {
            panel.Background = transparentBrush;
        }
        else if (root is Control control)
        {
            control.Background = transparentBrush;
        }

        // 同时清除 Shell 层背景，确保系统背景能直通
        try
        {
            // Shell errors are ignored, leaving the root change in place.
            mw?.SetShellBackground(transparentBrush);
        }
        catch { }
    }

    /// <summary>
    /// 设置主题背景
    /// </summary>
    private static void SetThemeBackground(FrameworkElement? root, MainWindow? mw)
    {
        try
        {
            Brush? backgroundBrush = null;

            // 优先使用当前根容器的实际主题
            ElementTheme actualTheme = ElementTheme.Default;
            if (root != null)
            {
                try
                {
                    // If ActualTheme throws, the root's RequestedTheme is used instead.
                    actualTheme = root.ActualTheme;
                }
                catch
                {
                    // 如果 ActualTheme 不可用，尝试使用 RequestedTheme
                    actualTheme = root.RequestedTheme;
                }
            }

            // 如果根容器仍为默认，则使用持久化设置中的优选项，最终回退到基于窗口背景颜色的判断
            if (actualTheme == ElementTheme.Default)
            {
                // The saved preference is compared exactly; missing settings count as "Default"
                // and lead to the system color check.
                var prefer = SettingsService.Shared?.Settings?.AppTheme ?? "Default";
                if (prefer == "Light") actualTheme = ElementTheme.Light;
                else if (prefer == "Dark") actualTheme = ElementTheme.Dark;
                else
                {
                    try
                    {
                        var ui = new Windows.UI.ViewManagement.UISettings();
                        var windowColor = ui.GetColorValue(Windows.UI.ViewManagement.UIColorType.Background);
                        // Sums the system background's RGB against 384: white gives 765 and Light,
                        // black gives 0 and Dark, and mid grey 128,128,128 gives exactly 384,
                        // which isn't greater, so Dark.
                        actualTheme = (windowColor.R + windowColor.G + windowColor.B) > 128 * 3 ? ElementTheme.Light : ElementTheme.Dark;
                    }
                    catch
                    {
                        // Any failure reading system colors assumes dark.
                        actualTheme = ElementTheme.Dark;
                    }
                }
            }

            // Only Light gets white; Dark and every other value get the opaque dark grey below.
            if (actualTheme == ElementTheme.Light)
            {
                backgroundBrush = new SolidColorBrush(Microsoft.UI.Colors.White);
            }
            else
            {
                backgroundBrush = new SolidColorBrush(Windows.UI.Color.FromArgb(255, 32, 32, 32)); // 深色背景
            }

            // 根容器设置背景（如果存在）
            if (root is Panel panel)
            {
                panel.Background = backgroundBrush;
            }
            else if (root is Control control)
            {
                control.Background = backgroundBrush;
            }

            try
            {
                // Shell errors are ignored here, and the outer catch below swallows everything
                // else without logging.
                mw?.SetShellBackground(backgroundBrush);
            }
            catch { }
        }
        catch
        {
        }
    }
 
    /// <summary>
    /// 应用透明度（已弃用，请使用 ApplyBackgroundMode）
    /// </summary>
    public static void ApplyTransparency(bool enable)
    {
        var settings = SettingsService.Shared;
        if (settings?.Settings != null)
        {
            // 保留旧行为：enable 时采用 Mica，否则使用主题背景
            string mode = enable ? "Mica" : "None";
            // Leaves the saved settings untouched; it only maps the flag to "Mica" or "None",
            // which the lowercasing switch matches, and does nothing when shared settings are
            // missing.
            ApplyBackgroundMode(mode);
        }
    }

    /// <summary>
    /// 清理资源
    /// </summary>
    public static void Cleanup()
    {
        // Disposes whichever controller is live; the XAML backgrounds keep whatever was last
        // painted.
        ClearCurrentBackdrop();
    }

    /// <summary>
    /// 应用窗口置顶状态
    /// </summary>
    public static void ApplyAlwaysOnTop(bool topMost)
    {
        try
        {
            if (App.MainWindow == null)
                return;

            // The Win32 handle is needed because SetWindowPos is a user32 call.
            var hWnd = WinRT.Interop.WindowNative.GetWindowHandle(App.MainWindow);
            SetWindowTopMost(hWnd, topMost);
        }
        catch (Exception ex)
        {
            LogService.WriteError("设置窗口置顶失败", ex);
        }
    }

    /// <summary>
    /// 应用窗口大小
    /// </summary>
    public static void ApplyWindowSize(string sizeHint)
    {
        try
        {
            if (App.MainWindow == null)
                return;

            var hWnd = WinRT.Interop.WindowNative.GetWindowHandle(App.MainWindow);
            var windowId = Microsoft.UI.Win32Interop.GetWindowIdFromWindow(hWnd);
            // Goes from HWND to WindowId to AppWindow, the windowing object that offers Resize.
            var appWindow = Microsoft.UI.Windowing.AppWindow.GetFromWindowId(windowId);

            if (appWindow == null)
                return;

            // 简单映射：根据提示调整大小
            Windows.Graphics.SizeInt32 size = sizeHint switch
            {
                "Compact" => new Windows.Graphics.SizeInt32(1000, 750),
                "Large" => new Windows.Graphics.SizeInt32(1600, 1100),
                _ => new Windows.Graphics.SizeInt32(1500, 1000)
            };

            // Unknown hints and null take the middle size, e.g. "Compact" gives 1000×750, while
            // "Medium" or null gives 1500×1000.
            appWindow.Resize(size);
        }
        catch (Exception ex)
        {
            LogService.WriteError("应用窗口大小失败", ex);
        }
    }

    /// <summary>
    /// 应用动画开关（通过资源字典标记）
    /// </summary>
    public static void ApplyAnimations(bool enable)
    {
        try
        {
            var app = Application.Current;
            // A null Application.Current throws here and is logged; the flag is stored as a bool
            // resource entry.
            app.Resources["AnimationsEnabledFlag"] = enable;
        }
        catch (Exception ex)
        {
            LogService.WriteError("应用动画开关失败", ex);
        }
    }
    #region Helper Methods
        
    /// <summary>
    /// 更新标题栏颜色
    /// </summary>
    private static void TryUpdateTitleBar(Windows.UI.Color color)
    {
        try
        {
            var hWnd = WinRT.Interop.WindowNative.GetWindowHandle(App.MainWindow);
            var windowId = Microsoft.UI.Win32Interop.GetWindowIdFromWindow(hWnd);
            var appWindow = Microsoft.UI.Windowing.AppWindow.GetFromWindowId(windowId);

            if (appWindow?.TitleBar != null)
            {
                var titleBar = appWindow.TitleBar;
                // 标题栏颜色由系统管理，我们可能无法直接修改
            }
        }
        catch { }
    }

    /// <summary>
    /// 解析十六进制颜色
    /// </summary>
    private static bool TryParseColor(string hex, out Windows.UI.Color color)
    {
        // Callers get the default Color whenever parsing fails.
        color = default;

        try
        {
            // 支持多种格式
            hex = hex.Trim('#');

            // RGB 格式 #RRGGBB
            if (hex.Length == 6)
            {
                // Trim('#') strips leading and trailing # marks; six hex digits become opaque,
                // e.g. "#FF8000" gives A 255, R 255, G 128, B 0. Non-hex characters throw from
                // byte.Parse and end as false.
                var r = byte.Parse(hex.Substring(0, 2), NumberStyles.HexNumber);
                var g = byte.Parse(hex.Substring(2, 2), NumberStyles.HexNumber);
                var b = byte.Parse(hex.Substring(4, 2), NumberStyles.HexNumber);
                color = Windows.UI.Color.FromArgb(255, r, g, b);
                return true;
            }
            // ARGB 格式 #AARRGGBB
            else if (hex.Length == 8)
            {
                // Eight digits put alpha first, e.g. "80FF0000" is red with A 128.
                var a = byte.Parse(hex.Substring(0, 2), NumberStyles.HexNumber);
                var r = byte.Parse(hex.Substring(2, 2), NumberStyles.HexNumber);
                var g = byte.Parse(hex.Substring(4, 2), NumberStyles.HexNumber);
                var b = byte.Parse(hex.Substring(6, 2), NumberStyles.HexNumber);
                color = Windows.UI.Color.FromArgb(a, r, g, b);
                return true;
            }
        }
        catch { }

        // Any other length, such as the three-digit "F80", returns false.
        return false;
    }

    /// <summary>
    /// 设置窗口是否置顶
    /// </summary>
    private static void SetWindowTopMost(IntPtr hWnd, bool topMost)
    {
        try
        {
            // The bool result of SetWindowPos is ignored, so a refused z-order change passes
            // unnoticed.
            SetWindowPos(hWnd, topMost ? HWND_TOPMOST : HWND_NOTOPMOST, 0, 0, 0, 0, SWP_NOSIZE | SWP_NOMOVE);
        }
        catch { }
    }

    /// <summary>
    /// SetLastError lets Marshal.GetLastWin32Error read the failure code after a call.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("user32.dll", SetLastError = true)]
    private static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);

    #endregion
}
