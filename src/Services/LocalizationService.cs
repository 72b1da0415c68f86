/*
 * Looks up localized strings in the "Resources" subtree of the app's main resource map, using one
 * resource context created when the type first loads, and falls back to the caller's fallback or
 * to the key. SetLanguage only writes a log line, so Initialize with a non-empty tag changes
 * nothing beyond that. CurrentLanguage reports the primary language override, or the first
 * application language when no override is set.
 */
using System;
using Microsoft.Windows.ApplicationModel.Resources;
using Windows.Globalization;

namespace AlriMex.WinUI3.Services;

/// <summary>
/// 本地化服务
/// </summary>
public static class LocalizationService
{
    private static ResourceManager _resourceManager = new();
    private static ResourceContext _context = _resourceManager.CreateResourceContext();
    
    public static event Action<string>? LanguageChanged;
    
    public static string CurrentLanguage =>
        string.IsNullOrEmpty(ApplicationLanguages.PrimaryLanguageOverride) ? ApplicationLanguages.Languages[0] : ApplicationLanguages.PrimaryLanguageOverride;
    
    /// <summary>
    /// 初始化语言
    /// </summary>
    public static void Initialize(string? languageTag)
    {
        if (!string.IsNullOrEmpty(languageTag))
        {
            SetLanguage(languageTag);
        }
    }
    
    /// <summary>
    /// 设置语言
    /// </summary>
    public static void SetLanguage(string languageTag)
    {
        // 多语言切换已禁用，仅记录请求
        LogService.WriteInfo("忽略语言切换请求: " + languageTag);
    }
    
    /// <summary>
    /// 获取本地化字符串
    /// </summary>
    public static string GetString(string key, string? fallback = null)
    {
        try
        {
            var resourceMap = _resourceManager.MainResourceMap;
            // TryGetSubtree or TryGetValue can return null, and the ?. chain then leaves candidate
            // null so the method falls through to the fallback.
            var candidate = resourceMap.TryGetSubtree("Resources")?.TryGetValue(key, _context);
            if (candidate != null)
                return candidate.ValueAsString;
        }
        catch (Exception ex)
        {
            LogService.WriteError($"GetString 失败: {key}", ex);
        }
        
        // With no fallback the key itself comes back, e.g. GetString("Save") returns "Save" when
        // no entry matches or the lookup threw.
        return fallback ?? key;
    }
}
