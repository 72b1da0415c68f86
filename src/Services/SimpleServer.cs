using AlriMex.WinUI3.Helpers;
using AlriMex.WinUI3.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Net.WebSockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace AlriMex.WinUI3.Services;

/// <summary>
/// 手机端网页与 WebSocket 服务器
/// </summary>
public sealed class SimpleServer
{
    /// <summary>
    /// 一个 WebSocket 连接
    /// </summary>
    private sealed class ClientSession
    {
        public WebSocket Socket = null!;
        public string Ip = "";
        public string Token = "";
        public bool Authenticated;
        public DeviceInfo? Device;
        /// <summary>
        /// A WebSocket takes one send at a time; replies, broadcasts and closes queue here.
        /// </summary>
        public readonly SemaphoreSlim SendLock = new(1, 1);
    }

    private readonly AppSettings _settings;
    private readonly ConcurrentDictionary<ClientSession, byte> _clients = new();
    private HttpListener? _listener;

    public bool IsRunning => _listener?.IsListening == true;

    public event Action<string>? OnLog;
    public event Action? OnClientConnected;
    public event Action? OnClientDisconnected;
    public event Action<DeviceInfo>? OnDeviceReported;

    public SimpleServer(AppSettings settings)
    {
        _settings = settings;
        BlacklistService.Instance.BlacklistChanged += CloseBlacklistedClients;
    }

    /// <summary>
    /// 启动服务器，监听所有地址
    /// </summary>
    public void Start()
    {
        if (IsRunning) return;

        var listener = new HttpListener();
        listener.Prefixes.Add($"http://+:{_settings.Port}/");
        listener.Start();
        _listener = listener;
        _ = AcceptLoopAsync(listener);
        Log($"服务器已启动，端口: {_settings.Port}");
    }

    /// <summary>
    /// 停止服务器并关闭所有连接
    /// </summary>
    public void Stop()
    {
        var listener = _listener;
        _listener = null;
        if (listener == null) return;

        try { listener.Stop(); listener.Close(); } catch { }
        foreach (var session in _clients.Keys)
        {
            session.Socket.Abort();
        }
        Log("服务器已停止");
    }

    /// <summary>
    /// 本机局域网 IPv4 地址，没有时为 localhost
    /// </summary>
    public string GetServerUrl()
    {
        var ip = NetworkInterface.GetAllNetworkInterfaces()
            .Where(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
            .SelectMany(n => n.GetIPProperties().UnicastAddresses)
            .Select(a => a.Address)
            .FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(a));
        return $"http://{ip?.ToString() ?? "localhost"}:{_settings.Port}/";
    }

    /// <summary>
    /// 向所有已验证的客户端推送快捷键列表
    /// </summary>
    public async Task BroadcastShortcutsAsync()
    {
        foreach (var session in _clients.Keys.Where(s => s.Authenticated))
        {
            await SendShortcutsAsync(session);
        }
    }

    private async Task AcceptLoopAsync(HttpListener listener)
    {
        while (listener.IsListening)
        {
            HttpListenerContext context;
            try
            {
                context = await listener.GetContextAsync();
            }
            catch
            {
                break;
            }
            _ = Task.Run(() => HandleRequestAsync(context));
        }
    }

    private async Task HandleRequestAsync(HttpListenerContext context)
    {
        try
        {
            var request = context.Request;
            var path = request.Url?.AbsolutePath ?? "/";
            if (path == "/ws" && request.IsWebSocketRequest)
            {
                await HandleWebSocketAsync(context);
            }
            else if (path == "/upload" && request.HttpMethod == "POST")
            {
                await HandleUploadAsync(context);
            }
            else if (path == "/" && request.HttpMethod == "GET")
            {
                ServePage(context.Response);
            }
            else
            {
                context.Response.StatusCode = 404;
                context.Response.Close();
            }
        }
        catch (Exception ex)
        {
            Log("请求处理失败: " + ex.Message);
            try { context.Response.Abort(); } catch { }
        }
    }

    private static void ServePage(HttpListenerResponse response)
    {
        using var page = typeof(SimpleServer).Assembly.GetManifestResourceStream("AlriMex.WinUI3.Web.index.html");
        if (page == null)
        {
            response.StatusCode = 404;
            response.Close();
            return;
        }
        response.ContentType = "text/html; charset=utf-8";
        response.ContentLength64 = page.Length;
        page.CopyTo(response.OutputStream);
        response.Close();
    }

    private async Task HandleWebSocketAsync(HttpListenerContext context)
    {
        var request = context.Request;
        if (!_settings.AllowAnyOriginWebSocket)
        {
            var origin = request.Headers["Origin"];
            if (!string.IsNullOrEmpty(origin) &&
                (!Uri.TryCreate(origin, UriKind.Absolute, out var originUri) ||
                 !string.Equals(originUri.Host, request.Url?.Host, StringComparison.OrdinalIgnoreCase)))
            {
                Log($"拒绝跨域 WebSocket 连接: {origin}");
                context.Response.StatusCode = 403;
                context.Response.Close();
                return;
            }
        }

        var webSocketContext = await context.AcceptWebSocketAsync(null);
        var session = new ClientSession
        {
            Socket = webSocketContext.WebSocket,
            Ip = request.RemoteEndPoint?.Address.ToString() ?? ""
        };
        _clients[session] = 0;

        try
        {
            await ReceiveLoopAsync(session);
        }
        catch (Exception ex) when (ex is WebSocketException || ex is ObjectDisposedException || ex is OperationCanceledException)
        {
        }
        finally
        {
            _clients.TryRemove(session, out _);
            session.Socket.Dispose();
            if (session.Authenticated)
            {
                Log($"设备已断开: {session.Device?.DisplayName} ({session.Ip})");
                OnClientDisconnected?.Invoke();
            }
        }
    }

    private async Task ReceiveLoopAsync(ClientSession session)
    {
        var buffer = new byte[8192];
        using var message = new MemoryStream();
        while (session.Socket.State == WebSocketState.Open)
        {
            var result = await session.Socket.ReceiveAsync(new ArraySegment<byte>(buffer), CancellationToken.None);
            if (result.MessageType == WebSocketMessageType.Close)
            {
                await SendLockedAsync(session, () => session.Socket.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, "", CancellationToken.None));
                break;
            }
            message.Write(buffer, 0, result.Count);
            if (!result.EndOfMessage) continue;

            var text = Encoding.UTF8.GetString(message.GetBuffer(), 0, (int)message.Length);
            message.SetLength(0);
            try
            {
                await HandleMessageAsync(session, JObject.Parse(text));
            }
            catch (JsonException ex)
            {
                Log("无法解析的消息: " + ex.Message);
            }
        }
    }

    private async Task HandleMessageAsync(ClientSession session, JObject message)
    {
        var type = (string?)message["type"];
        if (!session.Authenticated)
        {
            // Nothing but auth is taken before a successful auth.
            if (type == "auth")
            {
                await HandleAuthAsync(session, message);
            }
            return;
        }

        switch (type)
        {
            case "shortcut":
                var keys = (string?)message["keys"] ?? "";
                var unknownKey = InputSimulator.SendShortcut(keys);
                if (unknownKey != null)
                {
                    Log($"无法识别的按键: {unknownKey} ({keys})");
                }
                break;
            case "windowSwitch":
                InputSimulator.WindowSwitch((string?)message["state"] ?? "");
                break;
            case "move":
                InputSimulator.MoveMouse(
                    (int)Math.Round(((double?)message["dx"] ?? 0) * _settings.MouseSensitivity),
                    (int)Math.Round(((double?)message["dy"] ?? 0) * _settings.MouseSensitivity));
                break;
            case "click":
                InputSimulator.Click((string?)message["button"] ?? "left");
                break;
            case "scroll":
                InputSimulator.Scroll((int)Math.Round(((double?)message["dy"] ?? 0) * _settings.ScrollSensitivity));
                break;
            case "text":
                var text = (string?)message["text"] ?? "";
                Log(InputSimulator.SetClipboardText(text) ? $"已写入剪贴板: {text.Length} 字符" : "写入剪贴板失败");
                break;
        }
    }

    private async Task HandleAuthAsync(ClientSession session, JObject message)
    {
        var device = message["device"]?.ToObject<DeviceInfo>() ?? new DeviceInfo();
        device.Ip = session.Ip;
        device.LastSeen = DateTime.Now;

        if (BlacklistService.Instance.IsBlacklisted(device.Fingerprint))
        {
            Log($"拒绝黑名单设备: {device.DisplayName} ({session.Ip})");
            await SendJsonAsync(session, new { type = "auth", ok = false, reason = "blacklisted" });
            await CloseAsync(session);
            return;
        }

        if (_settings.RequireVerificationCode && (string?)message["code"] != _settings.CurrentVerificationCode)
        {
            Log($"验证码错误: {session.Ip}");
            await SendJsonAsync(session, new { type = "auth", ok = false, reason = "code" });
            return;
        }

        session.Token = Convert.ToHexString(RandomNumberGenerator.GetBytes(16));
        session.Device = device;
        session.Authenticated = true;
        await SendJsonAsync(session, new { type = "auth", ok = true, token = session.Token });
        await SendJsonAsync(session, new
        {
            type = "config",
            preserveText = _settings.PreserveClipboardTextAfterSend,
            mouseSendMode = _settings.MouseSendMode,
            instantMaxHz = _settings.InstantMaxHz,
            maxUploadBytes = _settings.MaxUploadBytes
        });
        await SendShortcutsAsync(session);

        Log($"设备已连接: {device.DisplayName} ({session.Ip})");
        OnDeviceReported?.Invoke(device);
        OnClientConnected?.Invoke();
    }

    /// <summary>
    /// 接收手机上传的文件：POST /upload?name=文件名&amp;token=验证令牌，正文为文件内容
    /// </summary>
    private async Task HandleUploadAsync(HttpListenerContext context)
    {
        var request = context.Request;
        var token = request.QueryString["token"];
        if (string.IsNullOrEmpty(token) || !_clients.Keys.Any(s => s.Authenticated && s.Token == token))
        {
            await RespondJsonAsync(context.Response, 403, new { ok = false, error = "token" });
            return;
        }

        // Only the file-name part is kept, so the phone cannot name a folder.
        var name = Path.GetFileName(request.QueryString["name"] ?? "");
        if (string.IsNullOrWhiteSpace(name))
        {
            await RespondJsonAsync(context.Response, 400, new { ok = false, error = "name" });
            return;
        }

        var maxBytes = _settings.MaxUploadBytes;
        Task RefuseTooLargeAsync()
        {
            Log($"上传文件过大: {name}");
            return RespondJsonAsync(context.Response, 413, new { ok = false, error = "size", maxUploadBytes = maxBytes });
        }

        if (request.ContentLength64 > maxBytes)
        {
            await RefuseTooLargeAsync();
            return;
        }

        var folder = _settings.FileUploadPath;
        Directory.CreateDirectory(folder);
        var partPath = Path.Combine(folder, $".{Guid.NewGuid():N}.part");
        long total = 0;
        try
        {
            using (var file = File.Create(partPath))
            {
                var buffer = new byte[81920];
                int read;
                while ((read = await request.InputStream.ReadAsync(buffer)) > 0)
                {
                    total += read;
                    if (total > maxBytes) break;
                    await file.WriteAsync(buffer.AsMemory(0, read));
                }
            }
            if (total > maxBytes)
            {
                File.Delete(partPath);
                await RefuseTooLargeAsync();
                return;
            }

            var savedPath = FileNameHelper.GetUniqueFileName(Path.Combine(folder, name));
            File.Move(partPath, savedPath);
            var savedName = Path.GetFileName(savedPath);
            Log($"文件已上传: {savedName} ({total} 字节)");

            if (_settings.OpenFolderAfterUpload)
            {
                Process.Start(new ProcessStartInfo { FileName = folder, UseShellExecute = true })?.Dispose();
            }
            await RespondJsonAsync(context.Response, 200, new { ok = true, name = savedName });
        }
        finally
        {
            if (File.Exists(partPath)) File.Delete(partPath);
        }
    }

    private static async Task RespondJsonAsync(HttpListenerResponse response, int status, object body)
    {
        var bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(body));
        response.StatusCode = status;
        response.ContentType = "application/json; charset=utf-8";
        response.ContentLength64 = bytes.Length;
        await response.OutputStream.WriteAsync(bytes);
        response.Close();
    }

    private Task SendJsonAsync(ClientSession session, object message)
    {
        var bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(message));
        return SendLockedAsync(session, () => session.Socket.SendAsync(new ArraySegment<byte>(bytes), WebSocketMessageType.Text, true, CancellationToken.None));
    }

    private Task SendShortcutsAsync(ClientSession session)
    {
        return SendLockedAsync(session, () => SendShortcutsHelper.SendShortcutsList(session.Socket, _settings, Log));
    }

    private async Task SendLockedAsync(ClientSession session, Func<Task> send)
    {
        await session.SendLock.WaitAsync();
        try
        {
            if (session.Socket.State == WebSocketState.Open || session.Socket.State == WebSocketState.CloseReceived)
            {
                await send();
            }
        }
        catch (Exception ex) when (ex is WebSocketException || ex is ObjectDisposedException)
        {
            Log("发送失败: " + ex.Message);
        }
        finally
        {
            session.SendLock.Release();
        }
    }

    private Task CloseAsync(ClientSession session)
    {
        return SendLockedAsync(session, () => session.Socket.CloseOutputAsync(WebSocketCloseStatus.PolicyViolation, "blacklisted", CancellationToken.None));
    }

    /// <summary>
    /// 黑名单变更时断开已被拉黑的设备
    /// </summary>
    private void CloseBlacklistedClients()
    {
        foreach (var session in _clients.Keys.Where(s => s.Device != null && BlacklistService.Instance.IsBlacklisted(s.Device.Fingerprint)))
        {
            Log($"断开黑名单设备: {session.Device!.DisplayName} ({session.Ip})");
            _ = CloseAsync(session);
        }
    }

    private void Log(string message)
    {
        OnLog?.Invoke(message);
        LogService.WriteInfo("[SimpleServer] " + message);
    }
}
