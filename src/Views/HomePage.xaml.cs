/*
 * Shows and drives the shared server from the home page. The constructor subscribes to
 * ServerManager events and settings changes, and each handler queues its work on the page's
 * dispatcher before it touches controls. UpdateServerState redraws the toggle, both URL texts, the
 * code panel and the device count from the server's current state. The firewall step runs after
 * each Started event, and also at construction if the server is already up. The connection count
 * is kept here from connect and disconnect events, while reported devices fill the Devices list
 * with the newest first.
 */
using AlriMex.WinUI3.Models;
using AlriMex.WinUI3.Services;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace AlriMex.WinUI3.Views
{
    /// <summary>
    /// 首页：服务器开关、连接地址、验证码和已连接设备。
    /// The page is cached (NavigationCacheMode.Required), so one instance keeps listening to the server.
    /// </summary>
    public sealed partial class HomePage : Page
    {
        /// <summary>
        /// One service for the app: it remembers the port whose rules it added.
        /// </summary>
        private static readonly FirewallService Firewall = new FirewallService();

        private readonly ServerManager _server = ServerManager.Instance;
        /// <summary>
        /// Set while UpdateServerState writes ServerToggle.IsOn, so the Toggled event that this
        /// write raises does not start or stop the server again.
        /// </summary>
        private bool _updatingToggle;
        /// <summary>
        /// Starts at zero and changes only on connect and disconnect events, so connections made
        /// before the page subscribed are not counted.
        /// </summary>
        private int _connectedCount;

        /// <summary>
        /// 已上报的设备
        /// </summary>
        public ObservableCollection<DeviceInfo> Devices { get; } = new ObservableCollection<DeviceInfo>();

        public HomePage()
        {
            this.InitializeComponent();

            // Server events come from its threads, so the page is updated through its DispatcherQueue.
            // Every start of the server, from App's auto-start or from the toggle, is followed by the firewall step.
            _server.Started += () => DispatcherQueue.TryEnqueue(() =>
            {
                UpdateServerState();
                OpenFirewallPort();
            });
            _server.Stopped += () => DispatcherQueue.TryEnqueue(UpdateServerState);
            _server.OnClientConnected += () => DispatcherQueue.TryEnqueue(() =>
            {
                _connectedCount++;
                UpdateDevicesCount();
            });
            _server.OnClientDisconnected += () => DispatcherQueue.TryEnqueue(() =>
            {
                _connectedCount--;
                UpdateDevicesCount();
            });
            _server.OnDeviceReported += device => DispatcherQueue.TryEnqueue(() => AddDevice(device));
            _server.Settings.PropertyChanged += Settings_PropertyChanged;

            UpdateServerState();
            // App may have started the server before this page was created.
            if (_server.IsRunning)
            {
                OpenFirewallPort();
            }
        }

        private void Settings_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only the code value and the require-code flag affect the code panel; other settings
            // changes are ignored here.
            if (e.PropertyName == nameof(AppSettings.CurrentVerificationCode) || e.PropertyName == nameof(AppSettings.RequireVerificationCode))
            {
                DispatcherQueue.TryEnqueue(UpdateCode);
            }
        }

        private void UpdateServerState()
        {
            var running = _server.IsRunning;
            _updatingToggle = true;
            ServerToggle.IsOn = running;
            _updatingToggle = false;

            // While the server runs, both texts show the URL; when it is stopped, they show two
            // different prompts from the strings provider.
            ServerStateText.Text = running ? _server.CurrentServerUrl : StringsProvider.Instance.Home_ServerStopped;
            ServerUrlText.Text = running ? _server.CurrentServerUrl : StringsProvider.Instance.Home_PleaseStartServer;
            UpdateCode();
            UpdateDevicesCount();
        }

        private void UpdateCode()
        {
            var settings = _server.Settings;
            // The panel is visible only while running with codes required, but the code text is
            // updated even while it is hidden.
            CodePanel.Visibility = _server.IsRunning && settings.RequireVerificationCode ? Visibility.Visible : Visibility.Collapsed;
            CodeText.Text = settings.CurrentVerificationCode;
        }

        private void UpdateDevicesCount()
        {
            DevicesCountText.Text = string.Format(StringsProvider.Instance.Home_DevicesCount, _connectedCount);
        }

        private void AddDevice(DeviceInfo device)
        {
            // An entry with an empty fingerprint never matches, so a device without one is always
            // added as a new row. A device with a known fingerprint replaces its old entry and
            // moves to the top.
            var known = Devices.FirstOrDefault(d => !string.IsNullOrEmpty(d.Fingerprint) && d.Fingerprint == device.Fingerprint);
            if (known != null)
            {
                Devices.Remove(known);
            }
            Devices.Insert(0, device);
        }

        private void ServerToggle_Toggled(object sender, RoutedEventArgs e)
        {
            // Skip the event raised by UpdateServerState's own write to IsOn.
            if (_updatingToggle) return;

            if (!ServerToggle.IsOn)
            {
                _server.Stop();
                return;
            }

            try
            {
                _server.Start();
            }
            catch (Exception ex)
            {
                // Puts the toggle back in line with IsRunning after the failed start, before the
                // error is shown.
                UpdateServerState();
                ShowMessage("启动服务器失败", ex.Message);
            }
        }

        /// <summary>
        /// Without administrator rights, no rule is added and only the InfoBar message appears.
        /// </summary>
        private async void OpenFirewallPort()
        {
            if (FirewallService.IsRunningAsAdministrator())
            {
                await Firewall.AddPortRuleAsync(_server.Settings.Port);
            }
            else
            {
                ShowMessage("防火墙", FirewallService.GetAdminRequiredMessage());
            }
        }

        /// <summary>
        /// One InfoBar serves every message, so a new message replaces the previous title and text.
        /// </summary>
        private void ShowMessage(string title, string message)
        {
            MessageInfoBar.Title = title;
            MessageInfoBar.Message = message;
            MessageInfoBar.IsOpen = true;
        }

        private void CopyUrlButton_Click(object sender, RoutedEventArgs e)
        {
            if (!_server.IsRunning) return;
            var package = new Windows.ApplicationModel.DataTransfer.DataPackage();
            package.SetText(_server.CurrentServerUrl);
            Windows.ApplicationModel.DataTransfer.Clipboard.SetContent(package);
        }

        private async void OpenWebButton_Click(object sender, RoutedEventArgs e)
        {
            if (!_server.IsRunning) return;
            // Launch errors are logged rather than shown, including a URL that Uri cannot parse.
            try
            {
                await Windows.System.Launcher.LaunchUriAsync(new Uri(_server.CurrentServerUrl));
            }
            catch (Exception ex)
            {
                LogService.WriteError("打开网页失败", ex);
            }
        }

        private void BlockDeviceButton_Click(object sender, RoutedEventArgs e)
        {
            // The button's Tag carries the DeviceInfo of its row. The device is blacklisted under
            // its fingerprint and removed from the list, which leaves _connectedCount unchanged.
            if (sender is Button button && button.Tag is DeviceInfo device)
            {
                BlacklistService.Instance.AddToBlacklist(device.Fingerprint, device.DisplayName, device.Platform, device.UserAgent, device.Ip, "手动拉黑");
                Devices.Remove(device);
            }
        }
    }
}
