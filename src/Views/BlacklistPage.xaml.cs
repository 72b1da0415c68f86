using AlriMex.WinUI3.Models;
using AlriMex.WinUI3.Services;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using System;
using System.Collections.ObjectModel;

namespace AlriMex.WinUI3.Views
{
    /// <summary>
    /// 黑名单页面
    /// </summary>
    public sealed partial class BlacklistPage : Page
    {
        private readonly BlacklistService _blacklistService = BlacklistService.Instance;

        public ObservableCollection<BlacklistItem> BlacklistItems { get; } = new ObservableCollection<BlacklistItem>();
        public string BlacklistCountText => $"共 {BlacklistItems.Count} 台设备被拉黑";
        public Visibility EmptyStateVisibility => BlacklistItems.Count == 0 ? Visibility.Visible : Visibility.Collapsed;

        public BlacklistPage()
        {
            this.InitializeComponent();
            this.Loaded += (s, e) =>
            {
                _blacklistService.BlacklistChanged += OnBlacklistChanged;
                LoadBlacklist();
            };
            this.Unloaded += (s, e) => _blacklistService.BlacklistChanged -= OnBlacklistChanged;
        }

        /// <summary>
        /// The blacklist can change on another thread (a phone blocked from the Home page, or the server).
        /// </summary>
        private void OnBlacklistChanged()
        {
            DispatcherQueue.TryEnqueue(LoadBlacklist);
        }

        private void LoadBlacklist()
        {
            BlacklistItems.Clear();
            foreach (var item in _blacklistService.GetBlacklist())
            {
                BlacklistItems.Add(item);
            }
            this.Bindings.Update();
        }

        private void RemoveButton_Click(object sender, RoutedEventArgs e)
        {
            if (sender is Button button && button.Tag is BlacklistItem item)
            {
                _blacklistService.RemoveFromBlacklist(item.Fingerprint);
                LogService.WriteInfo($"已从黑名单移除: {item.DisplayName}");
            }
        }

        private async void EditNotesButton_Click(object sender, RoutedEventArgs e)
        {
            if (!(sender is Button button) || !(button.Tag is BlacklistItem item)) return;
            try
            {
                var notesBox = new TextBox { Text = item.Notes, AcceptsReturn = true, TextWrapping = TextWrapping.Wrap, MinHeight = 80 };
                var dialog = new ContentDialog
                {
                    Title = $"备注: {item.DisplayName}",
                    Content = notesBox,
                    PrimaryButtonText = "保存",
                    SecondaryButtonText = "取消",
                    DefaultButton = ContentDialogButton.Primary,
                    XamlRoot = this.XamlRoot
                };
                if (await dialog.ShowAsync() == ContentDialogResult.Primary)
                {
                    _blacklistService.UpdateNotes(item.Fingerprint, notesBox.Text);
                }
            }
            catch (Exception ex)
            {
                LogService.WriteError("编辑黑名单备注失败", ex);
            }
        }

        private async void ClearButton_Click(object sender, RoutedEventArgs e)
        {
            if (BlacklistItems.Count == 0) return;
            try
            {
                var dialog = new ContentDialog
                {
                    Title = "清空黑名单",
                    Content = $"确定要移除全部 {BlacklistItems.Count} 台设备吗？",
                    PrimaryButtonText = "确定",
                    SecondaryButtonText = "取消",
                    DefaultButton = ContentDialogButton.Secondary,
                    XamlRoot = this.XamlRoot
                };
                if (await dialog.ShowAsync() == ContentDialogResult.Primary)
                {
                    _blacklistService.ClearBlacklist();
                    LogService.WriteInfo("已清空黑名单");
                }
            }
            catch (Exception ex)
            {
                LogService.WriteError("清空黑名单失败", ex);
            }
        }
    }
}
