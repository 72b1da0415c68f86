/*
 * Appends timestamped, level-tagged lines to a per-day file named app_yyyyMMdd.log in a Logs
 * folder under the application base directory, which the static constructor creates once. Every
 * public write method funnels into WriteLog, which appends under a single lock and swallows any
 * failure, so logging never throws to callers. CleanupOldLogs deletes app_*.log files created more
 * than seven days before now, reporting each deletion or error through the same write path, and
 * CleanupOldLogsAsync runs it on the thread pool.
 */
using System;
using System.IO;
using System.Threading.Tasks;

namespace AlriMex.WinUI3.Services;

/// <summary>
/// 日志服务：负责将应用各个模块的日志写入到带日期的日志文件中
/// 策略：只保留最近7天的日志文件（按文件创建时间判断）
/// </summary>
public static class LogService
{
    // 日志目录和文件命名
    // 使用前缀 "app_" 便于识别与过滤
    private static readonly string LogDirectory;
    // 按日期创建日志文件，每天一个新文件
    private static string LogFilePath => Path.Combine(LogDirectory, $"app_{DateTime.Now:yyyyMMdd}.log");
    /// <summary>
    /// One lock shared by every writer, so concurrent appends within this process reach the file
    /// one at a time.
    /// </summary>
    private static readonly object LogLock = new();

    /// <summary>
    /// 静态构造：初始化日志目录
    /// </summary>
    static LogService()
    {
        // 将日志放在程序运行目录下的 Logs 子目录
        var baseDir = AppDomain.CurrentDomain.BaseDirectory;
        LogDirectory = Path.Combine(baseDir, "Logs");

        try
        {
            // 确保日志目录存在
            Directory.CreateDirectory(LogDirectory);
        }
        catch
        {
            // 忽略目录创建失败 - 日志不应该影响应用运行
            // 如果无法创建日志目录，日志写入也会失败，但应用仍可继续执行
        }
    }

    /// <summary>
    /// 获取日志文件完整路径
    /// </summary>
    public static string GetLogFilePath()
    {
        // Recomputed from the clock on each call, so after midnight it names the new day's file
        // even before anything has been written to it.
        return LogFilePath;
    }

    /// <summary>
    /// 写入信息级别日志
    /// </summary>
    public static void WriteInfo(string message)
    {
        WriteLog("INFO", message);
    }

    /// <summary>
    /// 写入调试级别日志
    /// </summary>
    public static void WriteDebug(string message)
    {
        WriteLog("DEBUG", message);
    }

    /// <summary>
    /// 写入警告级别日志
    /// </summary>
    public static void WriteWarning(string message)
    {
        WriteLog("WARNING", message);
    }

    /// <summary>
    /// 写入错误级别日志
    /// </summary>
    public static void WriteError(string message)
    {
        WriteLog("ERROR", message);
    }

    /// <summary>
    /// 写入错误级别日志（包含异常信息）
    /// </summary>
    public static void WriteError(string message, Exception ex)
    {
        WriteLog("ERROR", $"{message} - Exception: {ex}");
    }

    /// <summary>
    /// 内部核心写入逻辑：格式化并追加到日志文件
    /// 失败会静默忽略，避免影响应用运行
    /// </summary>
    private static void WriteLog(string level, string message)
    {
        try
        {
            lock (LogLock)
            {
                // Local time to the millisecond, then level and message, e.g. "[yyyy-MM-dd
                // HH:mm:ss.fff] [WARNING] text".
                var logEntry = $"[{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff}] [{level}] {message}";
                // The path is resolved per entry, so writes roll over to a new file at the day
                // boundary; AppendAllText creates the file when it is missing.
                File.AppendAllText(LogFilePath, logEntry + Environment.NewLine);
            }
        }
        catch
        {
            // 忽略日志写入失败
        }
    }

    /// <summary>
    /// 清理旧日志文件：仅保留 7 天内的 `app_*.log`
    /// </summary>
    public static void CleanupOldLogs()
    {
        try
        {
            if (!Directory.Exists(LogDirectory))
                return;

            // 只清理带 app_ 前缀的日志文件，避免误删用户自己放置的日志等文件
            var files = Directory.GetFiles(LogDirectory, "app_*.log");
            // Compared against creation time, not the date in the name: a file created seven days
            // and one minute ago is deleted, one created six days and 23 hours ago is kept.
            var cutoffDate = DateTime.Now.AddDays(-7);

            foreach (var file in files)
            {
                try
                {
                    var fileInfo = new FileInfo(file);
                    // 使用文件创建时间作为判断依据
                    if (fileInfo.CreationTime < cutoffDate)
                    {
                        File.Delete(file);
                        // Logging from inside the loop works because cleanup holds no lock and
                        // WriteLog takes its own.
                        WriteInfo($"已删除旧日志文件: {Path.GetFileName(file)}");
                    }
                }
                catch (Exception ex)
                {
                    // 删除失败时只记录日志，不影响其他文件的清理
                    WriteError($"删除日志文件失败: {Path.GetFileName(file)}", ex);
                }
            }
        }
        catch (Exception ex)
        {
            WriteError("清理旧日志文件时发生错误", ex);
        }
    }

    /// <summary>
    /// 异步清理旧日志文件（后台运行，不阻塞主线程）
    /// </summary>
    public static async Task CleanupOldLogsAsync()
    {
        // CleanupOldLogs catches its own exceptions, so the returned task does not carry them to
        // the awaiting caller.
        await Task.Run(CleanupOldLogs);
    }
}
