/*
 * These tests cover the settings, blacklist and log services against real files in the app data
 * folder, which TestSupport.Initialize points at a temporary root before any service is created.
 * The settings tests delete settings.json first so each service starts from defaults. They then
 * check a save and reload through a second SettingsService, the fallback on missing or unparsable
 * JSON, and that the view model's reset writes the defaults to disk. The blacklist test uses the
 * shared Instance, clearing it before and after and counting BlacklistChanged events. The log
 * tests find their own lines by a GUID marker and plant backdated files for cleanup.
 */
using AlriMex.WinUI3.Models;
using AlriMex.WinUI3.Services;
using AlriMex.WinUI3.ViewModels;
using Newtonsoft.Json.Linq;

namespace AlriMex.WinUI3.Tests;

public class SettingsServiceTests
{
    /// <summary>
    /// The tests delete, corrupt or parse settings.json at this path to set up a case or to check
    /// what the service wrote.
    /// </summary>
    private static readonly string SettingsFile =
        Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "AlriMex", "settings.json");

    /// <summary>
    /// Taken from GetDefaultShortcuts, so the count checks follow the default list whatever its
    /// length.
    /// </summary>
    private static readonly int DefaultShortcutCount = CustomShortcut.GetDefaultShortcuts().Length;

    [Fact]
    public void SettingsAndEditedShortcutsAreSavedAndLoadedBack()
    {
        File.Delete(SettingsFile);
        var service = new SettingsService();
        var settings = service.Settings;
        settings.Port = 9090;
        settings.MouseSensitivity = 2.5;
        settings.BackgroundMode = "Acrylic";
        settings.MouseSendMode = "Instant";
        settings.FileUploadPath = "/data/uploads";
        // As the Shortcuts page saves them: one added, one removed, one disabled.
        settings.CustomShortcuts.Add(new CustomShortcut { Name = "截屏", Keys = "Ctrl + Shift + A", Description = "截取屏幕" });
        // This needs at least three default shortcuts; the removed item's Id is kept to show it
        // does not come back after the reload.
        var removed = settings.CustomShortcuts[2];
        settings.CustomShortcuts.Remove(removed);
        settings.CustomShortcuts[0].IsEnabled = false;
        service.SaveSettings();

        // A second service reads the file afresh, so the values can only come from what
        // SaveSettings wrote.
        var loaded = new SettingsService().Settings;
        Assert.Equal((9090, 2.5, "Acrylic", "Instant", "/data/uploads"),
            (loaded.Port, loaded.MouseSensitivity, loaded.BackgroundMode, loaded.MouseSendMode, loaded.FileUploadPath));
        // Comparing Id and order as well shows that shortcuts are reloaded as saved and not
        // rebuilt from the defaults.
        Assert.Equal(settings.CustomShortcuts.Select(s => (s.Id, s.Name, s.Keys, s.Description, s.IsEnabled)),
            loaded.CustomShortcuts.Select(s => (s.Id, s.Name, s.Keys, s.Description, s.IsEnabled)));
        Assert.DoesNotContain(loaded.CustomShortcuts, s => s.Id == removed.Id);
        Assert.False(loaded.CustomShortcuts[0].IsEnabled);
        File.Delete(SettingsFile);
    }

    [Fact]
    public void MissingOrBrokenFileGivesTheDefaults()
    {
        File.Delete(SettingsFile);
        var fresh = new SettingsService().Settings;
        Assert.Equal((8080, true, "Frame"), (fresh.Port, fresh.RequireVerificationCode, fresh.MouseSendMode));
        Assert.Equal(DefaultShortcutCount, fresh.CustomShortcuts.Count);

        // This is truncated JSON, and the service falls back to every default rather than keeping
        // the Port of 9090 it could have read.
        File.WriteAllText(SettingsFile, "{ \"Port\": 9090, broken");
        var broken = new SettingsService().Settings;
        Assert.Equal(8080, broken.Port);
        Assert.Equal(DefaultShortcutCount, broken.CustomShortcuts.Count);
        File.Delete(SettingsFile);
    }

    [Fact]
    public void ResetToDefaultsPutsValuesAndShortcutsBackAndSaves()
    {
        // No file is deleted first, because ResetToDefaults is expected to save in any case.
        var viewModel = new SettingsViewModel();
        var settings = viewModel.Settings;
        settings.Port = 9191;
        settings.RequireVerificationCode = false;
        settings.MaxUploadBytes = 1024;
        settings.ScrollSensitivity = 3;
        settings.CustomShortcuts.Clear();

        viewModel.ResetToDefaults();

        // 50L * 1024 * 1024 is 52,428,800 bytes, the default upload limit.
        Assert.Equal((8080, true, 50L * 1024 * 1024, 1.0), (settings.Port, settings.RequireVerificationCode, settings.MaxUploadBytes, settings.ScrollSensitivity));
        Assert.Equal(DefaultShortcutCount, settings.CustomShortcuts.Count);
        // Parsing the file itself shows that the reset was saved, not only applied in memory.
        var saved = JObject.Parse(File.ReadAllText(SettingsFile));
        Assert.Equal(8080, (int)saved["Port"]!);
        Assert.Equal(DefaultShortcutCount, saved["CustomShortcuts"]!.Count());
    }
}

public class BlacklistServiceTests
{
    private static readonly string BlacklistFile =
        Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "AlriMex", "blacklist.json");

    /// <summary>
    /// Reads each entry's Fingerprint in file order, with null for an entry that has none.
    /// </summary>
    private static List<string?> SavedFingerprints() =>
        JArray.Parse(File.ReadAllText(BlacklistFile)).Select(i => (string?)i["Fingerprint"]).ToList();

    [Fact]
    public void DevicesAreAddedRemovedAnnotatedAndClearedInItsFile()
    {
        var blacklist = BlacklistService.Instance;
        // Clearing before subscribing drops leftovers from earlier runs and keeps this clear out
        // of the event count.
        blacklist.ClearBlacklist();
        var changes = 0;
        Action changed = () => changes++;
        blacklist.BlacklistChanged += changed;
        try
        {
            blacklist.AddToBlacklist("fp-1", "Pixel 7", "Android", "UA", "192.0.2.10", "手动拉黑");
            // A second add with a known fingerprint is ignored: the Pixel 7 entry stays and no
            // event fires.
            blacklist.AddToBlacklist("fp-1", "Other", "iOS", "", "", "");
            // An empty fingerprint is not stored.
            blacklist.AddToBlacklist("", "No fingerprint", "", "", "");
            // Null details are filled with "Unknown Device", "Unknown" and the default reason.
            blacklist.AddToBlacklist("fp-2", null!, null!, null!, null!, null!);
            Assert.Equal(2, changes);
            var item = blacklist.GetBlacklist().Single(i => i.Fingerprint == "fp-1");
            Assert.Equal(("Pixel 7", "Android | 192.0.2.10", "手动拉黑"), (item.DisplayName, item.DisplayInfo, item.Reason));
            var unnamed = blacklist.GetBlacklist().Single(i => i.Fingerprint == "fp-2");
            Assert.Equal(("Unknown Device", "Unknown", "手动拉黑"), (unnamed.DeviceName, unnamed.Platform, unnamed.Reason));
            Assert.True(blacklist.IsBlacklisted("fp-1"));
            Assert.False(blacklist.IsBlacklisted(""));
            // The file keeps entries in the order they were added.
            Assert.Equal(new[] { "fp-1", "fp-2" }, SavedFingerprints());

            blacklist.UpdateNotes("fp-1", "同事的手机");
            Assert.Equal("同事的手机", blacklist.GetBlacklist()[0].Notes);
            Assert.Equal("同事的手机", (string?)JArray.Parse(File.ReadAllText(BlacklistFile))[0]["Notes"]);

            changes = 0;
            // Removing an unknown fingerprint changes nothing and raises no event.
            blacklist.RemoveFromBlacklist("fp-9");
            Assert.Equal(0, changes);
            blacklist.RemoveFromBlacklist("fp-1");
            Assert.Equal(1, changes);
            Assert.False(blacklist.IsBlacklisted("fp-1"));
            Assert.Equal(new[] { "fp-2" }, SavedFingerprints());

            blacklist.ClearBlacklist();
            Assert.Empty(blacklist.GetBlacklist());
            Assert.Empty(SavedFingerprints());
        }
        finally
        {
            // The service is a singleton, so the handler is removed in finally to keep it out of
            // later tests.
            blacklist.BlacklistChanged -= changed;
            blacklist.ClearBlacklist();
        }
    }
}

public class LogServiceTests
{
    [Fact]
    public void LinesReachTodaysFile()
    {
        // The daily log file is shared, so a unique marker picks out only this test's lines.
        var marker = Guid.NewGuid().ToString();
        LogService.WriteInfo(marker);
        LogService.WriteError("失败 " + marker, new InvalidOperationException("boom"));

        // The log is named app_ followed by today's local date as yyyyMMdd.
        Assert.Equal($"app_{DateTime.Now:yyyyMMdd}.log", Path.GetFileName(LogService.GetLogFilePath()));
        var lines = File.ReadAllLines(LogService.GetLogFilePath()).Where(l => l.Contains(marker)).ToList();
        Assert.EndsWith($"[INFO] {marker}", lines[0]);
        Assert.Contains("[ERROR] 失败 " + marker + " - Exception: System.InvalidOperationException: boom", lines[1]);
    }

    [Fact]
    public void CleanupRemovesAppLogsCreatedOverSevenDaysAgo()
    {
        var folder = Path.GetDirectoryName(LogService.GetLogFilePath())!;
        string Create(string name, int daysAgo)
        {
            var path = Path.Combine(folder, name);
            File.WriteAllText(path, "x");
            // The names carry old dates, but cleanup goes by creation time: the 6-day file stays
            // and the 8-day file goes.
            File.SetCreationTime(path, DateTime.Now.AddDays(-daysAgo));
            return path;
        }
        var old = Create("app_20000101.log", 8);
        var recent = Create("app_20000102.log", 6);
        // Files without the app_ prefix are left alone even at 30 days.
        var other = Create("other_20000101.log", 30);

        LogService.CleanupOldLogs();

        Assert.False(File.Exists(old));
        Assert.True(File.Exists(recent));
        Assert.True(File.Exists(other));
        File.Delete(recent);
        File.Delete(other);
    }
}
