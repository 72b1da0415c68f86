/*
 * Runs real SimpleServer and ServerManager instances on free ports and talks to them as a phone
 * over WebSocket and HTTP. The tests cover the handshake (auth answer, then config, then enabled
 * shortcuts) and refusal on a wrong code or a blacklisted fingerprint. They also cover the served
 * page, the Origin check, and stopping and starting again. The ServerManager singleton and
 * BlacklistService are shared by the whole app, so the tests that use them stop, unsubscribe or
 * clear in finally blocks.
 */
using System.Net.WebSockets;
using AlriMex.WinUI3.Models;
using AlriMex.WinUI3.Services;

namespace AlriMex.WinUI3.Tests;

public class ServerTests
{
    /// <summary>
    /// A free port is written into the settings before the server is built, so callers read
    /// settings.Port to connect.
    /// </summary>
    private static SimpleServer StartServer(AppSettings settings)
    {
        settings.Port = TestSupport.FreePort();
        var server = new SimpleServer(settings);
        server.Start();
        return server;
    }

    [Fact]
    public async Task PhoneWithRightCodeGetsConfigAndEnabledShortcutsAndIsReported()
    {
        // This is the same object the app uses, so the handlers are removed in finally to keep
        // them from firing in later tests.
        var manager = ServerManager.Instance;
        manager.Settings.Port = TestSupport.FreePort();
        manager.Settings.PreserveClipboardTextAfterSend = true;
        manager.Settings.InstantMaxHz = 90;
        // Disabling the second shortcut should drop exactly one entry from the list sent to the
        // phone.
        manager.Settings.CustomShortcuts[1].IsEnabled = false;
        var events = new List<string>();
        DeviceInfo? reported = null;
        Action connected = () => events.Add("connected");
        Action disconnected = () => events.Add("disconnected");
        Action<DeviceInfo> device = d => reported = d;
        manager.OnClientConnected += connected;
        manager.OnClientDisconnected += disconnected;
        manager.OnDeviceReported += device;
        manager.Start();
        try
        {
            // Start fills in a four-digit code, and the URL ends with the chosen port.
            Assert.Matches(@"^\d{4}$", manager.Settings.CurrentVerificationCode);
            Assert.EndsWith($":{manager.Settings.Port}/", manager.CurrentServerUrl);

            using (var phone = await PhoneClient.ConnectAsync(manager.Settings.Port))
            {
                await phone.SendAuthAsync(manager.Settings.CurrentVerificationCode);
                // After auth, messages arrive in a fixed order: the answer with a 32-character
                // token, then config, then shortcuts.
                var auth = (await phone.ReceiveAsync())!;
                Assert.True((bool)auth["ok"]!);
                Assert.Equal(32, ((string)auth["token"]!).Length);

                var config = (await phone.ReceiveAsync())!;
                Assert.Equal("config", (string?)config["type"]);
                var settings = manager.Settings;
                // The config carries these four settings as preserveText, mouseSendMode,
                // instantMaxHz and maxUploadBytes.
                Assert.Equal((settings.PreserveClipboardTextAfterSend, settings.MouseSendMode, settings.InstantMaxHz, settings.MaxUploadBytes),
                    ((bool)config["preserveText"]!, (string?)config["mouseSendMode"], (int)config["instantMaxHz"]!, (long)config["maxUploadBytes"]!));

                var shortcuts = (await phone.ReceiveAsync())!;
                var names = shortcuts["shortcuts"]!.Select(s => (string?)s["name"]).ToList();
                Assert.Equal(manager.Settings.CustomShortcuts.Count - 1, names.Count);
                Assert.DoesNotContain(manager.Settings.CustomShortcuts[1].Name, names);

                // A shortcut edited on the Shortcuts page reaches the phone again through the broadcast.
                manager.Settings.CustomShortcuts[1].IsEnabled = true;
                await manager.ServerBroadcastShortcutsAsync();
                var broadcast = (await phone.ReceiveAsync())!;
                Assert.Equal("shortcuts", (string?)broadcast["type"]);
                Assert.Equal(manager.Settings.CustomShortcuts.Count, broadcast["shortcuts"]!.Count());

                // The device report came in during auth, with the client's model as display name
                // and the loopback address.
                Assert.Equal("Pixel 7", reported!.DisplayName);
                Assert.Equal("127.0.0.1", reported.Ip);
                await phone.Socket.CloseAsync(WebSocketCloseStatus.NormalClosure, "", CancellationToken.None);
            }
            Assert.True(await TestSupport.WaitFor(() => events.Count == 2));
            // Once both events are in, the extra wait makes sure no further connected or
            // disconnected event follows.
            await Task.Delay(200);
            Assert.Equal(new[] { "connected", "disconnected" }, events);
        }
        finally
        {
            manager.Stop();
            manager.OnClientConnected -= connected;
            manager.OnClientDisconnected -= disconnected;
            manager.OnDeviceReported -= device;
        }
        Assert.False(manager.IsRunning);
    }

    [Fact]
    public async Task WrongCodeIsRefusedAndThePhoneMayTryAgain()
    {
        var settings = new AppSettings { CurrentVerificationCode = "4321" };
        var server = StartServer(settings);
        var connected = 0;
        server.OnClientConnected += () => connected++;
        try
        {
            using var phone = await PhoneClient.ConnectAsync(settings.Port);
            // Other messages before a successful auth do nothing.
            await phone.SendAsync(new { type = "shortcut", keys = "ctrl+c" });
            await phone.SendAuthAsync("1234");
            var refused = (await phone.ReceiveAsync())!;
            Assert.False((bool)refused["ok"]!);
            // A wrong code is refused with reason "code", and the connection stays open for
            // another attempt on the same socket.
            Assert.Equal("code", (string?)refused["reason"]);
            Assert.Equal(0, connected);

            await phone.AuthenticateAsync("4321");
            // OnClientConnected fires once, and only for the successful auth.
            Assert.Equal(1, connected);
        }
        finally
        {
            server.Stop();
        }
    }

    [Fact]
    public async Task AnyCodePassesWhenNoCodeIsRequired()
    {
        var settings = new AppSettings { RequireVerificationCode = false, CurrentVerificationCode = "4321" };
        var server = StartServer(settings);
        try
        {
            using var phone = await PhoneClient.ConnectAsync(settings.Port);
            // With codes off, an empty code authenticates even though a current code is set.
            await phone.AuthenticateAsync("");
        }
        finally
        {
            server.Stop();
        }
    }

    [Fact]
    public async Task BlacklistedDeviceIsRefusedAndAConnectedOneIsClosedWhenBlocked()
    {
        var blacklist = BlacklistService.Instance;
        // The blacklist is shared across the app, so it is cleared before and after the test.
        blacklist.ClearBlacklist();
        var settings = new AppSettings { CurrentVerificationCode = "1111" };
        var server = StartServer(settings);
        try
        {
            using var connected = await PhoneClient.ConnectAsync(settings.Port);
            await connected.AuthenticateAsync("1111", "phone-2");

            blacklist.AddToBlacklist("phone-2", "Pixel 7", "Android", "", "127.0.0.1", "手动拉黑");
            // Blacklisting a connected fingerprint closes its socket, so the next receive returns
            // null.
            Assert.Null(await connected.ReceiveAsync());

            using var refused = await PhoneClient.ConnectAsync(settings.Port);
            await refused.SendAuthAsync("1111", "phone-2");
            var answer = (await refused.ReceiveAsync())!;
            Assert.False((bool)answer["ok"]!);
            // A new connection with that fingerprint gets reason "blacklisted" and is then closed.
            Assert.Equal("blacklisted", (string?)answer["reason"]);
            Assert.Null(await refused.ReceiveAsync());
        }
        finally
        {
            server.Stop();
            blacklist.ClearBlacklist();
        }
    }

    [Fact]
    public async Task PhonePageIsServedAtTheRoot()
    {
        var settings = new AppSettings();
        var server = StartServer(settings);
        try
        {
            using var http = new HttpClient();
            var response = await http.GetAsync($"http://127.0.0.1:{settings.Port}/");
            // Only the root path serves the phone page, as HTML that opens a WebSocket; other
            // paths give 404.
            Assert.Equal("text/html", response.Content.Headers.ContentType?.MediaType);
            Assert.Contains("new WebSocket(", await response.Content.ReadAsStringAsync());
            Assert.Equal(System.Net.HttpStatusCode.NotFound, (await http.GetAsync($"http://127.0.0.1:{settings.Port}/other")).StatusCode);
        }
        finally
        {
            server.Stop();
        }
    }

    [Fact]
    public async Task ForeignOriginIsRefusedUnlessAnyOriginIsAllowed()
    {
        var settings = new AppSettings { AllowAnyOriginWebSocket = false };
        var server = StartServer(settings);
        try
        {
            // With AllowAnyOriginWebSocket off, an Origin other than the server's own address is
            // rejected with 403 during the handshake, so ConnectAsync throws.
            var error = await Assert.ThrowsAsync<WebSocketException>(() => PhoneClient.ConnectAsync(settings.Port, "http://example.invalid"));
            Assert.Contains("403", error.Message);

            using var sameOrigin = await PhoneClient.ConnectAsync(settings.Port, $"http://127.0.0.1:{settings.Port}");
            Assert.Equal(WebSocketState.Open, sameOrigin.Socket.State);

            // The flag is read when each connection is made, so changing it on the running server
            // affects the next connect.
            settings.AllowAnyOriginWebSocket = true;
            using var anyOrigin = await PhoneClient.ConnectAsync(settings.Port, "http://example.invalid");
            Assert.Equal(WebSocketState.Open, anyOrigin.Socket.State);
        }
        finally
        {
            server.Stop();
        }
    }

    [Fact]
    public async Task StopClosesTheConnectionsAndTheServerCanStartAgain()
    {
        var settings = new AppSettings { RequireVerificationCode = false };
        var server = StartServer(settings);
        var disconnected = 0;
        server.OnClientDisconnected += () => disconnected++;
        using var phone = await PhoneClient.ConnectAsync(settings.Port);
        await phone.AuthenticateAsync("");

        server.Stop();
        Assert.False(server.IsRunning);
        // Stop closes open sockets, so a receive on the old phone throws, and the disconnect event
        // still fires once.
        await Assert.ThrowsAnyAsync<Exception>(async () => await phone.ReceiveAsync());
        Assert.True(await TestSupport.WaitFor(() => disconnected == 1));

        // The same instance starts again on the same port and accepts new phones.
        server.Start();
        try
        {
            using var again = await PhoneClient.ConnectAsync(settings.Port);
            await again.AuthenticateAsync("");
        }
        finally
        {
            server.Stop();
        }
    }
}
