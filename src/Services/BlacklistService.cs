/*
 * Keeps a process-wide list of blocked device fingerprints and stores it as indented JSON in
 * blacklist.json, in an AlriMex folder under the user's roaming AppData. The single instance loads
 * the file once in its constructor. After that, every change rewrites the whole file while _lock
 * is held, so after each successful save the file matches the in-memory list. Entries are found by
 * exact, case-sensitive fingerprint comparison. Methods that change the list raise
 * BlacklistChanged only after the lock has been released.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using AlriMex.WinUI3.Models;

namespace AlriMex.WinUI3.Services
{
    /// <summary>
    /// IP和设备黑名单服务
    /// </summary>
    public class BlacklistService
    {
        private static BlacklistService? _instance;
        private static readonly object _instanceLock = new object();
        private readonly string _blacklistFilePath;
        /// <summary>
        /// LoadBlacklist assigns this on every path: a missing file, a JSON null and read or parse
        /// errors all leave an empty list.
        /// </summary>
        private List<BlacklistItem> _blacklist;

        public static BlacklistService Instance
        {
            get
            {
                // The outer check skips the lock once the instance exists. The inner check stops a
                // second construction when two threads pass the outer check together.
                if (_instance == null)
                {
                    lock (_instanceLock)
                    {
                        if (_instance == null)
                        {
                            _instance = new BlacklistService();
                        }
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// Guards both _blacklist and the file writes. Every method that reads or changes the list
        /// takes it.
        /// </summary>
        private readonly object _lock = new object();

        /// <summary>
        /// 黑名单变更事件
        /// </summary>
        public event Action? BlacklistChanged;

        /// <summary>
        /// The constructor is private, so Instance is the only way to reach the service. Loading
        /// finishes before any caller can touch the list.
        /// </summary>
        private BlacklistService()
        {
            // 创建数据目录
            var appDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            var appFolder = System.IO.Path.Combine(appDataPath, "AlriMex");
            System.IO.Directory.CreateDirectory(appFolder);

            _blacklistFilePath = System.IO.Path.Combine(appFolder, "blacklist.json");
            LoadBlacklist();
        }

        /// <summary>
        /// 获取黑名单列表
        /// </summary>
        public List<BlacklistItem> GetBlacklist()
        {
            lock (_lock)
            {
                // Returns a new list, so callers can enumerate or change it without holding the
                // lock. The BlacklistItem objects inside are the same instances the service keeps.
                return new List<BlacklistItem>(_blacklist);
            }
        }

        /// <summary>
        /// 检查指纹是否在黑名单中
        /// </summary>
        public bool IsBlacklisted(string fingerprint)
        {
            if (string.IsNullOrEmpty(fingerprint))
                return false;

            lock (_lock)
            {
                return _blacklist.Any(item => item.Fingerprint == fingerprint);
            }
        }

        /// <summary>
        /// 添加到黑名单
        /// </summary>
        public void AddToBlacklist(string fingerprint, string deviceName, string platform, string userAgent, string ip, string reason = "")
        {
            // Empty fingerprints are ignored. A fingerprint that is already present returns inside
            // the lock without saving and without raising BlacklistChanged.
            if (string.IsNullOrEmpty(fingerprint))
                return;

            lock (_lock)
            {
                // 检查是否已经存在
                if (_blacklist.Any(item => item.Fingerprint == fingerprint))
                    return;

                // Null device fields get fallback values, and an empty reason gets a fixed default
                // label. The timestamp is local time.
                var blacklistItem = new BlacklistItem
                {
                    Fingerprint = fingerprint,
                    DeviceName = deviceName ?? "Unknown Device",
                    Platform = platform ?? "Unknown",
                    UserAgent = userAgent ?? "",
                    Ip = ip ?? "",
                    BlacklistedAt = DateTime.Now,
                    Reason = string.IsNullOrEmpty(reason) ? "手动拉黑" : reason,
                    Notes = ""
                };

                _blacklist.Add(blacklistItem);
                // Saved while the lock is held, so concurrent edits cannot interleave their file
                // writes.
                SaveBlacklist();
            }

            // Raised outside the lock, so handlers can call back into the service and other
            // threads are not blocked while handlers run.
            BlacklistChanged?.Invoke();
        }

        /// <summary>
        /// 从黑名单移除（按 fingerprint）
        /// </summary>
        public void RemoveFromBlacklist(string fingerprint)
        {
            if (string.IsNullOrEmpty(fingerprint))
                return;

            // Records whether an entry was really removed, so the event fires only in that case.
            bool removed = false;
            lock (_lock)
            {
                var item = _blacklist.FirstOrDefault(x => x.Fingerprint == fingerprint);
                if (item != null)
                {
                    _blacklist.Remove(item);
                    SaveBlacklist();
                    removed = true;
                }
            }

            if (removed) BlacklistChanged?.Invoke();
        }

        /// <summary>
        /// 更新备注
        /// </summary>
        public void UpdateNotes(string fingerprint, string notes)
        {
            // Unlike Add and Remove, this method raises BlacklistChanged after this block whether
            // or not a matching entry was found.
            lock (_lock)
            {
                var item = _blacklist.FirstOrDefault(x => x.Fingerprint == fingerprint);
                if (item != null)
                {
                    item.Notes = notes ?? "";
                    SaveBlacklist();
                }
            }

            BlacklistChanged?.Invoke();
        }

        /// <summary>
        /// 清空黑名单
        /// </summary>
        public void ClearBlacklist()
        {
            lock (_lock)
            {
                // Clearing writes an empty JSON array to the file; it does not delete the file.
                _blacklist.Clear();
                SaveBlacklist();
            }
            BlacklistChanged?.Invoke();
        }

        /// <summary>
        /// 加载黑名单
        /// </summary>
        private void LoadBlacklist()
        {
            try
            {
                if (System.IO.File.Exists(_blacklistFilePath))
                {
                    var json = System.IO.File.ReadAllText(_blacklistFilePath);
                    _blacklist = System.Text.Json.JsonSerializer.Deserialize<List<BlacklistItem>>(json) ?? new List<BlacklistItem>();
                }
                else
                {
                    _blacklist = new List<BlacklistItem>();
                }
            }
            catch (Exception ex)
            {
                // The error is logged and the service starts empty. The bad file stays on disk
                // until the next save overwrites it.
                LogService.WriteError($"加载黑名单失败", ex);
                _blacklist = new List<BlacklistItem>();
            }
        }

        /// <summary>
        /// 保存黑名单
        /// </summary>
        private void SaveBlacklist()
        {
            // Callers already hold _lock. A failed write is only logged, so the in-memory change
            // stays in effect and the file keeps its older content.
            try
            {
                var json = System.Text.Json.JsonSerializer.Serialize(_blacklist, new System.Text.Json.JsonSerializerOptions
                {
                    WriteIndented = true
                });
                System.IO.File.WriteAllText(_blacklistFilePath, json);
            }
            catch (Exception ex)
            {
                LogService.WriteError($"保存黑名单失败", ex);
            }
        }

    }
}
