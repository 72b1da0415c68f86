using AlriMex.WinUI3.Services;
using Microsoft.UI.Xaml;
using System;

namespace AlriMex.WinUI3
{
    public partial class App : Application
    {
        /// <summary>
        /// 主窗口
        /// </summary>
        public static Window MainWindow { get; private set; }

        public App()
        {
            this.InitializeComponent();
        }

        protected override void OnLaunched(LaunchActivatedEventArgs args)
        {
            _ = LogService.CleanupOldLogsAsync();
            var settings = SettingsService.Shared.Settings;
            LocalizationService.Initialize(settings.AppLanguage);

            MainWindow = new MainWindow();
            MainWindow.Closed += (s, e) =>
            {
                try
                {
                    ServerManager.Instance.Stop();
                }
                catch (Exception ex)
                {
                    LogService.WriteError("关闭时停止服务器失败", ex);
                }
                PersonalizationService.Cleanup();
            };
            MainWindow.Activate();

            PersonalizationService.ApplyAll(settings);
            PersonalizationService.ApplyAnimations(settings.EnableAnimations);

            if (settings.AutoStart)
            {
                try
                {
                    ServerManager.Instance.Start();
                }
                catch (Exception ex)
                {
                    LogService.WriteError("自动启动服务器失败", ex);
                }
            }
        }
    }
}
