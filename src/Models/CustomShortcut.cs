/*
 * Holds one keyboard shortcut entry (an id, a name, a key string, a description, two flags and a
 * creation time) and raises PropertyChanged whenever a property actually changes, so bound UI can
 * refresh. Each setter compares against the stored value first and notifies only on a difference.
 * Name, Keys and Description also notify DisplayText, because that computed string is built from
 * all three and has no setter of its own. IsValid runs a loose format check on Keys and falls back
 * on IsSpecialKey for single keys. GetDefaultShortcuts builds a fresh array of preset entries on
 * each call.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace AlriMex.WinUI3.Models
{
    /// <summary>
    /// 自定义快捷键模型
    /// </summary>
    public class CustomShortcut : INotifyPropertyChanged
    {
        /// <summary>
        /// Each instance gets its own new GUID string at construction, so two objects built from
        /// the same values still have different Ids unless one is assigned.
        /// </summary>
        private string _id = Guid.NewGuid().ToString();
        private string _name = "";
        private string _keys = "";
        private string _description = "";
        /// <summary>
        /// Local clock time at construction, not UTC, and kept until reassigned.
        /// </summary>
        private DateTime _createdAt = DateTime.Now;
        private bool _isSystemShortcut = false;
        private bool _isEnabled = true;

        public string Id
        {
            get => _id;
            set
            {
                // Ordinal string comparison; assigning the same value raises no event, so bound
                // views are not refreshed for nothing.
                if (_id != value)
                {
                    _id = value;
                    OnPropertyChanged(nameof(Id));
                }
            }
        }

        public string Name
        {
            get => _name;
            set
            {
                if (_name != value)
                {
                    _name = value;
                    OnPropertyChanged(nameof(Name));
                    // DisplayText has no backing field, so listeners only learn that it changed
                    // through this extra notification; the Keys and Description setters repeat the
                    // same pairing.
                    OnPropertyChanged(nameof(DisplayText));
                }
            }
        }

        public string Keys
        {
            get => _keys;
            set
            {
                if (_keys != value)
                {
                    _keys = value;
                    OnPropertyChanged(nameof(Keys));
                    OnPropertyChanged(nameof(DisplayText));
                }
            }
        }

        public string Description
        {
            get => _description;
            set
            {
                if (_description != value)
                {
                    _description = value;
                    OnPropertyChanged(nameof(Description));
                    OnPropertyChanged(nameof(DisplayText));
                }
            }
        }

        public DateTime CreatedAt
        {
            get => _createdAt;
            set
            {
                if (_createdAt != value)
                {
                    _createdAt = value;
                    OnPropertyChanged(nameof(CreatedAt));
                }
            }
        }

        /// <summary>
        /// Defaults to false in the field; among the presets only the first six entries set it to
        /// true.
        /// </summary>
        public bool IsSystemShortcut
        {
            get => _isSystemShortcut;
            set
            {
                if (_isSystemShortcut != value)
                {
                    _isSystemShortcut = value;
                    OnPropertyChanged(nameof(IsSystemShortcut));
                }
            }
        }

        public bool IsEnabled
        {
            get => _isEnabled;
            set
            {
                if (_isEnabled != value)
                {
                    _isEnabled = value;
                    OnPropertyChanged(nameof(IsEnabled));
                }
            }
        }

        /// <summary>
        /// 显示文本
        /// </summary>
        public string DisplayText
        {
            get
            {
                // Picks one of four formats by which of Name and Description are empty, and Keys
                // is always included even when empty. Example: Name "Save", Keys "ctrl+s" and an
                // empty Description give "Save (ctrl+s)"; adding Description "Save file" gives
                // "Save (ctrl+s) - Save file".
                if (string.IsNullOrEmpty(Name) && string.IsNullOrEmpty(Description))
                {
                    // Both are null or empty, so Keys is returned alone, and it may itself be
                    // empty or null.
                    return Keys;
                }
                else if (string.IsNullOrEmpty(Description))
                {
                    return $"{Name} ({Keys})";
                }
                else if (string.IsNullOrEmpty(Name))
                {
                    // Example: Keys "f5" and Description "Refresh" with no Name give "f5 -
                    // Refresh".
                    return $"{Keys} - {Description}";
                }
                else
                {
                    return $"{Name} ({Keys}) - {Description}";
                }
            }
        }

        /// <summary>
        /// 是否是有效的快捷键格式
        /// </summary>
        public bool IsValid
        {
            // IsNullOrWhiteSpace runs first, so a null or blank Keys returns false before Contains
            // is reached. Any '+' anywhere counts as a combination, so "ctrl+c" passes without its
            // parts being checked. A single key passes only if the whole string is in
            // IsSpecialKey's list, so "F5" passes and "a" does not.
            get
            {
                //基本格式验证：应包含至少一个修饰键或功能键
                return !string.IsNullOrWhiteSpace(Keys) && 
                       (Keys.Contains("+") || IsSpecialKey(Keys));
            }
        }

        /// <summary>
        /// 检查是否是特殊按键
        /// </summary>
        private bool IsSpecialKey(string key)
        {
            // The array is rebuilt on every call and holds lowercase names only. The whole Keys
            // string is matched against it, not a piece of a combination.
            string[] specialKeys = new[]
            {
                "f1", "f2", "f3", "f4", "f5", "f6", "f7", "f8", "f9", "f10", "f11", "f12",
                "escape", "tab", "enter", "space", "backspace", "delete", "insert",
                "home", "end", "pageup", "pagedown", "printscreen", "scrolllock", "pause"
            };
            
            // The key is lowercased before comparing, so "Escape" matches "escape". Only the
            // listed spellings count, so "esc" or "pgup" do not match.
            return Array.Exists(specialKeys, k => k.Equals(key.ToLower()));
        }

        public event PropertyChangedEventHandler? PropertyChanged;

        /// <summary>
        /// Every setter here passes the name explicitly; the CallerMemberName default only fills in
        /// the name when a property calls this without an argument.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
        {
            // Null-conditional invoke: with no subscribers, for example while an object
            // initializer sets properties, nothing is raised and nothing fails.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// 获取预置快捷键列表
        /// </summary>
        public static CustomShortcut[] GetDefaultShortcuts()
        {
            // Each call returns new instances with new Ids, so edits to the returned objects do
            // not carry into later calls. Keys values use lowercase names joined by '+'. They are
            // not unique in this list (ctrl+w and ctrl+h each appear twice), so a lookup by Keys
            // can find more than one entry.
            return new CustomShortcut[]
            {
                new CustomShortcut { Name = "切换", Keys = "windowSwitch", Description = "短按:Alt+Tab | 长按:连续切换窗口", IsSystemShortcut = true, IsEnabled = true },
                new CustomShortcut { Name = "复制", Keys = "ctrl+c", Description = "复制选中内容", IsSystemShortcut = true, IsEnabled = true },
                new CustomShortcut { Name = "粘贴", Keys = "ctrl+v", Description = "粘贴剪贴板内容", IsSystemShortcut = true, IsEnabled = true },
                new CustomShortcut { Name = "撤销", Keys = "ctrl+z", Description = "撤销上一步操作", IsSystemShortcut = true, IsEnabled = true },
                new CustomShortcut { Name = "回车", Keys = "enter", Description = "回车键/确认", IsSystemShortcut = true, IsEnabled = true },
                new CustomShortcut { Name = "退格", Keys = "backspace", Description = "删除光标前的字符", IsSystemShortcut = true, IsEnabled = true },
                new CustomShortcut { Name = "菜单", Keys = "alt+space", Description = "打开窗口菜单", IsEnabled = true },
                new CustomShortcut { Name = "保存", Keys = "ctrl+s", Description = "保存当前文档", IsEnabled = true },
                new CustomShortcut { Name = "全选", Keys = "ctrl+a", Description = "选择全部内容", IsEnabled = true },
                new CustomShortcut { Name = "剪切", Keys = "ctrl+x", Description = "剪切选中内容", IsEnabled = true },
                new CustomShortcut { Name = "重做", Keys = "ctrl+y", Description = "重做上一步操作", IsEnabled = true },
                new CustomShortcut { Name = "查找", Keys = "ctrl+f", Description = "打开查找对话框", IsEnabled = true },
                new CustomShortcut { Name = "替换", Keys = "ctrl+h", Description = "打开查找替换对话框", IsEnabled = true },
                new CustomShortcut { Name = "定位", Keys = "ctrl+g", Description = "转到指定行", IsEnabled = true },
                new CustomShortcut { Name = "新建", Keys = "ctrl+n", Description = "新建文档", IsEnabled = true },
                new CustomShortcut { Name = "打开", Keys = "ctrl+o", Description = "打开文件", IsEnabled = true },
                new CustomShortcut { Name = "另存", Keys = "ctrl+shift+s", Description = "另存为文件", IsEnabled = true },
                new CustomShortcut { Name = "关闭", Keys = "ctrl+w", Description = "关闭当前窗口", IsEnabled = true },
                new CustomShortcut { Name = "退出", Keys = "alt+f4", Description = "退出应用程序", IsEnabled = true },
                new CustomShortcut { Name = "刷新", Keys = "f5", Description = "刷新页面", IsEnabled = true },
                new CustomShortcut { Name = "显示桌面", Keys = "win+d", Description = "显示/隐藏桌面", IsEnabled = true },
                new CustomShortcut { Name = "任务管理器", Keys = "ctrl+shift+esc", Description = "打开任务管理器", IsEnabled = true },
                new CustomShortcut { Name = "锁定屏幕", Keys = "win+l", Description = "锁定计算机", IsEnabled = true },
                new CustomShortcut { Name = "运行对话框", Keys = "win+r", Description = "打开运行对话框", IsEnabled = true },
                new CustomShortcut { Name = "系统设置", Keys = "win+i", Description = "打开Windows设置", IsEnabled = true },
                new CustomShortcut { Name = "文件管理器", Keys = "win+e", Description = "打开文件资源管理器", IsEnabled = true },
                new CustomShortcut { Name = "新标签", Keys = "ctrl+t", Description = "打开新标签页", IsEnabled = true },
                new CustomShortcut { Name = "关闭标签", Keys = "ctrl+w", Description = "关闭当前标签页", IsEnabled = true },
                new CustomShortcut { Name = "恢复标签", Keys = "ctrl+shift+t", Description = "恢复关闭的标签页", IsEnabled = true },
                new CustomShortcut { Name = "前进", Keys = "alt+right", Description = "浏览器前进", IsEnabled = true },
                new CustomShortcut { Name = "后退", Keys = "alt+left", Description = "浏览器后退", IsEnabled = true },
                new CustomShortcut { Name = "主页", Keys = "alt+home", Description = "回到主页", IsEnabled = true },
                new CustomShortcut { Name = "最小化", Keys = "win+m", Description = "最小化所有窗口", IsEnabled = true },
                new CustomShortcut { Name = "最大化", Keys = "win+up", Description = "最大化当前窗口", IsEnabled = true },
                new CustomShortcut { Name = "左半屏", Keys = "win+left", Description = "窗口贴靠左半屏", IsEnabled = true },
                new CustomShortcut { Name = "右半屏", Keys = "win+right", Description = "窗口贴靠右半屏", IsEnabled = true },
                new CustomShortcut { Name = "还原", Keys = "win+down", Description = "还原窗口大小", IsEnabled = true },
                new CustomShortcut { Name = "截图", Keys = "win+shift+s", Description = "截图工具", IsEnabled = true },
                new CustomShortcut { Name = "开发者工具", Keys = "f12", Description = "打开开发者工具", IsEnabled = true },
                new CustomShortcut { Name = "控制台", Keys = "ctrl+shift+j", Description = "打开控制台", IsEnabled = true },
                new CustomShortcut { Name = "查看源码", Keys = "ctrl+u", Description = "查看页面源码", IsEnabled = true },
                new CustomShortcut { Name = "书签", Keys = "ctrl+d", Description = "添加书签", IsEnabled = true },
                new CustomShortcut { Name = "历史", Keys = "ctrl+h", Description = "查看浏览历史", IsEnabled = true },
                new CustomShortcut { Name = "下载", Keys = "ctrl+j", Description = "查看下载内容", IsEnabled = true },
            };
        }
    }
}
