/*
 * Record of one blocked device, with display-only properties on top. DisplayName falls back to
 * "Unknown Device" when DeviceName is empty, and DisplayInfo joins Platform and Ip with " | ".
 */
using System;

namespace AlriMex.WinUI3.Models
{
    public class BlacklistItem
    {
        public string Fingerprint { get; set; } = string.Empty;
        public string DeviceName { get; set; } = string.Empty;
        public string Platform { get; set; } = string.Empty;
        public string UserAgent { get; set; } = string.Empty;
        public string Ip { get; set; } = string.Empty;
        /// <summary>
        /// Defaults to local time at construction.
        /// </summary>
        public DateTime BlacklistedAt { get; set; } = DateTime.Now;
        public string Reason { get; set; } = string.Empty;
        public string Notes { get; set; } = string.Empty;

        public string DisplayName => !string.IsNullOrEmpty(DeviceName) ? DeviceName : "Unknown Device";
        public string DisplayInfo => $"{Platform} | {Ip}";
        public string DisplayTime => BlacklistedAt.ToString("yyyy-MM-dd HH:mm:ss");
    }
}
