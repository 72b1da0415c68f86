/*
 * Keeps one in-memory AppSettings object loaded from settings.json in the user's roaming
 * application-data folder, and writes it back as indented JSON. It also turns start-with-Windows
 * on or off, either through a per-user Run registry value or through a scheduled task registered
 * by a hidden PowerShell process. The constructor loads the file and then subscribes to that
 * object's PropertyChanged, so SettingsChanged fires on each property change. Both start-up paths
 * record their outcome in StartWithWindows and then save. LoadSettings, SaveSettings and the
 * start-up methods log their failures and do not rethrow them.
 */
using System;
using System.IO;
using System.Text.Json;
using System.Threading.Tasks;
using AlriMex.WinUI3.Models;

namespace AlriMex.WinUI3.Services
{
    public class SettingsService
    {
        /// <summary>
        /// Lazy builds the shared instance on first access to Shared, thread-safely by default; the
        /// constructor is public, so other instances can exist, each loading its own copy.
        /// </summary>
        private static readonly Lazy<SettingsService> _shared = new(() => new SettingsService());
        private readonly string _settingsPath;
        /// <summary>
        /// The PropertyChanged handler is attached in the constructor to the object loaded there; a
        /// later LoadSettings call puts a new object here that has no such handler.
        /// </summary>
        private AppSettings _settings;

        public static SettingsService Shared => _shared.Value;

        public AppSettings Settings => _settings;

        public event Action<AppSettings>? SettingsChanged;

        public SettingsService()
        {
            var appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            var alriMexFolder = Path.Combine(appData, "AlriMex");
            // CreateDirectory does nothing if the folder already exists; an exception here is not
            // caught and fails construction.
            Directory.CreateDirectory(alriMexFolder);
            
            _settingsPath = Path.Combine(alriMexFolder, "settings.json");
            // LoadSettings assigns _settings on every path, the catch included, so it is non-null
            // when the handler is attached next.
            LoadSettings();
            _settings.PropertyChanged += (s, e) => SettingsChanged?.Invoke(_settings);
        }

        public void LoadSettings()
        {
            LogService.WriteInfo("开始加载应用设置");
            LogService.WriteInfo($"设置文件路径: {_settingsPath}");
            
            try
            {
                if (File.Exists(_settingsPath))
                {
                    LogService.WriteInfo("设置文件存在，开始读取");
                    var json = File.ReadAllText(_settingsPath);
                    LogService.WriteInfo($"设置文件大小: {json.Length} 字符");
                    
                    // Case-insensitive matching lets a key such as "port" bind to Port;
                    // WriteIndented has no effect when reading.
                    var options = new JsonSerializerOptions
                    {
                        PropertyNameCaseInsensitive = true,
                        WriteIndented = true
                    };
                    
                    // A file holding the JSON literal null deserializes to null, which is replaced
                    // by defaults.
                    _settings = JsonSerializer.Deserialize<AppSettings>(json, options) ?? new AppSettings();
                    LogService.WriteInfo("设置反序列化成功");
                }
                else
                {
                    LogService.WriteInfo("设置文件不存在，创建默认设置");
                    _settings = new AppSettings();
                }
                
                // Called on both the file path and the default path, so shortcut defaults are
                // applied however the object was made.
                _settings.InitializeDefaultShortcuts();
                LogService.WriteInfo($"设置加载完成 - 端口: {_settings.Port}, 自动启动: {_settings.AutoStart}");
            }
            catch (Exception ex)
            {
                // Any read or parse error, such as malformed JSON, falls back to defaults; the
                // file on disk stays as it was until the next save.
                LogService.WriteError("加载设置失败，使用默认设置", ex);
                _settings = new AppSettings();
                _settings.InitializeDefaultShortcuts();
            }
        }

        public void SaveSettings()
        {
            try
            {
                LogService.WriteInfo("开始保存应用设置");
                
                var options = new JsonSerializerOptions
                {
                    WriteIndented = true,
                    PropertyNameCaseInsensitive = true
                };
                
                var json = JsonSerializer.Serialize(_settings, options);
                // WriteAllText creates the file or overwrites it whole.
                File.WriteAllText(_settingsPath, json);
                
                LogService.WriteInfo($"设置保存成功，文件大小: {json.Length} 字符");
            }
            catch (Exception ex)
            {
                // A failed save is only logged; the in-memory values are kept, so memory and file
                // can differ.
                LogService.WriteError("保存设置失败", ex);
            }
        }

        public void SetStartWithWindows(bool enable)
        {
            try
            {
                LogService.WriteInfo($"设置开机自启动: {enable}");
                
                // Opened writable; OpenSubKey returns null when the key is missing, and the
                // null-conditional calls below then write nothing.
                using var key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(
                    @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", true);
                
                if (enable)
                {
                    var exePath = System.Diagnostics.Process.GetCurrentProcess().MainModule?.FileName;
                    // With no resolvable executable path or no Run key, no registry value is
                    // written, and StartWithWindows below records it as not enabled.
                    if (!string.IsNullOrEmpty(exePath))
                    {
                        key?.SetValue("AlriMex", exePath);
                        LogService.WriteInfo($"已添加到开机自启动: {exePath}");
                    }
                }
                else
                {
                    // Passing false means disabling when no value exists does not throw.
                    key?.DeleteValue("AlriMex", false);
                    LogService.WriteInfo("已从开机自启动中移除");
                }
                
                // Reads the registry back rather than trusting the write: enabling records true
                // only if the value now exists, and disabling always records false.
                _settings.StartWithWindows = enable && IsStartWithWindowsEnabled();
                SaveSettings();
            }
            catch (Exception ex)
            {
                LogService.WriteError("设置开机自启动失败", ex);
            }
        }

        /// <summary>
        /// Checks only the Run registry value; a scheduled task created by
        /// SetStartWithWindowsViaTaskScheduler is not seen here.
        /// </summary>
        public bool IsStartWithWindowsEnabled()
        {
            try
            {
                using var key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(
                    @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", false);
                
                var value = key?.GetValue("AlriMex");
                return value != null;
            }
            catch (Exception ex)
            {
                LogService.WriteError("检查开机自启动状态失败", ex);
                return false;
            }
        }

        /// <summary>
        /// Being async void, callers cannot await it or see when it ends; all exceptions are caught
        /// inside, and the settings update runs only after the PowerShell work finishes.
        /// </summary>
        public async void SetStartWithWindowsViaTaskScheduler(bool enable)
        {
            try
            {
                // Task.Run keeps the blocking wait on PowerShell off the calling thread.
                await Task.Run(() =>
                {
                    if (enable)
                    {
                        var exePath = System.Diagnostics.Process.GetCurrentProcess().MainModule?.FileName;
                        if (string.IsNullOrEmpty(exePath))
                        {
                            // Thrown, so the code after the await does not record StartWithWindows = true.
                            throw new InvalidOperationException("无法获取当前可执行路径");
                        }

                        // Doubling single quotes escapes them inside the PowerShell single-quoted
                        // string, so C:\It's\a.exe becomes 'C:\It''s\a.exe'; the inner double
                        // quotes keep a path with spaces as one executable.
                        var safeExePath = exePath.Replace("'", "''");
                        var action = $"$action = New-ScheduledTaskAction -Execute '\"{safeExePath}\"'";
                        var trigger = $"$trigger = New-ScheduledTaskTrigger -AtLogOn";
                        // The task runs at logon as the current user with the highest run level.
                        var principal = $"$principal = New-ScheduledTaskPrincipal -UserId $env:USERNAME -LogonType Interactive -RunLevel Highest";
                        var settings = $"$settings = New-ScheduledTaskSettingsSet -AllowStartIfOnBatteries -DontStopIfGoingOnBatteries";
                        // -Force replaces an existing task of the same name, so enabling twice
                        // does not fail.
                        var register = $"Register-ScheduledTask -TaskName 'AlriMex_AutoStart' -Action $action -Trigger $trigger -Principal $principal -Settings $settings -Force";
                        // The lines are joined with newlines into one script passed as a single
                        // -Command argument.
                        var command = $"\n{action}\n{trigger}\n{principal}\n{settings}\n{register}\n";

                        RunPowerShell(command);
                        LogService.WriteInfo("已创建计划任务自启（最高权限）");
                    }
                    else
                    {
                        // SilentlyContinue means disabling when no task exists writes no error
                        // output, so RunPowerShell does not throw.
                        var unregisterCommand = "Unregister-ScheduledTask -TaskName 'AlriMex_AutoStart' -Confirm:$false -ErrorAction SilentlyContinue";
                        RunPowerShell(unregisterCommand);
                        LogService.WriteInfo("已移除计划任务自启");
                    }
                });

                // Reached only when the background work did not throw.
                _settings.StartWithWindows = enable;
                SaveSettings();
            }
            catch (Exception ex)
            {
                LogService.WriteError("设置计划任务自启失败", ex);
                // 启用失败时记录为未启用
                if (enable)
                {
                    // A failed disable leaves StartWithWindows at its previous value.
                    _settings.StartWithWindows = false;
                    SaveSettings();
                }
            }
        }

        private void RunPowerShell(string script)
        {
            // Double quotes in the script are backslash-escaped so the whole script stays one
            // quoted argument; -NoProfile and Bypass keep the user's profile and execution policy
            // from changing the run.
            var psi = new System.Diagnostics.ProcessStartInfo
            {
                FileName = "powershell",
                Arguments = $"-NoProfile -ExecutionPolicy Bypass -Command \"{script.Replace("\"", "\\\"")}\"",
                CreateNoWindow = true,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            
            using var process = System.Diagnostics.Process.Start(psi);
            // Both streams are read to the end before waiting for exit, stderr in the background,
            // so a full pipe buffer cannot block PowerShell.
            var errorRead = process!.StandardError.ReadToEndAsync();
            var output = process.StandardOutput.ReadToEnd();
            // Result blocks until stderr has been read to its end.
            var error = errorRead.Result;
            process.WaitForExit();
            
            // Standard output is logged before the error check, so it is kept even when the method
            // throws.
            LogService.WriteInfo($"PowerShell 输出: {output}");
            if (!string.IsNullOrWhiteSpace(error))
            {
                // A non-empty error stream is thrown to the caller, so a failed registration is
                // not saved as enabled.
                throw new InvalidOperationException($"PowerShell 错误: {error}");
            }
        }
    }
}
