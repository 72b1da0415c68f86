/*
 * These tests run the server with verification codes off, connect a phone and authenticate it with
 * an empty code, then POST bodies to /upload with the returned token. xUnit builds a new instance
 * for each test, so each one gets its own port, an upload folder that does not exist yet, and a
 * live connection. The server keeps the same AppSettings object the tests hold, so changing
 * MaxUploadBytes or OpenFolderAfterUpload during a test takes effect on the next request.
 */
using System.Net;
using AlriMex.WinUI3.Models;
using AlriMex.WinUI3.Services;
using Newtonsoft.Json.Linq;

namespace AlriMex.WinUI3.Tests;

public class UploadTests : IAsyncLifetime
{
    /// <summary>
    /// With verification off, AuthenticateAsync("") succeeds. Opening the folder is off unless a
    /// test turns it on.
    /// </summary>
    private readonly AppSettings _settings = new() { RequireVerificationCode = false, OpenFolderAfterUpload = false };
    private readonly HttpClient _http = new();
    private SimpleServer _server = null!;
    private PhoneClient _phone = null!;
    private string _token = "";

    public async Task InitializeAsync()
    {
        _settings.Port = TestSupport.FreePort();
        // The folder does not exist yet: the first upload creates it.
        _settings.FileUploadPath = Path.Combine(TestSupport.NewFolder(), "RemoteControl");
        _server = new SimpleServer(_settings);
        _server.Start();
        _phone = await PhoneClient.ConnectAsync(_settings.Port);
        _token = await _phone.AuthenticateAsync("");
    }

    public Task DisposeAsync()
    {
        _http.Dispose();
        _phone.Dispose();
        _server.Stop();
        return Task.CompletedTask;
    }

    private Task<HttpResponseMessage> Upload(string name, HttpContent body, string? token = null)
    {
        // The name is escaped so a value like "../x/b.txt" reaches the server as written. A null
        // token means the live connection's token.
        var url = $"http://127.0.0.1:{_settings.Port}/upload?name={Uri.EscapeDataString(name)}&token={token ?? _token}";
        return _http.PostAsync(url, body);
    }

    /// <summary>
    /// Returns an empty list while the folder is missing, because it is only created by the first
    /// upload.
    /// </summary>
    private string[] SavedFiles() =>
        Directory.Exists(_settings.FileUploadPath) ? Directory.GetFiles(_settings.FileUploadPath).Select(f => Path.GetFileName(f)!).ToArray() : Array.Empty<string>();

    [Fact]
    public async Task TakenNameGetsANumberBeforeTheExtension()
    {
        // The second upload of a.txt becomes a (1).txt, and the first file's text stays unchanged.
        foreach (var (text, expected) in new[] { ("first", "a.txt"), ("second", "a (1).txt") })
        {
            var response = await Upload("a.txt", new StringContent(text));
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            var answer = JObject.Parse(await response.Content.ReadAsStringAsync());
            Assert.True((bool)answer["ok"]!);
            Assert.Equal(expected, (string?)answer["name"]);
            Assert.Equal(text, File.ReadAllText(Path.Combine(_settings.FileUploadPath, expected)));
        }
    }

    [Fact]
    public async Task OnlyTheFileNamePartOfTheNameIsUsed()
    {
        var response = await Upload("../x/b.txt", new StringContent("b"));
        Assert.Equal("b.txt", (string?)JObject.Parse(await response.Content.ReadAsStringAsync())["name"]);
        Assert.Equal(new[] { "b.txt" }, SavedFiles());
    }

    [Fact]
    public async Task BodyOverTheLimitIsRefusedAndLeavesNothing()
    {
        // With a limit of 10, an 11-byte body gets 413, while a 10-byte body is accepted at the
        // end, so the limit is inclusive.
        _settings.MaxUploadBytes = 10;
        var response = await Upload("big.bin", new ByteArrayContent(new byte[11]));
        Assert.Equal(HttpStatusCode.RequestEntityTooLarge, response.StatusCode);
        Assert.Equal(10, (long)JObject.Parse(await response.Content.ReadAsStringAsync())["maxUploadBytes"]!);

        // Without a length the body is counted as it arrives, and the part already written goes.
        var chunked = new StreamContent(new MemoryStream(new byte[100_000]));
        // Clearing the length and setting chunked sends no Content-Length, so the server can only
        // find the size while reading.
        chunked.Headers.ContentLength = null;
        var request = new HttpRequestMessage(HttpMethod.Post, $"http://127.0.0.1:{_settings.Port}/upload?name=big.bin&token={_token}") { Content = chunked };
        request.Headers.TransferEncodingChunked = true;
        response = await _http.SendAsync(request);
        Assert.Equal(HttpStatusCode.RequestEntityTooLarge, response.StatusCode);
        Assert.Empty(SavedFiles());

        Assert.Equal(HttpStatusCode.OK, (await Upload("small.bin", new ByteArrayContent(new byte[10]))).StatusCode);
    }

    [Fact]
    public async Task TokenOfNoLiveConnectionIsRefused()
    {
        Assert.Equal(HttpStatusCode.Forbidden, (await Upload("a.txt", new StringContent("x"), "wrong")).StatusCode);

        var disconnected = false;
        // The test waits for the server to see the socket close before uploading, so the refusal
        // comes from the token's connection being gone.
        _server.OnClientDisconnected += () => disconnected = true;
        _phone.Dispose();
        Assert.True(await TestSupport.WaitFor(() => disconnected));
        Assert.Equal(HttpStatusCode.Forbidden, (await Upload("a.txt", new StringContent("x"))).StatusCode);
        Assert.Empty(SavedFiles());
    }

    [Fact]
    public async Task FolderIsOpenedAfterTheUploadOnlyWhenTheSettingIsOn()
    {
        var record = Path.Combine(TestSupport.NewFolder(), "open.log");
        // The open command in stubs/ appends each folder it is asked to open to the file named by
        // this variable.
        Environment.SetEnvironmentVariable("STUB_OPEN_LOG", record);
        try
        {
            await Upload("off.txt", new StringContent("x"));
            _settings.OpenFolderAfterUpload = true;
            await Upload("on.txt", new StringContent("x"));
            Assert.True(await TestSupport.WaitFor(() => File.Exists(record)));
            // The short wait lets any late open be recorded, so the check that only one line
            // exists is meaningful.
            await Task.Delay(300);
            Assert.Equal(new[] { _settings.FileUploadPath }, File.ReadAllLines(record));
        }
        finally
        {
            // The variable is cleared so that opens from later tests are not recorded here.
            Environment.SetEnvironmentVariable("STUB_OPEN_LOG", null);
        }
    }
}
