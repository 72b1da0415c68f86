/*
 * Shows and edits the keyboard shortcut list from the shared settings, and keeps every change in
 * memory until the user saves. Add, delete and reset change
 * SettingsService.Shared.Settings.CustomShortcuts directly. Those three actions and a confirmed
 * edit then call MarkDirty to set the unsaved flag and highlight the save button, and
 * LoadShortcuts rebuilds ShortcutsList from the settings. Toggles only set the item's IsEnabled,
 * mark the page dirty and refresh the counts. Saving writes through SettingsService, clears the
 * flag and pushes the shortcuts to web clients through ServerManager. A host can call
 * ConfirmDiscardIfNeededAsync before leaving the page, so the user can save, discard or stay.
 */
using AlriMex.WinUI3.Models;
using AlriMex.WinUI3.Services;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace AlriMex.WinUI3.Views
{
    public sealed partial class ShortcutsPage : Page
    {
        /// <summary>
        /// Holds the shared SettingsService instance, so every edit on this page changes the same
        /// settings object that other code reads.
        /// </summary>
        private readonly SettingsService _settingsService;
        /// <summary>
        /// Set by MarkDirty and cleared only by a successful save or by a discard in
        /// ConfirmDiscardIfNeededAsync. The save button style and the badge mirror this flag.
        /// </summary>
        private bool _hasUnsavedChanges = false;

        /// <summary>
        /// Rebuilt wholesale by LoadShortcuts, so it never holds items that are not also in the
        /// settings at the moment of loading.
        /// </summary>
        public ObservableCollection<ShortcutItemViewModel> ShortcutsList { get; private set; }
        /// <summary>
        /// Read-only view of the flag, so callers cannot clear it without going through save or
        /// discard.
        /// </summary>
        public bool HasUnsavedChanges => _hasUnsavedChanges;

        public ShortcutsPage()
        {
            // InitializeComponent must run first, because LoadShortcuts ends in UpdateUI, which
            // writes to the named ShortcutCountText and EmptyStatePanel elements.
            this.InitializeComponent();
            // The collection is created before LoadShortcuts, which clears it and refills it.
            ShortcutsList = new ObservableCollection<ShortcutItemViewModel>();
            _settingsService = SettingsService.Shared;
            // On unload this only restores the button style and hides the badge.
            // _hasUnsavedChanges keeps its value, so ConfirmDiscardIfNeededAsync still sees
            // pending changes.
            this.Unloaded += (s, e) => {
                try {
                    if (_hasUnsavedChanges) {
                        if (SaveShortcutsButton != null) {
                            SaveShortcutsButton.Style = (Style)Application.Current.Resources["ModernButtonStyle"];
                        }
                        if (UnsavedBadge != null) {
                            UnsavedBadge.Visibility = Visibility.Collapsed;
                        }
                    }
                }
                catch { }
            };
            LoadShortcuts();
        }

        private void LoadShortcuts()
        {
            try
            {
                // Clearing and adding one item at a time keeps the same collection instance, so
                // anything bound to ShortcutsList sees the changes without being rebound.
                ShortcutsList.Clear();
                // Orders system shortcuts (key 0) ahead of custom ones (key 1), then by Name
                // within each group. For example, a custom "Alpha" and a system "Zoom" load as
                // Zoom, then Alpha.
                var orderedShortcuts = _settingsService.Settings.CustomShortcuts
                    .Select(s => new ShortcutItemViewModel(s))
                    .OrderBy(s => s.IsSystemShortcut ? 0 : 1)
                    .ThenBy(s => s.Name)
                    .ToList();

                foreach (var shortcut in orderedShortcuts)
                {
                    ShortcutsList.Add(shortcut);
                }

                // Refreshes the count text and the empty state after the list is refilled.
                UpdateUI();
                LogService.WriteInfo($"加载了 {orderedShortcuts.Count} 个快捷键");
            }
            catch (Exception ex)
            {
                // A failure here is logged and not rethrown, so the list can be left partly
                // filled.
                LogService.WriteError("加载快捷键列表失败", ex);
            }
        }

        /// <summary>
        /// Builds one card in code: name and description above the key caps on the left, and an
        /// enable toggle, an Edit button and, for non-system shortcuts only, a Delete button on the
        /// right.
        /// </summary>
        private void CreateShortcutCard(ShortcutItemViewModel shortcut)
        {
            var card = new Border
            {
                Style = (Style)this.Resources["ShortcutCardStyle"]
            };

            var mainGrid = new Grid();
            // The star column takes the remaining width for the text, and the Auto column sizes to
            // the buttons.
            mainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            mainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            var leftPanel = new StackPanel { Spacing = 12 };
            
            var namePanel = new StackPanel { Spacing = 4 };
            var nameText = new TextBlock
            {
                Text = shortcut.Name,
                FontWeight = Microsoft.UI.Text.FontWeights.SemiBold,
                FontSize = 16
            };
            var descText = new TextBlock
            {
                Text = shortcut.Description,
                Style = (Style)Application.Current.Resources["CaptionTextBlockStyle"],
                Foreground = (Microsoft.UI.Xaml.Media.Brush)Application.Current.Resources["TextFillColorSecondaryBrush"]
            };
            namePanel.Children.Add(nameText);
            namePanel.Children.Add(descText);

            var keysPanel = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 4 };
            // The key string is split on '+' and each part is trimmed. For example, "Ctrl + A"
            // splits into "Ctrl " and " A", which become the caps "Ctrl" and "A".
            var keys = shortcut.Keys.Split('+');
            foreach (var key in keys)
            {
                var keyBorder = new Border
                {
                    Style = (Style)this.Resources["KeyButtonStyle"]
                };
                var keyText = new TextBlock
                {
                    Text = key.Trim(),
                    FontFamily = new Microsoft.UI.Xaml.Media.FontFamily("Consolas"),
                    FontSize = 12
                };
                
                // Uses the theme's on-accent text brush when the resource exists and is a Brush,
                // and otherwise falls back to white.
                if (Application.Current.Resources.TryGetValue("TextOnAccentFillColorPrimaryBrush", out var brush) && brush is Microsoft.UI.Xaml.Media.Brush textBrush)
                {
                    keyText.Foreground = textBrush;
                }
                else
                {
                    keyText.Foreground = new Microsoft.UI.Xaml.Media.SolidColorBrush(Microsoft.UI.Colors.White);
                }

                keyBorder.Child = keyText;
                keysPanel.Children.Add(keyBorder);
                // Puts a "+" separator after every part whose text differs from the last part.
                // With "Ctrl + A" the result is Ctrl, +, A.
                if (key != keys.Last())
                {
                    var plus = new TextBlock
                    {
                        Text = "+",
                        VerticalAlignment = VerticalAlignment.Center
                    };
                    keysPanel.Children.Add(plus);
                }
            }

            leftPanel.Children.Add(namePanel);
            leftPanel.Children.Add(keysPanel);

            var rightPanel = new StackPanel
            {
                Orientation = Orientation.Horizontal,
                Spacing = 8
            };

            var enableToggle = new ToggleSwitch
            {
                IsOn = shortcut.IsEnabled,
                OnContent = StringsProvider.Instance["Shortcuts_Enabled"],
                OffContent = StringsProvider.Instance["Shortcuts_Disabled"],
                Tag = shortcut
            };
            enableToggle.Toggled += (s, e) =>
            {
                // Only the view model's IsEnabled changes here; the list is not reloaded, and
                // UpdateUI recounts the enabled items.
                if (s is ToggleSwitch toggle && toggle.Tag is ShortcutItemViewModel sc)
                {
                    sc.IsEnabled = toggle.IsOn;
                    MarkDirty();
                    UpdateUI();
                }
            };

            var editButton = new Button
            {
                Content = StringsProvider.Instance["Shortcuts_Edit"],
                Style = (Style)Application.Current.Resources["ModernButtonStyle"],
                Tag = shortcut
            };
            editButton.Click += EditShortcutButton_Click;

            rightPanel.Children.Add(enableToggle);
            rightPanel.Children.Add(editButton);

            // System shortcuts get no Delete button, so only custom shortcuts can be removed from
            // the page.
            if (!shortcut.IsSystemShortcut)
            {
                var deleteButton = new Button
                {
                    Style = (Style)Application.Current.Resources["ModernButtonStyle"],
                    Tag = shortcut
                };
                var deleteContent = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 6 };
                deleteContent.Children.Add(new FontIcon { Glyph = "\uE74D", FontSize = 14 });
                deleteContent.Children.Add(new TextBlock { Text = StringsProvider.Instance["Shortcuts_Delete"] });
                deleteButton.Content = deleteContent;
                deleteButton.Click += DeleteShortcutButton_Click;
                rightPanel.Children.Add(deleteButton);
            }

            Grid.SetColumn(leftPanel, 0);
            Grid.SetColumn(rightPanel, 1);

            mainGrid.Children.Add(leftPanel);
            mainGrid.Children.Add(rightPanel);
            card.Child = mainGrid;
        }

        /// <summary>
        /// The flag is set before the styling attempt, so a failure while styling still leaves the
        /// page marked as unsaved.
        /// </summary>
        private void MarkDirty() {
            _hasUnsavedChanges = true;
            try {
                if (SaveShortcutsButton != null) {
                    // The accent style signals pending changes. Save, discard and unload all
                    // switch back to ModernButtonStyle.
                    SaveShortcutsButton.Style = (Style)Application.Current.Resources["AccentButtonStyle"];
                }
                if (UnsavedBadge != null) {
                    UnsavedBadge.Visibility = Visibility.Visible;
                }
            } catch {}
        }

        private void UpdateUI()
        {
            var enabledCount = ShortcutsList.Count(s => s.IsEnabled);
            // The localized format receives the total as {0} and the enabled count as {1}. With 5
            // shortcuts and 3 enabled, the arguments are (5, 3).
            ShortcutCountText.Text = string.Format(StringsProvider.Instance["Shortcuts_Total"], ShortcutsList.Count, enabledCount);
            
            // The empty-state panel shows only when the list has no items.
            EmptyStatePanel.Visibility = ShortcutsList.Count == 0 ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Handler for toggles created from markup. It finds the shortcut through DataContext,
        /// while the code-built cards use Tag.
        /// </summary>
        private void ShortcutEnableToggle_Toggled(object sender, RoutedEventArgs e)
        {
            if (sender is ToggleSwitch toggle && toggle.DataContext is ShortcutItemViewModel shortcut)
            {
                try
                {
                    shortcut.IsEnabled = toggle.IsOn;
                    MarkDirty();
                    UpdateUI();
                }
                catch (Exception ex)
                {
                    LogService.WriteError("切换快捷键启用状态失败", ex);
                }
            }
        }

        private async void AddShortcutButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The dialog is built with no shortcut passed in, so it opens with the Add title
                // and empty fields.
                var dialog = await CreateShortcutDialog();
                var result = await dialog.ShowAsync();

                if (result == ContentDialogResult.Primary)
                {
                    // Reads the text boxes back by position among the TextBox children: first
                    // name, second description, third keys. This depends on the order in which
                    // CreateShortcutDialog adds them.
                    var contentPanel = dialog.Content as StackPanel;
                    var nameBox = contentPanel?.Children.OfType<TextBox>().FirstOrDefault();
                    var descriptionBox = contentPanel?.Children.OfType<TextBox>().Skip(1).FirstOrDefault();
                    var keyBox = contentPanel?.Children.OfType<TextBox>().Skip(2).FirstOrDefault();

                    // A blank name or blank keys makes the add do nothing, with no message shown;
                    // the description may be empty.
                    if (!string.IsNullOrWhiteSpace(nameBox?.Text) && 
                        !string.IsNullOrWhiteSpace(keyBox?.Text))
                    {
                        // A new Guid string gives the shortcut its Id. New entries start enabled
                        // and are never system shortcuts.
                        var newShortcut = new CustomShortcut
                        {
                            Id = Guid.NewGuid().ToString(),
                            Name = nameBox.Text.Trim(),
                            Description = descriptionBox?.Text?.Trim() ?? "",
                            Keys = keyBox.Text.Trim(),
                            IsEnabled = true,
                            IsSystemShortcut = false
                        };

                        // The shortcut goes into the settings list first, so LoadShortcuts then
                        // includes it in its sorted position.
                        _settingsService.Settings.CustomShortcuts.Add(newShortcut);
                        MarkDirty();
                        LoadShortcuts();
                        LogService.WriteInfo($"添加快捷键(未保存): {newShortcut.Name}");
                    }
                }
            }
            catch (Exception ex)
            {
                LogService.WriteError("添加快捷键失败", ex);
            }
        }

        /// <summary>
        /// Builds the add/edit dialog synchronously and wraps it in a completed Task. When a
        /// shortcut is passed in, its name, description and keys prefill the fields, and the title
        /// and primary button change to the edit wording.
        /// </summary>
        private Task<ContentDialog> CreateShortcutDialog(ShortcutItemViewModel? editShortcut = null)
        {
            var dialog = new ContentDialog
            {
                Title = editShortcut == null ? StringsProvider.Instance["Shortcuts_Add"] : StringsProvider.Instance["Shortcuts_Edit"],
                PrimaryButtonText = editShortcut == null ? StringsProvider.Instance["Shortcuts_Add"] : StringsProvider.Instance["Common_OK"],
                SecondaryButtonText = StringsProvider.Instance["Common_Cancel"],
                DefaultButton = ContentDialogButton.Primary,
                XamlRoot = this.XamlRoot
            };

            var contentPanel = new StackPanel { Spacing = 16 };
            
            contentPanel.Children.Add(new TextBlock
            {
                Text = StringsProvider.Instance["Common_Name"],
                FontWeight = Microsoft.UI.Text.FontWeights.SemiBold
            });
            var nameBox = new TextBox
            {
                PlaceholderText = StringsProvider.Instance["Shortcuts_Name_Placeholder"],
                Text = editShortcut?.Name ?? ""
            };
            contentPanel.Children.Add(nameBox);

            contentPanel.Children.Add(new TextBlock
            {
                Text = StringsProvider.Instance["Common_Description"],
                FontWeight = Microsoft.UI.Text.FontWeights.SemiBold
            });
            var descriptionBox = new TextBox
            {
                PlaceholderText = StringsProvider.Instance["Shortcuts_Description_Placeholder"],
                Text = editShortcut?.Description ?? ""
            };
            contentPanel.Children.Add(descriptionBox);

            contentPanel.Children.Add(new TextBlock
            {
                Text = StringsProvider.Instance["Shortcuts_Key"],
                FontWeight = Microsoft.UI.Text.FontWeights.SemiBold
            });
            // The key box is read-only, so typed characters never enter it. The text is set only
            // by the PreviewKeyDown handler below.
            var keyBox = new TextBox
            {
                PlaceholderText = StringsProvider.Instance["Shortcuts_Key_Placeholder"],
                Text = editShortcut?.Keys ?? "",
                IsReadOnly = true
            };

            keyBox.PreviewKeyDown += (s, e) =>
            {
                var keys = new List<string>();
                // Modifier state is read from the current thread's keyboard, so a modifier held
                // down while another key is pressed is captured.
                var isCtrlPressed = Microsoft.UI.Input.InputKeyboardSource.GetKeyStateForCurrentThread(Windows.System.VirtualKey.Control).HasFlag(Windows.UI.Core.CoreVirtualKeyStates.Down);
                var isShiftPressed = Microsoft.UI.Input.InputKeyboardSource.GetKeyStateForCurrentThread(Windows.System.VirtualKey.Shift).HasFlag(Windows.UI.Core.CoreVirtualKeyStates.Down);
                var isAltPressed = Microsoft.UI.Input.InputKeyboardSource.GetKeyStateForCurrentThread(Windows.System.VirtualKey.Menu).HasFlag(Windows.UI.Core.CoreVirtualKeyStates.Down);

                // Modifiers are always listed in the order Ctrl, Shift, Alt. For example, Shift,
                // Ctrl and S together give "Ctrl + Shift + S".
                if (isCtrlPressed) keys.Add("Ctrl");
                if (isShiftPressed) keys.Add("Shift");
                if (isAltPressed) keys.Add("Alt");

                // Modifier and Windows keys do not count as the main key; a Windows key is not
                // recorded at all.
                if (e.Key != Windows.System.VirtualKey.Control && 
                    e.Key != Windows.System.VirtualKey.Shift && 
                    e.Key != Windows.System.VirtualKey.Menu &&
                    e.Key != Windows.System.VirtualKey.LeftWindows && 
                    e.Key != Windows.System.VirtualKey.RightWindows)
                {
                    var keyText = e.Key.ToString();
                    // Top-row digits arrive as Number0 to Number9 and are shown as bare digits.
                    // Every other key keeps its enum name.
                    keyText = keyText switch
                    {
                        "Number0" => "0",
                        "Number1" => "1",
                        "Number2" => "2",
                        "Number3" => "3",
                        "Number4" => "4",
                        "Number5" => "5",
                        "Number6" => "6",
                        "Number7" => "7",
                        "Number8" => "8",
                        "Number9" => "9",
                        _ => keyText
                    };
                    keys.Add(keyText);
                }

                // The text changes only when there are at least two parts and one of them is not a
                // modifier. For example, Ctrl held plus A gives "Ctrl + A", while a bare A (one
                // part) and Ctrl and Shift with no other key are ignored.
                if (keys.Count > 1 && keys.Count > (isCtrlPressed ? 1 : 0) + (isShiftPressed ? 1 : 0) + (isAltPressed ? 1 : 0))
                {
                    // Parts are joined with " + ", which the card code later splits on '+' and
                    // trims.
                    keyBox.Text = string.Join(" + ", keys);
                }

                // Marking the event handled stops the key from reaching the box or the dialog's
                // own key handling.
                e.Handled = true;
            };

            contentPanel.Children.Add(keyBox);
            dialog.Content = contentPanel;
            return Task.FromResult(dialog);
        }

        private async void EditShortcutButton_Click(object sender, RoutedEventArgs e) {
            try {
                // The button's Tag must hold the view model; otherwise the click is ignored.
                if (!(sender is Button button) || !(button.Tag is ShortcutItemViewModel shortcut)) return;

                // The edit dialog receives the underlying settings object. After a confirmed edit
                // the page only marks itself dirty and reloads, so the list shows whatever the
                // dialog changed on that object.
                var dialog = new ShortcutEditDialog(shortcut.OriginalShortcut)
                {
                    XamlRoot = this.XamlRoot
                };
                var result = await dialog.ShowAsync();

                if (result == ContentDialogResult.Primary) {
                    MarkDirty();
                    LoadShortcuts();
                    LogService.WriteInfo($"编辑快捷键(未保存): {shortcut.Name}");
                }
            } catch (Exception ex) {
                LogService.WriteError("编辑快捷键失败", ex);
            }
        }

        private async void DeleteShortcutButton_Click(object sender, RoutedEventArgs e) {
            try {
                if (!(sender is Button button) || !(button.Tag is ShortcutItemViewModel shortcut)) return;

                // The secondary (Cancel) button is the default, so pressing Enter does not delete.
                var dialog = new ContentDialog
                {
                    Title = StringsProvider.Instance["Shortcuts_ConfirmDeleteTitle"],
                    Content = string.Format(StringsProvider.Instance["Shortcuts_ConfirmDeleteContent"], shortcut.Name),
                    PrimaryButtonText = StringsProvider.Instance["Common_OK"],
                    SecondaryButtonText = StringsProvider.Instance["Common_Cancel"],
                    DefaultButton = ContentDialogButton.Secondary,
                    XamlRoot = this.XamlRoot
                };

                var result = await dialog.ShowAsync();
                
                if (result == ContentDialogResult.Primary) {
                    // Removal uses the OriginalShortcut instance held by the view model, the same
                    // object LoadShortcuts wrapped.
                    _settingsService.Settings.CustomShortcuts.Remove(shortcut.OriginalShortcut);
                    MarkDirty();
                    LoadShortcuts();
                    LogService.WriteInfo($"删除快捷键(未保存): {shortcut.Name}");
                }
            } catch (Exception ex) {
                LogService.WriteError("删除快捷键失败", ex);
            }
        }

        private async void ResetShortcutsButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // As with delete, Cancel is the default button for this destructive action.
                var confirmDialog = new ContentDialog
                {
                    Title = StringsProvider.Instance["Shortcuts_ResetConfirmTitle"],
                    Content = StringsProvider.Instance["Shortcuts_ResetConfirmContent"],
                    PrimaryButtonText = StringsProvider.Instance["Common_OK"],
                    SecondaryButtonText = StringsProvider.Instance["Common_Cancel"],
                    DefaultButton = ContentDialogButton.Secondary,
                    XamlRoot = this.XamlRoot
                };

                var result = await confirmDialog.ShowAsync();

                if (result == ContentDialogResult.Primary)
                {
                    // The defaults replace the shortcuts only in memory. The change is written
                    // only if the user saves afterwards.
                    _settingsService.Settings.ResetShortcutsToDefault();
                    MarkDirty();
                    LoadShortcuts();
                    LogService.WriteInfo("快捷键已重置为默认设置(未保存)");
                }
            }
            catch (Exception ex)
            {
                LogService.WriteError("重置快捷键失败", ex);
            }
        }

        /// <summary>
        /// 如果有未保存更改，阻止切页并询问用户；返回是否允许继续
        /// </summary>
        public async Task<bool> ConfirmDiscardIfNeededAsync()
        {
            try
            {
                // With no pending changes, the page returns true at once and shows no dialog.
                if (!_hasUnsavedChanges) return true; // 允许切换

                var dialog = new ContentDialog
                {
                    Title = "未保存的更改",
                    Content = "你有未保存的快捷键更改，是否保存？",
                    PrimaryButtonText = "保存",
                    SecondaryButtonText = "丢弃",
                    CloseButtonText = "取消",
                    DefaultButton = ContentDialogButton.Primary,
                    XamlRoot = this.XamlRoot
                };

                var result = await dialog.ShowAsync();
                // SaveShortcutsButton_Click is async void, so this call is not awaited. Everything
                // before its first await, including SaveSettings and clearing the flag, still runs
                // before this returns; a save that threw leaves the flag set and keeps the page.
                // The broadcast may finish after navigation.
                if (result == ContentDialogResult.Primary)
                {
                    // 保存
                    SaveShortcutsButton_Click(this, null);
                    // Returns true only if the synchronous part of the save cleared the flag.
                    return !_hasUnsavedChanges;
                }
                else if (result == ContentDialogResult.Secondary)
                {
                    // 丢弃更改：从已保存的设置恢复快捷键
                    _settingsService.Settings.CustomShortcuts = new SettingsService().Settings.CustomShortcuts;
                    // The flag and visuals are reset directly, without calling SaveSettings, so
                    // nothing is written.
                    _hasUnsavedChanges = false;
                    try {
                        if (SaveShortcutsButton != null) {
                            SaveShortcutsButton.Style = (Style)Application.Current.Resources["ModernButtonStyle"];
                        }
                        if (UnsavedBadge != null) {
                            UnsavedBadge.Visibility = Visibility.Collapsed;
                        }
                    } catch { }
                    return true;
                }
                else
                {
                    // Close (cancel) keeps the user on the page, and the changes stay pending.
                    return false; // 取消
                }
            }
            catch
            {
                // Any exception, including a failure to show the dialog, lets navigation go ahead.
                return true;
            }
        }

        private async void SaveShortcutsButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // SaveSettings runs before the flag is cleared. If it throws, the outer catch logs
                // the error and the page stays marked as unsaved.
                _settingsService.SaveSettings();
                _hasUnsavedChanges = false;

                try {
                    if (SaveShortcutsButton != null) {
                        SaveShortcutsButton.Style = (Style)Application.Current.Resources["ModernButtonStyle"];
                    }
                    if (UnsavedBadge != null) {
                        UnsavedBadge.Visibility = Visibility.Collapsed;
                    }
                } catch { }

                // Refreshes the counts after the save; the list itself is not reloaded.
                UpdateUI();
                LogService.WriteInfo("快捷键已保存");

                // Push shortcuts to web clients
                try {
                    // The broadcast has its own try, so a failed push is logged and does not undo
                    // the local save or set the flag again.
                    await ServerManager.Instance.ServerBroadcastShortcutsAsync();
                } catch (Exception syncEx) {
                    LogService.WriteError("推送快捷键到网页失败", syncEx);
                }
            }
            catch (Exception ex)
            {
                // Errors from the save itself end up here, with the unsaved state left as it was.
                LogService.WriteError("保存快捷键失败", ex);
            }
        }
    }
}
