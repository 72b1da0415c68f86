/*
 * Describes a connected device and turns its raw fields into two display strings. DisplayName
 * takes the first usable value of DeviceModel and then Name. DisplayInfo joins the operating
 * system, or the platform when no OS is known, with the browser. Both treat fixed placeholder
 * values such as "Unknown" as missing.
 */
using System.Collections.Generic;

namespace AlriMex.WinUI3.Models
{
    /// <summary>
    /// 设备信息实体
    /// </summary>
    public class DeviceInfo
    {
        public string Id { get; set; } = System.Guid.NewGuid().ToString();
        /// <summary>
        /// This default is the same value DisplayName treats as unset, so a device whose Name is
        /// never assigned falls through to the fallback label.
        /// </summary>
        public string Name { get; set; } = "Device";
        public string Platform { get; set; } = string.Empty;
        public string UserAgent { get; set; } = string.Empty;
        public string Ip { get; set; } = string.Empty;
        /// <summary>
        /// Local time at construction until reassigned.
        /// </summary>
        public System.DateTime LastSeen { get; set; } = System.DateTime.Now;
        /// <summary>
        /// ID 指纹
        /// </summary>
        public string Fingerprint { get; set; } = string.Empty;

        /// <summary>
        /// 指纹详细信息 JSON
        /// </summary>
        public string FingerprintDetails { get; set; } = string.Empty;

        /// <summary>
        /// 设备型号
        /// </summary>
        public string DeviceModel { get; set; } = string.Empty;

        /// <summary>
        /// 操作系统
        /// </summary>
        public string OperatingSystem { get; set; } = string.Empty;

        /// <summary>
        /// 操作系统版本
        /// </summary>
        public string OSVersion { get; set; } = string.Empty;

        /// <summary>
        /// 浏览器类型
        /// </summary>
        public string Browser { get; set; } = string.Empty;

        /// <summary>
        /// 设备类型
        /// </summary>
        public string DeviceType { get; set; } = string.Empty;

        /// <summary>
        /// 显示名称（优先级：DeviceModel > Name > 默认）
        /// </summary>
        public string DisplayName
        {
            // Placeholder checks are exact and case-sensitive, so "unknown device" in lower case
            // would still be shown as a model.
            get
            {
                // 优先级1：设备型号
                if (!string.IsNullOrEmpty(DeviceModel) && DeviceModel != "Unknown Device")
                {
                    return DeviceModel;
                }
                
                // 优先级2：设备名称
                if (!string.IsNullOrEmpty(Name) && Name != "Device")
                {
                    return Name;
                }
                
                // 优先级3：默认名称
                return "未知设备";
            }
        }

        /// <summary>
        /// 显示信息（优先级：OperatingSystem > Platform > Browser > 默认）
        /// </summary>
        public string DisplayInfo
        {
            get
            {
                // Example: OperatingSystem "Windows", OSVersion "11" and Browser "Edge" give
                // "Windows 11 | Edge". With OperatingSystem "Unknown" and Platform "Win32", the
                // same browser gives "Win32 | Edge".
                List<string> parts = new List<string>();
                
                // 添加操作系统
                if (!string.IsNullOrEmpty(OperatingSystem) && OperatingSystem != "Unknown")
                {
                    string osInfo = OperatingSystem;
                    // The version is appended only to a known OS; a version without an OS is
                    // dropped, and Platform is ignored whenever an OS is present.
                    if (!string.IsNullOrEmpty(OSVersion) && OSVersion != "Unknown")
                    {
                        osInfo += " " + OSVersion;
                    }
                    parts.Add(osInfo);
                }
                else if (!string.IsNullOrEmpty(Platform) && Platform != "Unknown")
                {
                    parts.Add(Platform);
                }
                
                // 添加浏览器
                if (!string.IsNullOrEmpty(Browser) && Browser != "Unknown")
                {
                    parts.Add(Browser);
                }
                
                // Reached when OS, Platform and Browser are all empty or "Unknown".
                if (parts.Count == 0)
                {
                    return "未知系统";
                }
                
                return string.Join(" | ", parts);
            }
        }

        /// <summary>
        /// 格式化的最后活跃时间
        /// </summary>
        public string LastSeenFormatted => LastSeen.ToString("HH:mm:ss");
    }
}
