/*
 * Keeps one lazily created ServerManager for the process that wraps a SimpleServer built from the
 * shared settings, starts and stops it, and re-raises its log, connection and device events to its
 * own subscribers. While verification codes are required, a five-minute timer replaces the
 * four-digit code stored on the shared AppSettings. SendShortcutsHelper serializes the enabled
 * custom shortcuts as a "shortcuts" JSON text message on one WebSocket and reports the count or
 * the error through a callback.
 */
using AlriMex.WinUI3.Models;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Net.WebSockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Windows.Media.Control;

#pragma warning disable CS1591 // 缺少对公共可见类型或成员的 XML 注释
namespace AlriMex.WinUI3.Services;

/// <summary>
/// 快捷键发送助手
/// </summary>
internal static class SendShortcutsHelper
{
    public static async Task SendShortcutsList(WebSocket webSocket, AppSettings settings, Action<string> onLog)
    {
        try
        {
            // Disabled shortcuts are dropped and each remaining one is projected to lower-case
            // JSON property names; an empty list still sends a message with an empty array.
            var shortcuts = settings.CustomShortcuts
                .Where(s => s.IsEnabled)
                .Select(s => new
                {
                    name = s.Name,
                    keys = s.Keys,
                    description = s.Description,
                    displayText = s.DisplayText
                })
                .ToArray();

            // Serialized shape:
            // {"type":"shortcuts","shortcuts":[{"name":…,"keys":…,"description":…,"displayText":…}]}.
            var message = new { type = "shortcuts", shortcuts = shortcuts };
            var jsonString = JsonConvert.SerializeObject(message);
            var buffer = Encoding.UTF8.GetBytes(jsonString);

            // Sent as one complete UTF-8 text message with no cancellation; a closed or failing
            // socket throws into the catch below.
            await webSocket.SendAsync(new ArraySegment<byte>(buffer), WebSocketMessageType.Text, true, System.Threading.CancellationToken.None);
            onLog?.Invoke($"已发送快捷键信息: {shortcuts.Length} 条");
        }
        catch (Exception ex)
        {
            // Errors go only to the callback, never to LogService, and are not rethrown.
            onLog?.Invoke("发送快捷键列表失败: " + ex.Message);
        }
    }
}

/// <summary>
/// 全局服务器管理器（单例）
/// 采用单例模式确保整个应用生命周期内服务器只有一个实例
/// </summary>
public sealed class ServerManager
{
  
 
    #region 单例
    /// <summary>
    /// Lazy&lt;T&gt; in its default mode is thread-safe, so concurrent first reads of Instance
    /// build a single manager.
    /// </summary>
    private static readonly Lazy<ServerManager> _lazy = new(() => new ServerManager());
    public static ServerManager Instance => _lazy.Value;
    #endregion

    #region 私有字段

    private readonly SettingsService _settingsService;
    private readonly SimpleServer _server;
    private readonly System.Timers.Timer _verificationCodeTimer;

    #endregion

    #region 公共属性

    /// <summary>
    /// 是否正在运行
    /// </summary>
    public bool IsRunning => _server.IsRunning;

    /// <summary>
    /// 当前服务器 URL
    /// </summary>
    public string CurrentServerUrl { get; private set; } = "";

    /// <summary>
    /// 应用设置引用
    /// </summary>
    public AppSettings Settings => _settingsService.Settings;

    /// <summary>
    /// 底层服务器实例
    /// </summary>
    public SimpleServer Server => _server;

    #endregion

    #region 事件

    /// <summary>
    /// 日志消息
    /// </summary>
    public event Action<string>? OnLog;

    /// <summary>
    /// 客户端连接
    /// </summary>
    public event Action? OnClientConnected;

    /// <summary>
    /// 客户端断开连接
    /// </summary>
    public event Action? OnClientDisconnected;

    /// <summary>
    /// 设备信息报告
    /// </summary>
    public event Action<DeviceInfo>? OnDeviceReported;

    /// <summary>
    /// 服务器启动完成事件
    /// </summary>
    public event Action? Started;

    /// <summary>
    /// 服务器停止完成事件
    /// </summary>
    public event Action? Stopped;

    #endregion

    #region 构造函数

    private ServerManager()
    {
        // If Shared is null the constructor throws, and Lazy caches that exception for every later
        // read of Instance.
        _settingsService = SettingsService.Shared;
        _server = new SimpleServer(_settingsService.Settings);

        // 转发事件
        _server.OnLog += m => OnLog?.Invoke(m);
        // Subscribers attach to ServerManager's own events; these handlers relay what SimpleServer
        // raises.
        _server.OnClientConnected += () => OnClientConnected?.Invoke();
        _server.OnClientDisconnected += () => OnClientDisconnected?.Invoke();
        _server.OnDeviceReported += d => OnDeviceReported?.Invoke(d);

        // 验证码刷新计时器（每5分钟刷新一次）
        _verificationCodeTimer = new System.Timers.Timer(300000);
        // Elapsed runs on a thread-pool thread every 300000 ms, so the stored code can change off
        // the UI thread while the server runs.
        _verificationCodeTimer.Elapsed += (s, e) => GenerateNewVerificationCode();
    }

    #endregion

    #region 公共方法

    /// <summary>
    /// 启动全局服务器
    /// </summary>
    public void Start()
    {
        // Calling Start while running is a no-op and generates no new code.
        if (IsRunning) return;

        try
        {
            // Generated before the server starts; it does nothing when verification is off.
            GenerateNewVerificationCode();
            _server.Start();
            CurrentServerUrl = _server.GetServerUrl();

            if (_settingsService.Settings.RequireVerificationCode)
            {
                // The timer starts only if verification is required at this moment; turning the
                // setting on later doesn't start it.
                _verificationCodeTimer.Start();
            }

            OnLog?.Invoke($"全局服务器启动: {CurrentServerUrl}");
            Started?.Invoke();
        }
        catch (Exception ex)
        {
            LogService.WriteError("全局服务器启动失败", ex);
            // The error is logged and rethrown, so callers still see it and Started is not raised.
            throw;
        }
    }

    /// <summary>
    /// 停止全局服务器
    /// </summary>
    public void Stop()
    {
        // Calling Stop when not running is a no-op.
        if (!IsRunning) return;

        try
        {
            _server.Stop();
            // The timer stops only after the server stops without throwing; Stopped fires only
            // when both succeed.
            _verificationCodeTimer.Stop();
            OnLog?.Invoke("全局服务器已停止");
            Stopped?.Invoke();
        }
        catch (Exception ex)
        {
            LogService.WriteError("全局服务器停止失败", ex);
            throw;
        }
    }

    #endregion

    #region 私有方法

    /// <summary>
    /// 生成新的验证码
    /// </summary>
    private void GenerateNewVerificationCode()
    {
        // Guards both Start and timer ticks: with verification off, the existing code is left
        // unchanged.
        if (!_settingsService.Settings.RequireVerificationCode)
        {
            return;
        }

        // The upper bound of GetInt32 is exclusive, so codes run from 1000 to 9998 and always have
        // four digits.
        var code = RandomNumberGenerator.GetInt32(1000, 9999).ToString();
        _settingsService.Settings.CurrentVerificationCode = code;
        LogService.WriteInfo("[ServerManager] 刷新验证码");
    }

    /// <summary>
    /// 广播快捷键列表到所有连接的客户端
    /// </summary>
    public System.Threading.Tasks.Task ServerBroadcastShortcutsAsync()
    {
        // 直接调用底层服务器的广播方法，服务器内部会序列化 CustomShortcuts
        return _server?.BroadcastShortcutsAsync() ?? System.Threading.Tasks.Task.CompletedTask;
    }

    #endregion
}
