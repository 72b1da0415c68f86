/*
 * Exercises FirewallService and the start-with-Windows setting against stub netsh and powershell
 * programs, which record what they are asked to do. The constructor points the STUB_ environment
 * variables at a fresh folder and Dispose restores their earlier values, so the record files
 * belong to the current test. Rules are read back as one JSON object per line. The tests check
 * rule names, directions, port and profile, the service's memory of the last port, and cleanup.
 * The last test follows a scheduled logon task and the saved settings file.
 */
using System.Diagnostics;
using AlriMex.WinUI3.Services;
using AlriMex.WinUI3.ViewModels;
using Newtonsoft.Json.Linq;

namespace AlriMex.WinUI3.Tests;

/// <summary>
/// FirewallService and the start with Windows, on the netsh and powershell stand-ins.
/// </summary>
public class FirewallAndStartupTests : IDisposable
{
    private readonly string _folder = TestSupport.NewFolder();
    /// <summary>
    /// The earlier values are kept so that Dispose can put them back for the rest of the test
    /// process.
    /// </summary>
    private readonly string? _netshDir = Environment.GetEnvironmentVariable("STUB_NETSH_DIR");
    private readonly string? _tasks = Environment.GetEnvironmentVariable("STUB_POWERSHELL_LOG");
    private readonly FirewallService _firewall = new();

    public FirewallAndStartupTests()
    {
        Environment.SetEnvironmentVariable("STUB_NETSH_DIR", _folder);
        Environment.SetEnvironmentVariable("STUB_POWERSHELL_LOG", Path.Combine(_folder, "tasks.log"));
    }

    public void Dispose()
    {
        Environment.SetEnvironmentVariable("STUB_NETSH_DIR", _netshDir);
        Environment.SetEnvironmentVariable("STUB_POWERSHELL_LOG", _tasks);
        Environment.SetEnvironmentVariable("STUB_NETSH_LANGUAGE", null);
    }

    private string RulesFile => Path.Combine(_folder, "rules");

    /// <summary>
    /// Each line of the rules file is one rule; when there is no file, there are no rules.
    /// </summary>
    private List<JObject> Rules() =>
        File.Exists(RulesFile) ? File.ReadAllLines(RulesFile).Select(JObject.Parse).ToList() : new List<JObject>();

    /// <summary>
    /// These must be the names FirewallService gives its rules, as the first test asserts; the
    /// rules added by hand below copy them.
    /// </summary>
    private static string RuleName(int port, string direction) => $"AlriMex Remote Control - Port {port} ({direction})";

    /// <summary>
    /// Runs netsh outside FirewallService and waits for it to exit, so the rule is recorded before
    /// the next assertion.
    /// </summary>
    private static void Netsh(string arguments)
    {
        using var process = Process.Start(new ProcessStartInfo("netsh", arguments) { RedirectStandardOutput = true })!;
        process.WaitForExit();
    }

    [Fact]
    public async Task AddingAPortLeavesItsInboundAndOutboundRules()
    {
        Assert.True(await _firewall.AddPortRuleAsync(18080));

        var rules = Rules();
        Assert.Equal(new[] { RuleName(18080, "Inbound"), RuleName(18080, "Outbound") }, rules.Select(r => (string?)r["name"]));
        Assert.Equal(new[] { "in", "out" }, rules.Select(r => (string?)r["dir"]));
        Assert.All(rules, r => Assert.Equal("18080", (string?)r["localport"]));
        Assert.All(rules, r => Assert.Equal("any", (string?)r["profile"]));
        Assert.True(await _firewall.CheckPortRuleExistsAsync(18080));

        // netsh of an English Windows shows the same rule with English labels.
        Environment.SetEnvironmentVariable("STUB_NETSH_LANGUAGE", "en");
        Assert.True(await _firewall.CheckPortRuleExistsAsync(18080));
        Assert.Equal(2, Rules().Count);
    }

    [Fact]
    public async Task SamePortAgainCallsNetshNoMore()
    {
        await _firewall.AddPortRuleAsync(18080);
        // With the record deleted, a second add of the same port must succeed from the service's
        // memory without running netsh.
        File.Delete(RulesFile);

        Assert.True(await _firewall.AddPortRuleAsync(18080));
        Assert.False(File.Exists(RulesFile));
    }

    [Fact]
    public async Task NewPortRemovesTheOldPortsRules()
    {
        await _firewall.AddPortRuleAsync(18080);
        Assert.True(await _firewall.AddPortRuleAsync(18081));

        Assert.Equal(new[] { RuleName(18081, "Inbound"), RuleName(18081, "Outbound") }, Rules().Select(r => (string?)r["name"]));
    }

    [Fact]
    public async Task CheckRefusesAMissingRuleAndOneWhoseProfileIsNotAll()
    {
        Assert.False(await _firewall.CheckPortRuleExistsAsync(18082));

        // A rule with the right name but profile=private is not accepted, and the check removes
        // it, leaving no rules at all.
        Netsh($"advfirewall firewall add rule name=\"{RuleName(18082, "Inbound")}\" dir=in action=allow protocol=TCP localport=18082 profile=private");
        Assert.Single(Rules());
        Assert.False(await _firewall.CheckPortRuleExistsAsync(18082));
        Assert.Empty(Rules());
    }

    [Fact]
    public async Task CleanupRemovesEveryRuleOfTheAppAndNoOther()
    {
        Netsh("advfirewall firewall add rule name=\"Other app\" dir=in action=allow protocol=TCP localport=1 profile=any");
        await _firewall.AddPortRuleAsync(18080);
        Netsh($"advfirewall firewall add rule name=\"{RuleName(18083, "Inbound")}\" dir=in action=allow protocol=TCP localport=18083 profile=any");

        // Cleanup removes the app's rules on any port, including 18083, which the service never
        // added, and keeps "Other app".
        Assert.True(await _firewall.CleanupAllRulesAsync());
        Assert.Equal(new[] { "Other app" }, Rules().Select(r => (string?)r["name"]));

        // The port is forgotten with its rules, so adding it again makes them anew.
        await _firewall.AddPortRuleAsync(18080);
        // The one foreign rule plus a fresh inbound and outbound pair make three.
        Assert.Equal(3, Rules().Count);
    }

    [Fact]
    public async Task StartWithWindowsRegistersAHighestLevelLogonTaskAndSavesTheSetting()
    {
        var record = Path.Combine(_folder, "tasks.log");
        // The view model saves to the real application-data settings file, so the finally block
        // turns the setting back off.
        var settingsFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "AlriMex", "settings.json");
        var viewModel = new SettingsViewModel();
        try
        {
            viewModel.Settings.StartWithWindows = true;
            viewModel.ApplyStartWithWindowsSetting();
            // The task record may appear only after the call returns, so the test polls for it.
            Assert.True(await TestSupport.WaitFor(() => File.Exists(record) && File.ReadAllText(record).Length > 0));
            var task = JObject.Parse(File.ReadAllLines(record).Single());
            Assert.Equal("AlriMex_AutoStart", (string?)task["TaskName"]);
            Assert.Equal("AtLogOn", (string?)task["Trigger"]);
            Assert.Equal("Highest", (string?)task["RunLevel"]);
            Assert.Equal(Process.GetCurrentProcess().MainModule!.FileName, (string?)task["Execute"]);
            Assert.True(await TestSupport.WaitFor(() => File.Exists(settingsFile) && File.ReadAllText(settingsFile).Contains("\"StartWithWindows\": true")));

            viewModel.Settings.StartWithWindows = false;
            viewModel.ApplyStartWithWindowsSetting();
            // An empty record means the logon task was unregistered.
            Assert.True(await TestSupport.WaitFor(() => File.ReadAllText(record).Length == 0));
            Assert.True(await TestSupport.WaitFor(() => File.Exists(settingsFile) && File.ReadAllText(settingsFile).Contains("\"StartWithWindows\": false")));

            // The stand-in cannot record into a folder, so it reports an error as a refused registration does.
            Environment.SetEnvironmentVariable("STUB_POWERSHELL_LOG", _folder);
            viewModel.Settings.StartWithWindows = true;
            viewModel.ApplyStartWithWindowsSetting();
            // On that error the view model switches StartWithWindows back to false.
            Assert.True(await TestSupport.WaitFor(() => !viewModel.Settings.StartWithWindows));
        }
        finally
        {
            viewModel.Settings.StartWithWindows = false;
        }
    }
}
