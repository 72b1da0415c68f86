using System.IO;

namespace AlriMex.WinUI3.Helpers
{
    /// <summary>
    /// 文件名工具：文件页粘贴与手机上传共用
    /// </summary>
    public static class FileNameHelper
    {
        /// <summary>
        /// Tries "name (n)ext" with n counting up from 1 until no file or folder has that name. For
        /// example, "clip.mp4" becomes "clip (1).mp4", then "clip (2).mp4". An unused path is
        /// returned unchanged.
        /// </summary>
        public static string GetUniqueFileName(string filePath)
        {
            if (!File.Exists(filePath) && !Directory.Exists(filePath))
                return filePath;

            string directory = Path.GetDirectoryName(filePath);
            string fileName = Path.GetFileNameWithoutExtension(filePath);
            string extension = Path.GetExtension(filePath);
            int counter = 1;

            string newPath;
            do
            {
                string newFileName = $"{fileName} ({counter}){extension}";
                newPath = Path.Combine(directory, newFileName);
                counter++;
            } while (File.Exists(newPath) || Directory.Exists(newPath));

            return newPath;
        }
    }
}
