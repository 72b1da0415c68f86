using Microsoft.UI.Xaml.Data;
using System;

namespace AlriMex.WinUI3.Helpers
{
    /// <summary>
    /// 整数设置与 NumberBox 的 double 值互转（端口、鼠标最大发送频率）
    /// </summary>
    public class IntToDoubleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            return value is int number ? (double)number : 0d;
        }

        /// <summary>
        /// A cleared NumberBox gives NaN, which is read as 0 rather than thrown on.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return value is double number && !double.IsNaN(number) ? (int)Math.Round(number) : 0;
        }
    }
}
