/*
 * ShortcutItemViewModel wraps a CustomShortcut for list display; reads pass through, and IsEnabled
 * writes go straight to the wrapped object. ShortcutEditDialog builds its whole UI in code: a name
 * box, a read-only key-recording box and a description box, with captions from StringsProvider.
 * Pressing OK validates the boxes and writes trimmed text into Shortcut. In edit mode that is the
 * caller's object, changed in place; in add mode a new object is created only then. Cancelling
 * leaves Shortcut null in add mode and unchanged in edit mode.
 */
using AlriMex.WinUI3.Models;
using AlriMex.WinUI3.Services;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using System;
using System.Collections.Generic;
using System.Linq;

namespace AlriMex.WinUI3.Views
{
    /// <summary>
    /// 快捷方式项的包装类，用于在UI中显示和编辑
    /// </summary>
    public class ShortcutItemViewModel
    {
        public CustomShortcut OriginalShortcut { get; private set; }

        public string Name => OriginalShortcut.Name;
        public string Keys => OriginalShortcut.Keys;
        public string Description => OriginalShortcut.Description;
        public bool IsSystemShortcut => OriginalShortcut.IsSystemShortcut;

        public bool IsEnabled
        {
            get => OriginalShortcut.IsEnabled;
            // The setter writes through with no copy, so toggling the switch in the UI changes the
            // underlying shortcut immediately.
            set => OriginalShortcut.IsEnabled = value;
        }

        public ShortcutItemViewModel(CustomShortcut shortcut)
        {
            OriginalShortcut = shortcut;
        }
    }

    /// <summary>
    /// 添加/编辑快捷方式对话框
    /// </summary>
    public sealed class ShortcutEditDialog : ContentDialog
    {
        /// <summary>
        /// Null until OK is pressed in add mode. In edit mode it is set during construction to the
        /// shortcut passed in.
        /// </summary>
        public CustomShortcut? Shortcut { get; private set; }

        /// <summary>
        /// Assigned in InitializeDialog, which both constructors call, so these are set once
        /// construction finishes.
        /// </summary>
        private TextBox _nameTextBox;
        private TextBox _keysTextBox;
        private TextBox _descriptionTextBox;

        public ShortcutEditDialog()
        {
            InitializeDialog(null);
        }

        public ShortcutEditDialog(CustomShortcut shortcut)
        {
            InitializeDialog(shortcut);
        }

        /// <summary>
        /// A null shortcut selects add mode: the Add title and empty boxes.
        /// </summary>
        private void InitializeDialog(CustomShortcut? shortcut)
        {
            Title = shortcut == null ? StringsProvider.Instance["Shortcuts_Add"] : StringsProvider.Instance["Shortcuts_Edit"];
            PrimaryButtonText = StringsProvider.Instance["Common_OK"];
            SecondaryButtonText = StringsProvider.Instance["Common_Cancel"];
            DefaultButton = ContentDialogButton.Primary;

            var stackPanel = new StackPanel { Spacing = 12 };

            // 名称输入
            stackPanel.Children.Add(new TextBlock { Text = $"{StringsProvider.Instance["Common_Name"]}:" });
            _nameTextBox = new TextBox
            {
                Text = shortcut?.Name ?? ""
            };
            stackPanel.Children.Add(_nameTextBox);

            // 快捷键输入（使用只读文本框 + 按键监听的方式实现录制）
            stackPanel.Children.Add(new TextBlock { Text = $"{StringsProvider.Instance["Shortcuts_Key"]}:" });
            // Read-only so typed characters are not inserted; the text changes only through the
            // key handler below.
            _keysTextBox = new TextBox
            {
                Text = shortcut?.Keys ?? "",
                PlaceholderText = StringsProvider.Instance["Shortcuts_Key_Placeholder"],
                IsReadOnly = true
            };

            // e.Key only gives the key just pressed, so the state of the modifier keys is queried
            // separately for the current thread.
            _keysTextBox.PreviewKeyDown += (s, e) =>
            {
                // 记录组合按键
                List<string> keys = new List<string>();
                var ctrlState = Microsoft.UI.Input.InputKeyboardSource.GetKeyStateForCurrentThread(Windows.System.VirtualKey.Control);
                var shiftState = Microsoft.UI.Input.InputKeyboardSource.GetKeyStateForCurrentThread(Windows.System.VirtualKey.Shift);
                var altState = Microsoft.UI.Input.InputKeyboardSource.GetKeyStateForCurrentThread(Windows.System.VirtualKey.Menu);

                // HasFlag is needed because a key state can also carry the Locked flag alongside
                // Down.
                bool ctrlPressed = ctrlState.HasFlag(Windows.UI.Core.CoreVirtualKeyStates.Down);
                bool shiftPressed = shiftState.HasFlag(Windows.UI.Core.CoreVirtualKeyStates.Down);
                bool altPressed = altState.HasFlag(Windows.UI.Core.CoreVirtualKeyStates.Down);

                // Modifiers are always listed in Ctrl, Shift, Alt order, whatever order they were
                // pressed in, using localized labels.
                if (ctrlPressed) keys.Add(StringsProvider.Instance["Shortcuts_Key_Ctrl"]);
                if (shiftPressed) keys.Add(StringsProvider.Instance["Shortcuts_Key_Shift"]);
                if (altPressed) keys.Add(StringsProvider.Instance["Shortcuts_Key_Alt"]);

                // 排除单独的修饰键按键作为最后的触发键
                if (e.Key != Windows.System.VirtualKey.Control &&
                    e.Key != Windows.System.VirtualKey.Shift &&
                    e.Key != Windows.System.VirtualKey.Menu &&
                    e.Key != Windows.System.VirtualKey.LeftWindows &&
                    e.Key != Windows.System.VirtualKey.RightWindows)
                {
                    // Lone modifier and Windows keys are not used as the trigger key. VirtualKey
                    // names such as "A", "F5" or "Number7" are used as they are, except that
                    // top-row digits become "0" to "9"; numpad keys keep names like "NumberPad7".
                    string mainKey = e.Key.ToString();
                    
                    // 处理数字键的显示形式
                    if (mainKey == "Number0") mainKey = "0";
                    if (mainKey == "Number1") mainKey = "1";
                    if (mainKey == "Number2") mainKey = "2";
                    if (mainKey == "Number3") mainKey = "3";
                    if (mainKey == "Number4") mainKey = "4";
                    if (mainKey == "Number5") mainKey = "5";
                    if (mainKey == "Number6") mainKey = "6";
                    if (mainKey == "Number7") mainKey = "7";
                    if (mainKey == "Number8") mainKey = "8";
                    if (mainKey == "Number9") mainKey = "9";

                    keys.Add(mainKey);
                }

                // 只有包含了至少两个按键、且有修饰键以外的触发键的组合才更新输入框
                if (keys.Count > 1 && keys.Count > (ctrlPressed ? 1 : 0) + (shiftPressed ? 1 : 0) + (altPressed ? 1 : 0))
                {
                    // The box is updated only when there are at least two entries and more entries
                    // than held modifiers. Example: Ctrl held and S pressed gives ["Ctrl","S"],
                    // which is 2 > 1, so the box updates; a lone A, or Ctrl held while Ctrl itself
                    // is pressed, leaves the box unchanged.
                    _keysTextBox.Text = string.Join($" {StringsProvider.Instance["Shortcuts_Key_Combined_By"]} ", keys);
                }

                // Every key is marked handled, including ones that did not update the box, so none
                // reach the TextBox's own key handling.
                e.Handled = true;
            };
            stackPanel.Children.Add(_keysTextBox);

            // 描述输入
            stackPanel.Children.Add(new TextBlock { Text = $"{StringsProvider.Instance["Common_Description"]}:" });
            _descriptionTextBox = new TextBox
            {
                Text = shortcut?.Description ?? ""
            };
            stackPanel.Children.Add(_descriptionTextBox);

            Content = stackPanel;

            if (shortcut != null)
            {
                Shortcut = shortcut;
            }

            // Subscribed once per dialog during construction.
            PrimaryButtonClick += OnPrimaryButtonClickHandler;
        }

        private void OnPrimaryButtonClickHandler(ContentDialog sender, ContentDialogButtonClickEventArgs args)
        {
            // Blank or whitespace-only name or keys keep the dialog open; the description may be
            // empty.
            if (string.IsNullOrWhiteSpace(_nameTextBox.Text) ||
                string.IsNullOrWhiteSpace(_keysTextBox.Text))
            {
                args.Cancel = true;
                return;
            }

            if (Shortcut == null)
            {
                // A new object is created only in add mode. In edit mode the assignments below
                // change the caller's shortcut directly.
                Shortcut = new CustomShortcut();
            }

            Shortcut.Name = _nameTextBox.Text.Trim();
            Shortcut.Keys = _keysTextBox.Text.Trim();
            Shortcut.Description = _descriptionTextBox.Text.Trim();
        }

        /// <summary>
        /// Same recording logic as the handler in InitializeDialog, but it uses fixed English
        /// labels, a plain " + " separator and a simpler condition.
        /// </summary>
        private void OnKeyInputPreviewKeyDown(object s, KeyRoutedEventArgs e)
        {
            List<string> keys = new List<string>();
            var ctrlState = Microsoft.UI.Input.InputKeyboardSource.GetKeyStateForCurrentThread(Windows.System.VirtualKey.Control);
            var shiftState = Microsoft.UI.Input.InputKeyboardSource.GetKeyStateForCurrentThread(Windows.System.VirtualKey.Shift);
            var altState = Microsoft.UI.Input.InputKeyboardSource.GetKeyStateForCurrentThread(Windows.System.VirtualKey.Menu);

            bool ctrlPressed = ctrlState.HasFlag(Windows.UI.Core.CoreVirtualKeyStates.Down);
            bool shiftPressed = shiftState.HasFlag(Windows.UI.Core.CoreVirtualKeyStates.Down);
            bool altPressed = altState.HasFlag(Windows.UI.Core.CoreVirtualKeyStates.Down);

            if (ctrlPressed) keys.Add("Ctrl");
            if (shiftPressed) keys.Add("Shift");
            if (altPressed) keys.Add("Alt");

            if (e.Key != Windows.System.VirtualKey.Control &&
                e.Key != Windows.System.VirtualKey.Shift &&
                e.Key != Windows.System.VirtualKey.Menu &&
                e.Key != Windows.System.VirtualKey.LeftWindows &&
                e.Key != Windows.System.VirtualKey.RightWindows)
            {
                string mainKey = e.Key.ToString();
                if (mainKey == "Number0") mainKey = "0";
                if (mainKey == "Number1") mainKey = "1";
                if (mainKey == "Number2") mainKey = "2";
                if (mainKey == "Number3") mainKey = "3";
                if (mainKey == "Number4") mainKey = "4";
                if (mainKey == "Number5") mainKey = "5";
                if (mainKey == "Number6") mainKey = "6";
                if (mainKey == "Number7") mainKey = "7";
                if (mainKey == "Number8") mainKey = "8";
                if (mainKey == "Number9") mainKey = "9";

                keys.Add(mainKey);
            }

            // Only the entry count is checked, so two held modifiers with no trigger key also
            // update the box. Example: Alt held and F4 pressed gives "Alt + F4".
            if (keys.Count > 1)
            {
                _keysTextBox.Text = string.Join(" + ", keys);
            }

            e.Handled = true;
        }
    }
}
