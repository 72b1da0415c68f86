using System.Net;
using System.Net.Sockets;
using System.Net.WebSockets;
using System.Runtime.CompilerServices;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

// The services are singletons over one settings folder, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AlriMex.WinUI3.Tests;

internal static class TestSupport
{
    public static readonly string Root = Path.Combine(Path.GetTempPath(), "alrimex-tests-" + Guid.NewGuid().ToString("N"));

    /// <summary>
    /// Points the app data folder (settings, blacklist) and the user profile (upload folder) at a
    /// temporary folder before any service is created, so no test touches the real profile.
    /// </summary>
    [ModuleInitializer]
    public static void Initialize()
    {
        // Environment.GetFolderPath gives "" for a folder that does not exist.
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Directory.CreateDirectory(Path.Combine(Root, "config")).FullName);
        Environment.SetEnvironmentVariable("HOME", Directory.CreateDirectory(Path.Combine(Root, "home")).FullName);
    }

    public static int FreePort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    public static string NewFolder()
    {
        var path = Path.Combine(Root, Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(path);
        return path;
    }

    /// <summary>
    /// Waits until the condition holds, for at most ten seconds.
    /// </summary>
    public static async Task<bool> WaitFor(Func<bool> condition)
    {
        for (var i = 0; i < 200 && !condition(); i++)
        {
            await Task.Delay(50);
        }
        return condition();
    }

    /// <summary>
    /// The file a stand-in of stubs/ records into, named by an environment variable that stubs/env.sh sets.
    /// </summary>
    public static string StubRecord(string variable)
    {
        var path = Environment.GetEnvironmentVariable(variable);
        Assert.False(string.IsNullOrEmpty(path), $"{variable} is not set: run the tests after `. stubs/env.sh`");
        return path!;
    }
}

/// <summary>
/// A phone: a WebSocket client of the server's /ws.
/// </summary>
internal sealed class PhoneClient : IDisposable
{
    public ClientWebSocket Socket { get; } = new();

    public static async Task<PhoneClient> ConnectAsync(int port, string? origin = null)
    {
        var client = new PhoneClient();
        if (origin != null) client.Socket.Options.SetRequestHeader("Origin", origin);
        await client.Socket.ConnectAsync(new Uri($"ws://127.0.0.1:{port}/ws"), CancellationToken.None);
        return client;
    }

    public Task SendAsync(object message)
    {
        var bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(message));
        return Socket.SendAsync(bytes, WebSocketMessageType.Text, true, CancellationToken.None);
    }

    /// <summary>
    /// The next message, or null when the server closed the socket.
    /// </summary>
    public async Task<JObject?> ReceiveAsync()
    {
        using var timeout = new CancellationTokenSource(TimeSpan.FromSeconds(10));
        var buffer = new byte[65536];
        using var message = new MemoryStream();
        WebSocketReceiveResult result;
        do
        {
            result = await Socket.ReceiveAsync(buffer, timeout.Token);
            if (result.MessageType == WebSocketMessageType.Close) return null;
            message.Write(buffer, 0, result.Count);
        } while (!result.EndOfMessage);
        return JObject.Parse(Encoding.UTF8.GetString(message.ToArray()));
    }

    public Task SendAuthAsync(string code, string fingerprint = "phone-1") => SendAsync(new
    {
        type = "auth",
        code,
        device = new { name = "Phone", platform = "Linux armv8l", fingerprint, deviceModel = "Pixel 7", operatingSystem = "Android", osVersion = "14", browser = "Chrome" }
    });

    /// <summary>
    /// Authenticates and reads the auth, config and shortcuts messages; returns the token.
    /// </summary>
    public async Task<string> AuthenticateAsync(string code, string fingerprint = "phone-1")
    {
        await SendAuthAsync(code, fingerprint);
        var auth = await ReceiveAsync();
        Assert.True((bool)auth!["ok"]!);
        Assert.Equal("config", (string?)(await ReceiveAsync())!["type"]);
        Assert.Equal("shortcuts", (string?)(await ReceiveAsync())!["type"]);
        return (string)auth["token"]!;
    }

    public void Dispose() => Socket.Dispose();
}
