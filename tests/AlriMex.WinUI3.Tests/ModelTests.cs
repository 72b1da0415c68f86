/*
 * Tests the model classes without a server: AppSettings clamping, defaults and the link between
 * transparency and background mode; CustomShortcut display text and validity; DeviceInfo name and
 * info text; and file entry size, icon and type text. Changes records the PropertyChanged names
 * raised after it subscribes, so the assertions check both the values and the exact notifications.
 */
using System.ComponentModel;
using AlriMex.WinUI3.Models;
using AlriMex.WinUI3.Views;

namespace AlriMex.WinUI3.Tests;

public class ModelTests
{
    /// <summary>
    /// The list fills as events arrive, so it must be made before the changes under test.
    /// </summary>
    private static List<string?> Changes(INotifyPropertyChanged model)
    {
        var changes = new List<string?>();
        model.PropertyChanged += (_, e) => changes.Add(e.PropertyName);
        return changes;
    }

    [Fact]
    public void SensitivitiesAreClampedAndSmallChangesIgnored()
    {
        var settings = new AppSettings();
        var changes = Changes(settings);

        // 7 is clamped down to the maximum of 5 and 0 up to the minimum of 0.1, each raising one
        // change.
        settings.MouseSensitivity = 7;
        settings.ScrollSensitivity = 0;
        Assert.Equal(5.0, settings.MouseSensitivity);
        Assert.Equal(0.1, settings.ScrollSensitivity);

        // These values lie so close to the stored 5 and 0.1 that neither setter changes anything,
        // so only the two earlier events are recorded.
        settings.MouseSensitivity = 4.995;
        settings.ScrollSensitivity = 0.105;
        Assert.Equal(5.0, settings.MouseSensitivity);
        Assert.Equal(0.1, settings.ScrollSensitivity);
        Assert.Equal(new[] { "MouseSensitivity", "ScrollSensitivity" }, changes);
    }

    [Fact]
    public void UploadLimitAndRateFallBackToTheirDefaults()
    {
        var settings = new AppSettings { MaxUploadBytes = 1024, InstantMaxHz = 60, MouseSendMode = "Instant" };
        // Zero and negative limits and an empty mode fall back to 50 MB, 240 Hz and Frame, not to
        // the earlier 1024, 60 and Instant.
        settings.MaxUploadBytes = 0;
        settings.InstantMaxHz = -1;
        settings.MouseSendMode = "";
        Assert.Equal(50L * 1024 * 1024, settings.MaxUploadBytes);
        Assert.Equal(240, settings.InstantMaxHz);
        Assert.Equal("Frame", settings.MouseSendMode);
    }

    [Fact]
    public void TransparencyFollowsTheBackgroundMode()
    {
        var settings = new AppSettings { BackgroundMode = "Acrylic" };
        // Acrylic counts as transparent. Turning transparency off sets None, and turning it on
        // again picks Mica rather than the earlier Acrylic.
        Assert.True(settings.EnableTransparency);
        var changes = Changes(settings);

        settings.EnableTransparency = false;
        Assert.Equal("None", settings.BackgroundMode);
        settings.EnableTransparency = true;
        Assert.Equal("Mica", settings.BackgroundMode);
        Assert.Equal(new[] { "EnableTransparency", "BackgroundMode", "EnableTransparency", "BackgroundMode" }, changes);
    }

    [Fact]
    public void ShortcutDisplayTextTakesTheFormOfWhatIsSet()
    {
        // Name puts the keys in brackets and Description follows after a dash; with neither set,
        // the keys show alone.
        Assert.Equal("ctrl+c", new CustomShortcut { Keys = "ctrl+c" }.DisplayText);
        Assert.Equal("复制 (ctrl+c)", new CustomShortcut { Name = "复制", Keys = "ctrl+c" }.DisplayText);
        Assert.Equal("ctrl+c - 复制选中内容", new CustomShortcut { Keys = "ctrl+c", Description = "复制选中内容" }.DisplayText);
        Assert.Equal("复制 (ctrl+c) - 复制选中内容", new CustomShortcut { Name = "复制", Keys = "ctrl+c", Description = "复制选中内容" }.DisplayText);

        var shortcut = new CustomShortcut { Name = "复制", Keys = "ctrl+c" };
        var changes = Changes(shortcut);
        shortcut.Keys = "Ctrl + C";
        // Changing Keys also announces DisplayText, since that text is built from the keys.
        Assert.Equal(new[] { "Keys", "DisplayText" }, changes);
    }

    [Fact]
    public void ShortcutIsValidWithAPlusOrASpecialKey()
    {
        // A combination needs a plus, and a single key must be a special name such as F5 or
        // escape. The esc and windowSwitch names that the server accepts as shortcuts are not
        // valid here.
        Assert.True(new CustomShortcut { Keys = "Ctrl + Shift + A" }.IsValid);
        Assert.True(new CustomShortcut { Keys = "F5" }.IsValid);
        Assert.True(new CustomShortcut { Keys = "escape" }.IsValid);
        Assert.False(new CustomShortcut { Keys = "esc" }.IsValid);
        Assert.False(new CustomShortcut { Keys = "windowSwitch" }.IsValid);
        Assert.False(new CustomShortcut { Keys = " " }.IsValid);
    }

    [Fact]
    public void DeviceNameAndInfoSkipUnknownFields()
    {
        Assert.Equal("Pixel 7", new DeviceInfo { DeviceModel = "Pixel 7", Name = "Phone" }.DisplayName);
        // A model of "Unknown Device" is skipped in favour of Name, and with neither set the
        // fallback 未知设备 is used.
        Assert.Equal("Phone", new DeviceInfo { DeviceModel = "Unknown Device", Name = "Phone" }.DisplayName);
        Assert.Equal("未知设备", new DeviceInfo().DisplayName);

        // When the system is Unknown, its version is dropped too and Platform takes its place. If
        // Platform is Unknown as well, 未知系统 is shown.
        Assert.Equal("Android 14 | Chrome", new DeviceInfo { OperatingSystem = "Android", OSVersion = "14", Platform = "Linux", Browser = "Chrome" }.DisplayInfo);
        Assert.Equal("Linux armv8l", new DeviceInfo { OperatingSystem = "Unknown", OSVersion = "14", Platform = "Linux armv8l", Browser = "Unknown" }.DisplayInfo);
        Assert.Equal("未知系统", new DeviceInfo { Platform = "Unknown" }.DisplayInfo);
    }

    [Fact]
    public void FileInfoFormatsSizeAndPicksTheIcon()
    {
        var folder = TestSupport.NewFolder();
        string Write(string name, int bytes)
        {
            var path = Path.Combine(folder, name);
            File.WriteAllBytes(path, new byte[bytes]);
            return path;
        }

        Assert.Equal("0 B", new Models.FileInfo(Write("empty.txt", 0)).Size);
        // 1536 bytes shows as 1.5 KB and 1048576 as 1 MB, without trailing zeros, and the
        // upper-case .PNG still gets the image icon.
        Assert.Equal("1.5 KB", new Models.FileInfo(Write("a.PNG", 1536)).Size);
        Assert.Equal("1 MB", new Models.FileInfo(Write("a.tar.gz", 1024 * 1024)).Size);
        Assert.Equal("🖼\uFE0F", new Models.FileInfo(Path.Combine(folder, "a.PNG")).Icon);
        Assert.Equal("📦", new Models.FileInfo(Path.Combine(folder, "a.tar.gz")).Icon);

        var missing = new Models.FileInfo(Path.Combine(folder, "gone.mp4"));
        // A missing file keeps its name but gets 未知 for size and time, and the plain document
        // icon.
        Assert.Equal(("gone.mp4", "未知", "未知", "📄"), (missing.Name, missing.Size, missing.ModifiedTime, missing.Icon));
    }

    [Fact]
    public void FileSystemItemDescribesAFileAndAFolder()
    {
        var folder = TestSupport.NewFolder();
        var subfolder = Directory.CreateDirectory(Path.Combine(folder, "照片")).FullName;
        var file = Path.Combine(folder, "clip.mp4");
        File.WriteAllBytes(file, new byte[2048]);

        var fileItem = new FileSystemItem(file, false);
        // Times are compared at minute precision in the same format the items use.
        Assert.Equal(("clip.mp4", file, false, "2 KB", "🎬", "MP4 文件"), (fileItem.Name, fileItem.FullPath, fileItem.IsDirectory, fileItem.Size, fileItem.Icon, fileItem.Type));
        Assert.Equal(File.GetLastWriteTime(file).ToString("yyyy-MM-dd HH:mm"), fileItem.DateModified);

        var folderItem = new FileSystemItem(subfolder, true);
        Assert.Equal(("照片", true, "", "📁", "文件夹"), (folderItem.Name, folderItem.IsDirectory, folderItem.Size, folderItem.Icon, folderItem.Type));
        Assert.Equal(Directory.GetLastWriteTime(subfolder).ToString("yyyy-MM-dd HH:mm"), folderItem.DateModified);
    }
}
