using AlriMex.WinUI3.Services;
using AlriMex.WinUI3.Views;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using System;

namespace AlriMex.WinUI3
{
    public sealed partial class MainWindow : Window
    {
        /// <summary>
        /// Set while the selection is put back on the Shortcuts item, so that this change navigates nowhere.
        /// </summary>
        private bool _restoringSelection;

        public MainWindow()
        {
            this.InitializeComponent();
            Title = StringsProvider.Instance.App_Title;
            HomeItem.Content = StringsProvider.Instance.Nav_Home;
            FilesItem.Content = StringsProvider.Instance.Nav_Files;
            ShortcutsItem.Content = StringsProvider.Instance.Nav_Shortcuts;
            NavView.SelectedItem = HomeItem;
        }

        /// <summary>
        /// 设置外壳主题
        /// </summary>
        public void SetShellTheme(ElementTheme theme)
        {
            NavView.RequestedTheme = theme;
        }

        /// <summary>
        /// 设置外壳背景
        /// </summary>
        public void SetShellBackground(Brush brush)
        {
            NavView.Background = brush;
        }

        private void NavView_Loaded(object sender, RoutedEventArgs e)
        {
            // The settings item exists only once the NavigationView has applied its template.
            if (NavView.SettingsItem is NavigationViewItem settingsItem)
            {
                settingsItem.Content = StringsProvider.Instance.Settings_Title;
            }
        }

        private async void NavView_SelectionChanged(NavigationView sender, NavigationViewSelectionChangedEventArgs args)
        {
            if (_restoringSelection) return;

            var target = args.IsSettingsSelected ? typeof(SettingsPage) : ((args.SelectedItem as NavigationViewItem)?.Tag as string) switch
            {
                "Home" => typeof(HomePage),
                "Files" => typeof(FilesPage),
                "Shortcuts" => typeof(ShortcutsPage),
                "Blacklist" => typeof(BlacklistPage),
                _ => null
            };
            if (target == null || ContentFrame.CurrentSourcePageType == target) return;

            // 离开快捷键页面前确认未保存的更改，取消则留在原页
            if (ContentFrame.Content is ShortcutsPage shortcutsPage && !await shortcutsPage.ConfirmDiscardIfNeededAsync())
            {
                _restoringSelection = true;
                sender.SelectedItem = ShortcutsItem;
                _restoringSelection = false;
                return;
            }

            ContentFrame.Navigate(target);
        }
    }
}
