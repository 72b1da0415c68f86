/*
 * Browses one folder tree on disk, starting from the FileUploadPath setting and creating that
 * folder if it is missing. Each listing is read on a background task, and the results, folders
 * first and then files, fill Items on the UI thread. A path captured at the start of each load
 * lets stale results be dropped. Back and forward stacks hold the history, and copy or cut keep a
 * private list of items, not the system clipboard, that paste later copies or moves into the
 * current folder. Image and video previews come from Windows.Storage thumbnails, kept in a
 * 100-entry cache keyed by path and size, and the preview or icon is shown by finding named
 * borders in the visual tree.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Collections.ObjectModel;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media.Imaging;
using AlriMex.WinUI3.Services;
using AlriMex.WinUI3.Helpers;
using System.Linq;
using Microsoft.UI.Xaml.Input;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Microsoft.UI.Xaml.Media;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.WindowsRuntime;
using System.IO;
using System.IO.Compression;

namespace AlriMex.WinUI3.Views
{
    public sealed partial class FilesPage : Page
    {
        /// <summary>
        /// Only used in the constructor, to read the start folder from settings.
        /// </summary>
        private readonly SettingsService _settingsService;
        /// <summary>
        /// Holds the folders to return to with Back; NavigateTo and Forward push the folder being
        /// left.
        /// </summary>
        private readonly Stack<string> _backStack = new();
        /// <summary>
        /// Filled only by Back and emptied by any new NavigateTo, as in a browser history.
        /// </summary>
        private readonly Stack<string> _forwardStack = new();
        /// <summary>
        /// The folder on screen; the background loader reads it when its task runs, and the load's
        /// stale check compares against it.
        /// </summary>
        private string _currentPath;
        /// <summary>
        /// Must hold the same keys as _cacheOrder, since eviction takes a key from the list and
        /// removes it here; RefreshButton_Click clears both together.
        /// </summary>
        private readonly Dictionary<string, ImageSource> _imageCache = new();
        /// <summary>
        /// The most recently added key is at the front and the oldest at the back; a cache hit in
        /// LoadPreviewAsync does not move its key.
        /// </summary>
        private readonly LinkedList<string> _cacheOrder = new();
        /// <summary>
        /// Tracks which of the two views is shown; HasSelection and SelectionText read the
        /// selection from that view only.
        /// </summary>
        private bool _isGridView = false;
        /// <summary>
        /// Eviction happens when a new key arrives and the count is already 100, so the cache never
        /// goes above this size.
        /// </summary>
        private const int MaxCacheSize = 100;
        /// <summary>
        /// Replaced with a fresh copy of the selection on each copy or cut, so later selection
        /// changes don't alter what will be pasted.
        /// </summary>
        private List<FileSystemItem> _clipboardItems = new List<FileSystemItem>();
        /// <summary>
        /// Tells PasteItems to move rather than copy; it is reset once a cut has been pasted.
        /// </summary>
        private bool _isCutOperation = false;

        /// <summary>
        /// Cleared and refilled in place after each load, so the bound views keep the same
        /// collection instance.
        /// </summary>
        public ObservableCollection<FileSystemItem> Items { get; private set; }
        public string CurrentPath => _currentPath ?? "";
        public bool CanGoBack => _backStack.Count > 0;
        public bool CanGoForward => _forwardStack.Count > 0;
        /// <summary>
        /// False at a drive root, where GetParent returns null, so Up is disabled there.
        /// </summary>
        public bool CanGoUp => !string.IsNullOrEmpty(_currentPath) && Directory.GetParent(_currentPath) != null;
        /// <summary>
        /// Only the visible view is counted, as copy, cut and delete act on it alone.
        /// </summary>
        public bool HasSelection => (_isGridView ? IconsGridView?.SelectedItems?.Count : DetailsListView?.SelectedItems?.Count) > 0;
        public bool CanPaste => _clipboardItems.Count > 0;
        /// <summary>
        /// A null Items compares as not equal to 0, so it reads as not empty; the constructor sets
        /// Items before any binding update.
        /// </summary>
        public bool IsEmpty => Items?.Count == 0;
        public Visibility EmptyStateVisibility => IsEmpty ? Visibility.Visible : Visibility.Collapsed;
        /// <summary>
        /// Items.Count &gt; 0 on a null Items is false, so that case also shows the empty-folder
        /// text.
        /// </summary>
        public string StatusText => Items?.Count > 0 ? $"{Items.Count} 个项目" : "此文件夹为空";
        public string SelectionText
        {
            get
            {
                // The ?. chain yields a nullable count, so ?? 0 covers a view that is not built
                // yet.
                var selectedCount = (_isGridView ? IconsGridView?.SelectedItems?.Count : DetailsListView?.SelectedItems?.Count) ?? 0;
                return selectedCount > 0 ? $"已选择 {selectedCount} 个项目" : "";
            }
        }

        /// <summary>
        /// Runs the first load without awaiting it; the load catches and logs its own exceptions,
        /// so the page is built even if listing fails.
        /// </summary>
        public FilesPage()
        {
            InitializeComponent();
            Items = new ObservableCollection<FileSystemItem>();
            _settingsService = new SettingsService();
            _currentPath = _settingsService.Settings.FileUploadPath;
            
            // Creating the folder first gives the first listing an existing folder to read.
            if (!Directory.Exists(_currentPath))
            {
                Directory.CreateDirectory(_currentPath);
            }
            
            _ = LoadCurrentDirectoryAsync();
        }

        /// <summary>
        /// Fire-and-forget loader used after every navigation and change; only its final step
        /// touches Items, and only if the path is still current.
        /// </summary>
        private async Task LoadCurrentDirectoryAsync()
        {
            // 记录本次加载的目录：较早的加载晚于较新的加载完成时，丢弃其结果
            var loadingPath = _currentPath;
            try
            {
                // Disk enumeration runs on the thread pool so a large or slow folder does not
                // block the UI thread.
                var items = await Task.Run(() =>
                {
                    // A folder deleted or missing since navigation gives an empty list instead of
                    // an exception.
                    if (!Directory.Exists(_currentPath))
                        return new List<FileSystemItem>();

                    // Folders and files are sorted separately, then joined; for folders b and a
                    // and file 0.txt the result is a, b, 0.txt.
                    var dirs = Directory.GetDirectories(_currentPath)
                        .Select(d => new FileSystemItem(d, true))
                        .OrderBy(d => d.Name);

                    var files = Directory.GetFiles(_currentPath)
                        .Select(f => new FileSystemItem(f, false))
                        .OrderBy(f => f.Name);

                    return dirs.Concat(files).ToList();
                });
                // The await resumes on the UI thread's context, so this check and the edits to
                // Items below run on the UI thread.
                if (loadingPath != _currentPath) return;

                // Each Add raises its own collection change, so the views update item by item.
                Items.Clear();
                foreach (var item in items)
                {
                    Items.Add(item);
                }

                // Called after the refill so IsEmpty, StatusText and the navigation buttons
                // reflect the new folder.
                UpdateBindings();
                LogService.WriteInfo($"加载目录: {_currentPath}, {Items.Count} 个项目");
            }
            catch (Exception ex)
            {
                // An error such as denied access while listing leaves Items holding the previous
                // folder's contents.
                LogService.WriteError($"加载目录失败: {_currentPath}", ex);
            }
        }
        
        /// <summary>
        /// Each of these calls refreshes every compiled binding, because OnPropertyChanged ignores
        /// the name it is given.
        /// </summary>
        private void UpdateBindings()
        {
            OnPropertyChanged(nameof(CurrentPath));
            OnPropertyChanged(nameof(CanGoBack));
            OnPropertyChanged(nameof(CanGoForward));
            OnPropertyChanged(nameof(CanGoUp));
            OnPropertyChanged(nameof(HasSelection));
            OnPropertyChanged(nameof(CanPaste));
            OnPropertyChanged(nameof(IsEmpty));
            OnPropertyChanged(nameof(EmptyStateVisibility));
            OnPropertyChanged(nameof(StatusText));
            OnPropertyChanged(nameof(SelectionText));
        }

        /// <summary>
        /// The property name is unused: Bindings.Update re-evaluates all x:Bind bindings on the
        /// page, and ?. skips this while Bindings is null.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            this.Bindings?.Update();
        }

        /// <summary>
        /// Records history before switching folders; Back, Forward and Up rely on it.
        /// </summary>
        private void NavigateTo(string path)
        {
            // The comparison is ordinal and case-sensitive, so the same folder spelled with other
            // letter case still makes a new history entry.
            if (path == _currentPath) return;
            
            // Pushed before _currentPath is overwritten, so Back returns to the folder being left.
            _backStack.Push(_currentPath);
            _forwardStack.Clear();
            
            _currentPath = path;
            _ = LoadCurrentDirectoryAsync();
        }

        /// <summary>
        /// Example: at A, navigating to B leaves back=[A]; Back then pushes B onto forward and
        /// shows A again.
        /// </summary>
        private void BackButton_Click(object sender, RoutedEventArgs e)
        {
            if (_backStack.Count > 0)
            {
                // The folder being left goes onto the forward stack so Forward can return to it.
                _forwardStack.Push(_currentPath);
                _currentPath = _backStack.Pop();
                _ = LoadCurrentDirectoryAsync();
            }
        }

        private void ForwardButton_Click(object sender, RoutedEventArgs e)
        {
            if (_forwardStack.Count > 0)
            {
                // Mirrors Back: the folder being left goes onto the back stack.
                _backStack.Push(_currentPath);
                _currentPath = _forwardStack.Pop();
                _ = LoadCurrentDirectoryAsync();
            }
        }

        /// <summary>
        /// Goes through NavigateTo, so moving up is recorded in history and clears forward.
        /// </summary>
        private void UpButton_Click(object sender, RoutedEventArgs e)
        {
            var parent = Directory.GetParent(_currentPath);
            if (parent != null)
            {
                NavigateTo(parent.FullName);
            }
        }

        /// <summary>
        /// Clearing the cache makes previews of changed files load again from disk instead of
        /// showing stale images.
        /// </summary>
        private void RefreshButton_Click(object sender, RoutedEventArgs e)
        {
            _imageCache.Clear();
            _cacheOrder.Clear();
            _ = LoadCurrentDirectoryAsync();
        }

        /// <summary>
        /// Only one of the two views is visible at a time; GetSelectedItems picks its source by
        /// that visibility.
        /// </summary>
        private void ViewModeButton_Click(object sender, RoutedEventArgs e)
        {
            _isGridView = !_isGridView;
            if (_isGridView)
            {
                DetailsListView.Visibility = Visibility.Collapsed;
                IconsGridView.Visibility = Visibility.Visible;
                ViewModeIcon.Glyph = "\uE8A9";
            }
            else
            {
                DetailsListView.Visibility = Visibility.Visible;
                IconsGridView.Visibility = Visibility.Collapsed;
                ViewModeIcon.Glyph = "\uE80A";
            }
            // The refresh switches HasSelection and SelectionText to the selection of the view now
            // shown.
            UpdateBindings();
        }

        /// <summary>
        /// Keeps the Copy, Cut and Delete buttons and the selection text in step with the
        /// selection.
        /// </summary>
        private void ListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            UpdateBindings();
        }

        /// <summary>
        /// Takes the item from the sender's SelectedItem, not from the element tapped, so nothing
        /// happens when no item is selected.
        /// </summary>
        private void ListView_DoubleTapped(object sender, DoubleTappedRoutedEventArgs e)
        {
            FileSystemItem item = null;
            
            if (sender is ListView listView)
            {
                item = listView.SelectedItem as FileSystemItem;
            }
            else if (sender is GridView gridView)
            {
                item = gridView.SelectedItem as FileSystemItem;
            }

            if (item != null)
            {
                // Folders are opened inside the page; files are handed to the shell.
                if (item.IsDirectory)
                {
                    NavigateTo(item.FullPath);
                }
                else
                {
                    // 打开文件
                    OpenFile(item.FullPath);
                }
            }
        }

        private void NewFolderButton_Click(object sender, RoutedEventArgs e)
        {
            CreateNewFolder();
        }

        private void CopyButton_Click(object sender, RoutedEventArgs e)
        {
            CopySelectedItems();
        }

        private void CutButton_Click(object sender, RoutedEventArgs e)
        {
            CutSelectedItems();
        }

        private void PasteButton_Click(object sender, RoutedEventArgs e)
        {
            PasteItems();
        }

        private void DeleteButton_Click(object sender, RoutedEventArgs e)
        {
            DeleteSelectedItems();
        }

        /// <summary>
        /// async void, so any exception must be caught inside; the try below logs errors from the
        /// dialog and from folder creation.
        /// </summary>
        private async void CreateNewFolder()
        {
            try
            {
                // 创建输入对话框
                var inputDialog = new ContentDialog
                {
                    Title = "新建文件夹",
                    Content = new TextBox
                    {
                        PlaceholderText = "文件夹名称",
                        
                    },
                    PrimaryButtonText = "创建",
                    SecondaryButtonText = "取消",
                    DefaultButton = ContentDialogButton.Primary,
                    XamlRoot = this.XamlRoot
                };

                // 显示对话框
                var result = await inputDialog.ShowAsync();

                // 如果用户点击了创建按钮
                if (result == ContentDialogResult.Primary)
                {
                    // 获取文本框
                    var textBox = inputDialog.Content as TextBox;
                    // The dialog's Content is the TextBox created above, so this cast only fails
                    // if that Content is changed.
                    if (textBox != null)
                    {
                        // Trimmed first, so a name of only spaces is treated as empty and no
                        // folder is made.
                        string folderName = textBox.Text?.Trim();
                        if (!string.IsNullOrEmpty(folderName))
                        {
                            string newFolderPath = Path.Combine(_currentPath, folderName);
                            // CreateDirectory does nothing for a folder that already exists, and a
                            // name with invalid characters throws into the catch below.
                            Directory.CreateDirectory(newFolderPath);
                            _ = LoadCurrentDirectoryAsync();
                            LogService.WriteInfo($"创建文件夹: {newFolderPath}");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogService.WriteError("创建文件夹失败", ex);
            }
        }

        /// <summary>
        /// With no selection the stored items and mode stay as they were.
        /// </summary>
        private void CopySelectedItems()
        {
            try
            {
                var selectedItems = GetSelectedItems();
                if (selectedItems.Count > 0)
                {
                    // A copy of the list, not the same object returned by GetSelectedItems.
                    _clipboardItems = new List<FileSystemItem>(selectedItems);
                    _isCutOperation = false;
                    // Refreshes bindings so CanPaste enables the Paste button.
                    UpdateBindings();
                    LogService.WriteInfo($"已复制 {selectedItems.Count} 个项目");
                }
            }
            catch (Exception ex)
            {
                LogService.WriteError("复制失败", ex);
            }
        }

        /// <summary>
        /// Only marks the items; nothing on disk moves until PasteItems runs.
        /// </summary>
        private void CutSelectedItems()
        {
            try
            {
                var selectedItems = GetSelectedItems();
                if (selectedItems.Count > 0)
                {
                    _clipboardItems = new List<FileSystemItem>(selectedItems);
                    _isCutOperation = true;
                    UpdateBindings();
                    LogService.WriteInfo($"已剪切 {selectedItems.Count} 个项目");
                }
            }
            catch (Exception ex)
            {
                LogService.WriteError("剪切失败", ex);
            }
        }

        /// <summary>
        /// Each item has its own try, so one failure is counted and logged while the rest are still
        /// pasted.
        /// </summary>
        private void PasteItems()
        {
            try
            {
                if (_clipboardItems.Count == 0) return;

                int successCount = 0;
                int failedCount = 0;

                foreach (var item in _clipboardItems)
                {
                    try
                    {
                        string fileName = Path.GetFileName(item.FullPath);
                        // Items always land in the folder currently shown, under their original
                        // file or folder name.
                        string targetPath = Path.Combine(_currentPath, fileName);

                        // 如果目标文件已存在，添加序号
                        targetPath = FileNameHelper.GetUniqueFileName(targetPath);

                        if (item.IsDirectory)
                        {
                            if (_isCutOperation)
                            {
                                // Directory.Move cannot cross volumes; that IOException is caught
                                // below and counted as a failure.
                                Directory.Move(item.FullPath, targetPath);
                            }
                            else
                            {
                                CopyDirectory(item.FullPath, targetPath);
                            }
                        }
                        else
                        {
                            if (_isCutOperation)
                            {
                                File.Move(item.FullPath, targetPath);
                            }
                            else
                            {
                                // No overwrite argument, so an existing target throws; the unique
                                // name chosen above is meant to avoid that.
                                File.Copy(item.FullPath, targetPath);
                            }
                        }
                        // Counted only when the copy or move returned without throwing.
                        successCount++;
                    }
                    catch (Exception ex)
                    {
                        LogService.WriteError($"处理项目失败: {item.FullPath}", ex);
                        failedCount++;
                    }
                }

                // After a cut the sources have moved, so the list is emptied even if some items
                // failed; after a copy it is kept so it can be pasted again.
                if (_isCutOperation)
                {
                    _clipboardItems.Clear();
                    _isCutOperation = false;
                }

                // The reload also refreshes bindings, which updates CanPaste after a cut.
                _ = LoadCurrentDirectoryAsync();
                LogService.WriteInfo($"粘贴完成: 成功 {successCount} 个，失败 {failedCount} 个");
            }
            catch (Exception ex)
            {
                LogService.WriteError("粘贴操作失败", ex);
            }
        }

        /// <summary>
        /// Recursive copy: files first, then each subfolder. File.Copy is called without overwrite,
        /// so any exception propagates to the caller's per-item catch. The new top target folder is
        /// skipped where it lies inside the source, so a folder pasted into itself is not copied again.
        /// </summary>
        private void CopyDirectory(string sourceDir, string targetDir, string? rootTargetDir = null)
        {
            // Set only on the top call and passed down unchanged to every recursive call.
            rootTargetDir ??= targetDir;
            // Created before the source is listed, so a target inside the source already appears
            // in the listing and the check below can skip it.
            Directory.CreateDirectory(targetDir);

            foreach (var file in Directory.GetFiles(sourceDir))
            {
                string fileName = Path.GetFileName(file);
                string targetFile = Path.Combine(targetDir, fileName);
                // Throws if the file already exists; the exception ends this copy and reaches the
                // caller.
                File.Copy(file, targetFile);
            }

            foreach (var directory in Directory.GetDirectories(sourceDir))
            {
                // Example: pasting folder A into A itself targets a new folder T inside A; T is
                // created first, then skipped here, so the copy does not descend into itself
                // without end.
                if (string.Equals(Path.GetFullPath(directory), Path.GetFullPath(rootTargetDir), StringComparison.OrdinalIgnoreCase)) continue;
                string dirName = Path.GetFileName(directory);
                string targetSubDir = Path.Combine(targetDir, dirName);
                CopyDirectory(directory, targetSubDir, rootTargetDir);
            }
        }

        /// <summary>
        /// The selection is captured before the dialog opens, so the items confirmed are the ones
        /// deleted.
        /// </summary>
        private async void DeleteSelectedItems()
        {
            try
            {
                var selectedItems = GetSelectedItems();
                if (selectedItems.Count == 0) return;

                var dialog = new ContentDialog
                {
                    Title = "确认删除",
                    Content = $"确定要删除选中的 {selectedItems.Count} 个项目吗？此操作无法撤销。",
                    PrimaryButtonText = "确定",
                    SecondaryButtonText = "取消",
                    DefaultButton = ContentDialogButton.Secondary,
                    XamlRoot = this.XamlRoot
                };

                var result = await dialog.ShowAsync();
                if (result == ContentDialogResult.Primary)
                {
                    foreach (var item in selectedItems)
                    {
                        try
                        {
                            if (item.IsDirectory)
                            {
                                // The recursive flag removes contents too; without it a non-empty
                                // folder would throw.
                                Directory.Delete(item.FullPath, true);
                            }
                            else
                            {
                                File.Delete(item.FullPath);
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failed item is logged and the loop goes on to the next.
                            LogService.WriteError($"删除失败: {item.FullPath}", ex);
                        }
                    }

                    _ = LoadCurrentDirectoryAsync();
                    LogService.WriteInfo($"已删除 {selectedItems.Count} 个项目");
                }
            }
            catch (Exception ex)
            {
                LogService.WriteError("删除操作失败", ex);
            }
        }

        /// <summary>
        /// UseShellExecute is needed on .NET for a document to open in its associated application
        /// instead of being run as a program.
        /// </summary>
        private void OpenFile(string filePath)
        {
            try
            {
                Process.Start(new ProcessStartInfo
                {
                    FileName = filePath,
                    UseShellExecute = true
                });
                LogService.WriteInfo($"打开文件: {filePath}");
            }
            catch (Exception ex)
            {
                LogService.WriteError($"打开文件失败: {filePath}", ex);
            }
        }

        /// <summary>
        /// Chooses the source by which view is visible rather than by _isGridView, and returns a
        /// new list each call.
        /// </summary>
        private List<FileSystemItem> GetSelectedItems()
        {
            var items = new List<FileSystemItem>();
            
            if (DetailsListView.Visibility == Visibility.Visible)
            {
                // Cast works because Items, the source of both views, holds only FileSystemItem
                // objects.
                items.AddRange(DetailsListView.SelectedItems.Cast<FileSystemItem>());
            }
            else if (IconsGridView.Visibility == Visibility.Visible)
            {
                items.AddRange(IconsGridView.SelectedItems.Cast<FileSystemItem>());
            }
            
            return items;
        }

        /// <summary>
        /// The list view uses 20-pixel previews; the grid handlers use 64.
        /// </summary>
        private void PreviewImage_Loaded(object sender, RoutedEventArgs e)
        {
            if (sender is Image imageControl)
            {
                var item = imageControl.DataContext as FileSystemItem;
                if (item != null)
                {
                    // 先清空之前的图片，避免显示旧图
                    imageControl.Source = null;
                    // Not awaited; LoadPreviewAsync is async void and catches its own errors.
                    LoadPreviewAsync(imageControl, item, 20);
                }
            }
        }

        /// <summary>
        /// Resetting to the icon keeps an unloaded element from showing an old preview.
        /// </summary>
        private void PreviewImage_Unloaded(object sender, RoutedEventArgs e)
        {
            if (sender is Image imageControl)
            {
                imageControl.Source = null;
                ShowIcon(imageControl);
            }
        }

        private void GridPreviewImage_Loaded(object sender, RoutedEventArgs e)
        {
            if (sender is Image imageControl)
            {
                var item = imageControl.DataContext as FileSystemItem;
                if (item != null)
                {
                    // 先清空之前的图片，避免显示旧图
                    imageControl.Source = null;
                    LoadPreviewAsync(imageControl, item, 64);
                }
            }
        }

        /// <summary>
        /// Fires when a virtualized container is reused for another item; a null NewValue starts no
        /// load.
        /// </summary>
        private void PreviewImage_DataContextChanged(FrameworkElement sender, DataContextChangedEventArgs args)
        {
            try
            {
                if (sender is Image imageControl)
                {
                    var item = args.NewValue as FileSystemItem;
                    if (item != null)
                    {
                        // 清空旧图
                        imageControl.Source = null;
                        // Any exception here is swallowed by the empty catch below.
                        LoadPreviewAsync(imageControl, item, 20);
                    }
                }
            }
            catch { }
        }

        private void GridPreviewImage_DataContextChanged(FrameworkElement sender, DataContextChangedEventArgs args)
        {
            try
            {
                if (sender is Image imageControl)
                {
                    var item = args.NewValue as FileSystemItem;
                    if (item != null)
                    {
                        // 清空旧图
                        imageControl.Source = null;
                        LoadPreviewAsync(imageControl, item, 64);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Same reset as the list view's Unloaded handler, for grid items.
        /// </summary>
        private void GridPreviewImage_Unloaded(object sender, RoutedEventArgs e)
        {
            if (sender is Image imageControl)
            {
                imageControl.Source = null;
                ShowIcon(imageControl);
            }
        }

        /// <summary>
        /// 加载图片/视频预览（支持视频缩略图）
        /// </summary>
        private async void LoadPreviewAsync(Image imageControl, FileSystemItem item, int size)
        {
            // Every failure path ends in ShowIcon, so a cell never keeps a stale preview.
            try
            {
                // 文件夹直接显示图标
                if (item.IsDirectory)
                {
                    ShowIcon(imageControl);
                    return;
                }

                // Files without an extension get an empty string, which matches neither list and
                // shows the icon.
                string ext = Path.GetExtension(item.FullPath).ToLower();
                bool isImage = IsImageFile(ext);
                bool isVideo = IsVideoFile(ext);

                if (!isImage && !isVideo)
                {
                    ShowIcon(imageControl);
                    return;
                }

                // 缓存检查
                string cacheKey = $"{item.FullPath}_{size}";
                if (_imageCache.TryGetValue(cacheKey, out var cachedImage))
                {
                    // 再次确认控件仍未复用到其他项
                    if (imageControl.DataContext == item)
                    {
                        // The DataContext check compares object references, so only the exact item
                        // this load started for gets the image.
                        imageControl.Source = cachedImage;
                        ShowPreview(imageControl, isVideo);
                    }
                    return;
                }

                // 加载图片/视频缩略图
                var image = await LoadImageAsync(item.FullPath, size, isImage, isVideo);
                if (image != null)
                {
                    // Cached even if the control has moved on, so the next request for this item
                    // is served from the cache.
                    AddToCache(cacheKey, image);

                    if (imageControl.DataContext == item)
                    {
                        imageControl.Source = image;
                        ShowPreview(imageControl, isVideo);
                    }
                }
                else
                {
                    ShowIcon(imageControl);
                }
            }
            catch (Exception ex)
            {
                ShowIcon(imageControl);
                LogService.WriteError($"加载预览失败: {item.FullPath}", ex);
            }
        }

        /// <summary>
        /// 加载图片或视频缩略图
        /// </summary>
        private async Task<ImageSource> LoadImageAsync(string filePath, int size, bool isImage, bool isVideo)
        {
            try
            {
                if (isVideo)
                {
                    try
                    {
                        // Opening the file from a path can fail on access or a missing file; the
                        // catch lets the code below decide what to return.
                        var file = await Windows.Storage.StorageFile.GetFileFromPathAsync(filePath);
                        using var thumbnail = await file.GetThumbnailAsync(
                            Windows.Storage.FileProperties.ThumbnailMode.VideosView,
                            (uint)Math.Max(size, 128),
                            Windows.Storage.FileProperties.ThumbnailOptions.ResizeThumbnail | Windows.Storage.FileProperties.ThumbnailOptions.UseCurrentScale);

                        // An empty thumbnail stream is treated the same as no thumbnail.
                        if (thumbnail != null && thumbnail.Size > 0)
                        {
                            var bitmapImage = new BitmapImage();
                            // The thumbnail is asked for at 128 pixels or more and then decoded
                            // down; for example, size 20 requests 128 and decodes to 20.
                            bitmapImage.DecodePixelWidth = size;
                            bitmapImage.DecodePixelHeight = size;
                            await bitmapImage.SetSourceAsync(thumbnail);
                            return bitmapImage;
                        }
                    }
                    catch { }
                }
                
                // The two extension lists share no entry, so a video whose thumbnail failed
                // returns null here.
                if (!isImage)
                    return null;

                try
                {
                    var file = await Windows.Storage.StorageFile.GetFileFromPathAsync(filePath);
                    using var thumbnail = await file.GetThumbnailAsync(
                        Windows.Storage.FileProperties.ThumbnailMode.PicturesView,
                        (uint)Math.Max(size, 256),
                        Windows.Storage.FileProperties.ThumbnailOptions.ResizeThumbnail | Windows.Storage.FileProperties.ThumbnailOptions.UseCurrentScale);

                    if (thumbnail != null && thumbnail.Size > 0)
                    {
                        var bitmapImage = new BitmapImage();
                        bitmapImage.DecodePixelWidth = size;
                        bitmapImage.DecodePixelHeight = size;
                        await bitmapImage.SetSourceAsync(thumbnail);
                        return bitmapImage;
                    }
                }
                catch { }

                // 降级：直接加载图片
                try
                {
                    // Reads the whole file and decodes it at the reduced size.
                    var file = await Windows.Storage.StorageFile.GetFileFromPathAsync(filePath);
                    using var stream = await file.OpenReadAsync();
                    var bitmapImage = new BitmapImage();
                    bitmapImage.DecodePixelWidth = size;
                    bitmapImage.DecodePixelHeight = size;
                    await bitmapImage.SetSourceAsync(stream);
                    return bitmapImage;
                }
                catch { }

                return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 显示图标
        /// </summary>
        private void ShowIcon(Image imageControl)
        {
            var parent = imageControl as FrameworkElement;
            Border? iconBackground = null;
            Border? previewBorder = null;
            Border? videoOverlay = null;

            while (parent != null)
            {
                iconBackground = FindChild<Border>(parent, "IconBackground");
                previewBorder = FindChild<Border>(parent, "PreviewBorder") ?? FindChild<Border>(parent, "GridPreviewBorder");
                videoOverlay = FindChild<Border>(parent, "VideoOverlay");
                if (iconBackground != null || previewBorder != null)
                    break;
                // Stops when an ancestor is not a FrameworkElement or the root is passed; missing
                // borders are then left as they are.
                parent = VisualTreeHelper.GetParent(parent) as FrameworkElement;
            }

            if (iconBackground != null) iconBackground.Visibility = Visibility.Visible;
            if (previewBorder != null) previewBorder.Visibility = Visibility.Collapsed;
            if (videoOverlay != null) videoOverlay.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// 显示预览
        /// </summary>
        private void ShowPreview(Image imageControl, bool isVideo)
        {
            var parent = imageControl as FrameworkElement;
            Border? iconBackground = null;
            Border? previewBorder = null;
            Border? videoOverlay = null;

            while (parent != null)
            {
                iconBackground = FindChild<Border>(parent, "IconBackground");
                previewBorder = FindChild<Border>(parent, "PreviewBorder") ?? FindChild<Border>(parent, "GridPreviewBorder");
                videoOverlay = FindChild<Border>(parent, "VideoOverlay");
                if (iconBackground != null || previewBorder != null)
                    break;
                parent = VisualTreeHelper.GetParent(parent) as FrameworkElement;
            }

            if (iconBackground != null) iconBackground.Visibility = Visibility.Collapsed;
            if (previewBorder != null) previewBorder.Visibility = Visibility.Visible;
            if (videoOverlay != null && isVideo) videoOverlay.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// 查找子元素
        /// </summary>
        private T? FindChild<T>(DependencyObject? parent, string name) where T : FrameworkElement
        {
            if (parent == null) return null;

            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
            {
                var child = VisualTreeHelper.GetChild(parent, i);
                if (child is T element && element.Name == name)
                    return element;

                var result = FindChild<T>(child, name);
                if (result != null)
                    return result;
            }

            return null;
        }

        /// <summary>
        /// 添加到缓存（LRU）
        /// </summary>
        private void AddToCache(string key, ImageSource image)
        {
            if (_imageCache.ContainsKey(key))
            {
                // LinkedList.Remove by value scans the list, so refreshing a key costs up to 100
                // comparisons.
                _cacheOrder.Remove(key);
            }
            else if (_imageCache.Count >= MaxCacheSize)
            {
                var oldestKey = _cacheOrder.Last!.Value;
                _cacheOrder.RemoveLast();
                _imageCache.Remove(oldestKey);
            }

            _imageCache[key] = image;
            _cacheOrder.AddFirst(key);
        }

        /// <summary>
        /// 检查是否为图片文件
        /// </summary>
        private static bool IsImageFile(string extension)
        {
            var imageExtensions = new[] { 
                ".jpg", ".png", ".gif", ".bmp", ".tif", ".ico", ".jpeg", 
                ".webp", ".tiff", ".heic", ".heif", ".avif" 
            };
            return imageExtensions.Contains(extension);
        }

        /// <summary>
        /// 检查是否为视频文件
        /// </summary>
        private static bool IsVideoFile(string extension)
        {
            var videoExtensions = new[] { 
                ".mp4", ".avi", ".mkv", ".mov", ".wmv", ".flv", 
                ".m4v", ".webm" 
            };
            return videoExtensions.Contains(extension);
        }
    }
}
