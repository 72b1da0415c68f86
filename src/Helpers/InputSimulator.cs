using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Windows.System;

namespace AlriMex.WinUI3.Helpers
{
    /// <summary>
    /// 模拟键盘、鼠标输入并写入剪贴板
    /// </summary>
    public static class InputSimulator
    {
        /// <summary>
        /// Short names used by the default shortcuts. Every other name is read as a
        /// Windows.System.VirtualKey name, which is what the shortcut dialogs record.
        /// </summary>
        private static readonly Dictionary<string, VirtualKey> ShortNames = new(StringComparer.OrdinalIgnoreCase)
        {
            ["ctrl"] = VirtualKey.Control,
            ["alt"] = VirtualKey.Menu,
            ["win"] = VirtualKey.LeftWindows,
            ["esc"] = VirtualKey.Escape,
            ["backspace"] = VirtualKey.Back,
        };

        /// <summary>
        /// 键名转虚拟键码（忽略大小写，数字 0-9 为主键盘数字键）
        /// </summary>
        public static bool TryGetVirtualKey(string name, out ushort virtualKey)
        {
            virtualKey = 0;
            name = name.Trim();
            if (name.Length == 1 && char.IsDigit(name[0]))
            {
                virtualKey = (ushort)(VirtualKey.Number0 + (name[0] - '0'));
                return true;
            }
            // Enum.TryParse also takes numbers and comma lists, so only plain names are passed to it.
            if (ShortNames.TryGetValue(name, out var key) ||
                (name.Length > 0 && char.IsLetter(name[0]) && !name.Contains(',') && Enum.TryParse(name, true, out key) && Enum.IsDefined(key)))
            {
                virtualKey = (ushort)key;
                return true;
            }
            return false;
        }

        /// <summary>
        /// 发送组合键：按顺序按下，逆序释放。windowSwitch 即 Alt+Tab。
        /// 有无法识别的键名时不按任何键，返回该键名；成功返回 null。
        /// </summary>
        public static string? SendShortcut(string keys)
        {
            if (string.Equals(keys?.Trim(), "windowSwitch", StringComparison.OrdinalIgnoreCase))
            {
                keys = "alt+tab";
            }

            var codes = new List<ushort>();
            foreach (var part in (keys ?? "").Split('+'))
            {
                if (!TryGetVirtualKey(part, out var vk))
                {
                    return part.Trim();
                }
                codes.Add(vk);
            }

            Send(codes.Select(c => Key(c, false)).Concat(Enumerable.Reverse(codes).Select(c => Key(c, true))).ToArray());
            return null;
        }

        /// <summary>
        /// 长按切换窗口：down 按住 Alt 并按一次 Tab，next 再按一次 Tab，up 松开 Alt
        /// </summary>
        public static void WindowSwitch(string state)
        {
            var alt = (ushort)VirtualKey.Menu;
            var tab = (ushort)VirtualKey.Tab;
            switch (state)
            {
                case "down":
                    Send(Key(alt, false), Key(tab, false), Key(tab, true));
                    break;
                case "next":
                    Send(Key(tab, false), Key(tab, true));
                    break;
                case "up":
                    Send(Key(alt, true));
                    break;
            }
        }

        public static void MoveMouse(int dx, int dy)
        {
            Send(Mouse(NativeMethods.MOUSEEVENTF_MOVE, dx, dy, 0));
        }

        public static void Click(string button)
        {
            if (button == "right")
            {
                Send(Mouse(NativeMethods.MOUSEEVENTF_RIGHTDOWN, 0, 0, 0), Mouse(NativeMethods.MOUSEEVENTF_RIGHTUP, 0, 0, 0));
            }
            else
            {
                Send(Mouse(NativeMethods.MOUSEEVENTF_LEFTDOWN, 0, 0, 0), Mouse(NativeMethods.MOUSEEVENTF_LEFTUP, 0, 0, 0));
            }
        }

        public static void Scroll(int wheelDelta)
        {
            Send(Mouse(NativeMethods.MOUSEEVENTF_WHEEL, 0, 0, wheelDelta));
        }

        /// <summary>
        /// 将文本以 Unicode 格式放入剪贴板
        /// </summary>
        public static bool SetClipboardText(string text)
        {
            if (!NativeMethods.OpenClipboard(IntPtr.Zero))
            {
                return false;
            }
            try
            {
                NativeMethods.EmptyClipboard();
                var chars = (text + "\0").ToCharArray();
                var handle = NativeMethods.GlobalAlloc(NativeMethods.GMEM_MOVEABLE, (UIntPtr)(chars.Length * 2));
                if (handle == IntPtr.Zero)
                {
                    return false;
                }
                var target = NativeMethods.GlobalLock(handle);
                Marshal.Copy(chars, 0, target, chars.Length);
                NativeMethods.GlobalUnlock(handle);
                // After a successful SetClipboardData the system owns the memory.
                return NativeMethods.SetClipboardData(NativeMethods.CF_UNICODETEXT, handle) != IntPtr.Zero;
            }
            finally
            {
                NativeMethods.CloseClipboard();
            }
        }

        private static NativeMethods.INPUT Key(ushort virtualKey, bool up)
        {
            return new NativeMethods.INPUT
            {
                type = NativeMethods.INPUT_KEYBOARD,
                U = new NativeMethods.InputUnion
                {
                    ki = new NativeMethods.KEYBDINPUT { wVk = virtualKey, dwFlags = up ? NativeMethods.KEYEVENTF_KEYUP : 0 }
                }
            };
        }

        private static NativeMethods.INPUT Mouse(uint flags, int dx, int dy, int data)
        {
            return new NativeMethods.INPUT
            {
                type = NativeMethods.INPUT_MOUSE,
                U = new NativeMethods.InputUnion
                {
                    mi = new NativeMethods.MOUSEINPUT { dx = dx, dy = dy, mouseData = data, dwFlags = flags }
                }
            };
        }

        private static void Send(params NativeMethods.INPUT[] inputs)
        {
            NativeMethods.SendInput((uint)inputs.Length, inputs, Marshal.SizeOf<NativeMethods.INPUT>());
        }
    }
}
