/*
 * Checks how an authenticated phone's control messages become keyboard, mouse and clipboard
 * actions, read back as lines from the record named by STUB_INPUT_LOG. InitializeAsync starts a
 * server with codes off, mouse sensitivity 2 and scroll sensitivity 1.5, authenticates a phone,
 * and notes the record's length. Each test then reads only the lines its own messages added, and
 * Send waits for an expected line count rather than a fixed time.
 */
using AlriMex.WinUI3.Models;
using AlriMex.WinUI3.Services;

namespace AlriMex.WinUI3.Tests;

/// <summary>
/// The control messages of an authenticated phone, read back from the input stand-in's record.
/// </summary>
public class InputTests : IAsyncLifetime
{
    private readonly AppSettings _settings = new() { RequireVerificationCode = false, MouseSensitivity = 2, ScrollSensitivity = 1.5 };
    private readonly List<string> _log = new();
    private readonly string _record = TestSupport.StubRecord("STUB_INPUT_LOG");
    private SimpleServer _server = null!;
    private PhoneClient _phone = null!;
    private long _start;

    public async Task InitializeAsync()
    {
        _settings.Port = TestSupport.FreePort();
        _server = new SimpleServer(_settings);
        _server.OnLog += m => { lock (_log) _log.Add(m); };
        _server.Start();
        _phone = await PhoneClient.ConnectAsync(_settings.Port);
        await _phone.AuthenticateAsync("");
        // The record may already hold lines from earlier tests, so later reads start past this
        // offset.
        _start = File.Exists(_record) ? new System.IO.FileInfo(_record).Length : 0;
    }

    public Task DisposeAsync()
    {
        _phone.Dispose();
        _server.Stop();
        return Task.CompletedTask;
    }

    /// <summary>
    /// Sends the messages and returns the lines they left, once there are as many as expected.
    /// </summary>
    private async Task<string[]> Send(int expectedLines, params object[] messages)
    {
        foreach (var message in messages) await _phone.SendAsync(message);
        string[] lines = Array.Empty<string>();
        // WaitFor's result is ignored, so on a timeout the last lines read are returned and the
        // equality assertion shows the difference.
        await TestSupport.WaitFor(() => (lines = NewLines()).Length >= expectedLines);
        return lines;
    }

    private string[] NewLines()
    {
        if (!File.Exists(_record)) return Array.Empty<string>();
        // FileShare.ReadWrite lets the record be read while its writer may still hold it open.
        using var stream = new FileStream(_record, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
        stream.Seek(_start, SeekOrigin.Begin);
        return new StreamReader(stream).ReadToEnd().Split('\n', StringSplitOptions.RemoveEmptyEntries);
    }

    private static string Down(int vk) => $"key vk=0x{vk:x2} scan=0 flags=0x0000";
    private static string Up(int vk) => $"key vk=0x{vk:x2} scan=0 flags=0x0002";

    [Fact]
    public async Task ShortcutPressesInOrderAndReleasesInReverse()
    {
        var lines = await Send(6, new { type = "shortcut", keys = "ctrl+shift+s" });
        // Keys go down left to right and come up right to left: ctrl is 0x11, shift 0x10 and S
        // 0x53.
        Assert.Equal(new[] { Down(0x11), Down(0x10), Down(0x53), Up(0x53), Up(0x10), Up(0x11) }, lines);
    }

    [Fact]
    public async Task ShortcutNamesOfTheDialogsAndTheDefaultsMapToVirtualKeys()
    {
        // Spaced, mixed-case names and the aliases win, windowSwitch (alt+tab) and esc all
        // resolve. The five shortcuts give 4+4+4+6+2 = 20 lines.
        var lines = await Send(20,
            new { type = "shortcut", keys = "Ctrl + A" },
            new { type = "shortcut", keys = "win+d" },
            new { type = "shortcut", keys = "windowSwitch" },
            new { type = "shortcut", keys = "Ctrl + Shift + 5" },
            new { type = "shortcut", keys = "esc" });
        Assert.Equal(new[]
        {
            Down(0x11), Down(0x41), Up(0x41), Up(0x11),
            Down(0x5b), Down(0x44), Up(0x44), Up(0x5b),
            Down(0x12), Down(0x09), Up(0x09), Up(0x12),
            Down(0x11), Down(0x10), Down(0x35), Up(0x35), Up(0x10), Up(0x11),
            Down(0x1b), Up(0x1b),
        }, lines);
    }

    [Fact]
    public async Task UnknownKeyPressesNothingAndIsLogged()
    {
        // A shortcut with any unknown part presses none of its keys, not even ctrl, and a bare
        // number is not taken as a key code, so only f5 leaves lines.
        var lines = await Send(2, new { type = "shortcut", keys = "ctrl+nokey" }, new { type = "shortcut", keys = "65" }, new { type = "shortcut", keys = "f5" });
        Assert.Equal(new[] { Down(0x74), Up(0x74) }, lines);
        lock (_log)
        {
            Assert.Contains(_log, m => m.Contains("nokey"));
            Assert.Contains(_log, m => m.Contains("65"));
        }
    }

    [Fact]
    public async Task LongPressOfWindowSwitchHoldsAltWhileTabbing()
    {
        var lines = await Send(6,
            new { type = "windowSwitch", state = "down" },
            new { type = "windowSwitch", state = "next" },
            new { type = "windowSwitch", state = "up" });
        // down presses alt, each next taps tab, and up releases alt.
        Assert.Equal(new[] { Down(0x12), Down(0x09), Up(0x09), Down(0x09), Up(0x09), Up(0x12) }, lines);
    }

    [Fact]
    public async Task MoveClickAndScrollAreScaledMouseEvents()
    {
        var lines = await Send(6,
            new { type = "move", dx = 10, dy = -5 },
            new { type = "click", button = "right" },
            new { type = "click", button = "left" },
            new { type = "scroll", dy = -40 });
        // The move is scaled by 2, so (10,-5) becomes (20,-10). Each click is a press line and a
        // release line, and a scroll of -40 times 1.5 gives -60.
        Assert.Equal(new[]
        {
            "mouse dx=20 dy=-10 data=0 flags=0x0001",
            "mouse dx=0 dy=0 data=0 flags=0x0008",
            "mouse dx=0 dy=0 data=0 flags=0x0010",
            "mouse dx=0 dy=0 data=0 flags=0x0002",
            "mouse dx=0 dy=0 data=0 flags=0x0004",
            "mouse dx=0 dy=0 data=-60 flags=0x0800",
        }, lines);
    }

    [Fact]
    public async Task TextGoesWholeToTheClipboard()
    {
        var lines = await Send(2, new { type = "text", text = "你好 hello" }, new { type = "text", text = "😀 a\nb" });
        // Each text becomes one clipboard line, with the newline written as \n so that the record
        // keeps one line per action.
        Assert.Equal(new[] { "clipboard 你好 hello", "clipboard 😀 a\\nb" }, lines);
    }
}
