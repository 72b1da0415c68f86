/*
 * Turns a file or folder path into a row for the file page, adding a directory flag, a type text
 * and the modification time as DateModified. Files keep the size, time and icon the base class
 * worked out, while folders replace them with an empty size, their own write time and the folder
 * icon.
 */
using AlriMex.WinUI3.Models;

namespace AlriMex.WinUI3.Views
{
    /// <summary>
    /// 文件页中的一项（文件或文件夹）
    /// </summary>
    public class FileSystemItem : FileInfo
    {
        public bool IsDirectory { get; }

        /// <summary>
        /// 修改时间
        /// </summary>
        public string DateModified => ModifiedTime;

        /// <summary>
        /// 类型说明
        /// </summary>
        public string Type { get; }

        public FileSystemItem(string path, bool isDirectory) : base(path)
        {
            IsDirectory = isDirectory;
            if (isDirectory)
            {
                Size = "";
                ModifiedTime = System.IO.Directory.GetLastWriteTime(path).ToString("yyyy-MM-dd HH:mm");
                Icon = "📁";
                Type = "文件夹";
            }
            else
            {
                // The extension loses its dot and is upper-cased, so "clip.mp4" gives "MP4 文件". A
                // path with no extension gives plain "文件".
                var extension = System.IO.Path.GetExtension(path).TrimStart('.').ToUpperInvariant();
                Type = extension.Length > 0 ? $"{extension} 文件" : "文件";
            }
        }
    }
}
