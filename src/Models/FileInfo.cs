/*
 * Builds a display record for a file path: its name, a human-readable size, the last-write time
 * and an emoji icon chosen by extension. The constructor reads the file through
 * System.IO.FileInfo. If that read fails, the size, time and icon are replaced with placeholder
 * text instead of the exception propagating. The class shares its name with System.IO.FileInfo, so
 * the framework type is written fully qualified.
 */
using System;

namespace AlriMex.WinUI3.Models
{
    /// <summary>
    /// 文件信息实体类
    /// </summary>
    public class FileInfo
    {
        /// <summary>
        /// 文件名
        /// </summary>
        public string Name { get; set; }
        
        /// <summary>
        /// 文件大小
        /// </summary>
        public string Size { get; set; }
        
        /// <summary>
        /// 修改时间
        /// </summary>
        public string ModifiedTime { get; set; }
        
        /// <summary>
        /// 完整路径
        /// </summary>
        public string FullPath { get; set; }
        
        /// <summary>
        /// 文件图标
        /// </summary>
        public string Icon { get; set; }
        
        /// <summary>
        /// 构造函数
        /// </summary>
        public FileInfo(string fullPath)
        {
            FullPath = fullPath;
            // Taken from the path text alone and outside the try, so Name is set even when the
            // file cannot be read.
            Name = System.IO.Path.GetFileName(fullPath);
            
            try
            {
                // Fully qualified because this class's own name hides System.IO.FileInfo inside
                // the namespace. Length throws FileNotFoundException when the file does not exist,
                // which sends control to the catch.
                System.IO.FileInfo fileInfo = new System.IO.FileInfo(fullPath);
                Size = FormatFileSize(fileInfo.Length);
                // Local time, to the minute.
                ModifiedTime = fileInfo.LastWriteTime.ToString("yyyy-MM-dd HH:mm");
                Icon = GetFileIcon(System.IO.Path.GetExtension(fullPath));
            }
            catch
            {
                // All three values are reset here, so a failure partway through the try never
                // leaves a mix of real and placeholder values.
                Size = "未知";
                ModifiedTime = "未知";
                Icon = "📄";
            }
        }
        
        /// <summary>
        /// 格式化文件大小
        /// </summary>
        private string FormatFileSize(long bytes)
        {
            // Zero returns early as "0 B".
            if (bytes == 0) return "0 B";
            
            string[] sizes = { "B", "KB", "MB", "GB", "TB" };
            int order = 0;
            double size = bytes;
            
            // Divides by 1024 until the value drops below 1024 or the unit reaches TB. Example:
            // 1536 takes one division to 1.5 and prints "1.5 KB"; 5,000,000 takes two divisions to
            // about 4.77 and prints "4.77 MB". Values past TB stay in TB, such as "2048 TB".
            while (size >= 1024 && order < sizes.Length - 1)
            {
                order++;
                size = size / 1024;
            }
            
            // "0.##" prints up to two decimals and drops trailing zeros, so 1024 shows "1 KB". The
            // decimal separator follows the current culture.
            return $"{size:0.##} {sizes[order]}";
        }
        
        /// <summary>
        /// 根据文件扩展名获取对应的图标
        /// </summary>
        private string GetFileIcon(string extension)
        {
            // Lowercased so ".JPG" matches ".jpg". A path with no extension gives an empty string,
            // which lands in default.
            switch (extension.ToLower())
            {
                case ".jpg":
                case ".png":
                case ".gif":
                case ".bmp":
                case ".jpeg":
                case ".webp":
                    // U+FE0F asks for emoji presentation of the symbol before it.
                    return "🖼\uFE0F";
                case ".mp4":
                case ".mkv":
                case ".mov":
                case ".avi":
                case ".wmv":
                case ".flv":
                    return "🎬";
                case ".mp3":
                case ".aac":
                case ".wav":
                case ".ogg":
                case ".flac":
                    return "🎵";
                case ".pdf":
                    return "📕";
                case ".doc":
                case ".docx":
                    return "📘";
                case ".xls":
                case ".xlsx":
                    return "📗";
                case ".ppt":
                case ".pptx":
                    return "📙";
                case ".txt":
                    return "📄";
                case ".tar":
                case ".zip":
                case ".rar":
                case ".7z":
                case ".gz":
                    return "📦";
                case ".msi":
                case ".exe":
                    return "⚙\uFE0F";
                case ".htm":
                case ".html":
                    return "🌐";
                case ".css":
                    return "🎨";
                case ".js":
                    return "📜";
                case ".json":
                    return "📋";
                case ".xml":
                    return "📰";
                default:
                    return "📄";
            }
        }
    }
}
