using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Melnotro.Designer.PcbDrawing
{
    /// <summary>
    /// Label laid over the drawing area while the document can only be viewed (a view-only harness or
    /// system-level design licence); the document UI shows or collapses it. It takes no mouse input.
    /// </summary>
    public class ViewOnlyIndicator : Border
    {
        private const string DefaultText = "View Only";

        public ViewOnlyIndicator(string text)
        {
            IsHitTestVisible = false;
            Visibility = Visibility.Collapsed;
            Margin = new Thickness(8);
            Padding = new Thickness(6, 2, 6, 2);
            Background = new SolidColorBrush(Color.FromArgb(0xC0, 0xFF, 0xF4, 0xC0));
            BorderBrush = Brushes.DarkGoldenrod;
            BorderThickness = new Thickness(1);
            Child = new TextBlock { Text = text ?? DefaultText, Foreground = Brushes.Black };
        }
    }
}
