/*
 * An empty page: it has no content and its constructor does nothing.
 */
using Microsoft.UI.Xaml.Controls;

namespace AlriMex.WinUI3.Views
{
    internal class SafeStartPage : Page
    {
        public SafeStartPage()
        {
        }
    }
}
