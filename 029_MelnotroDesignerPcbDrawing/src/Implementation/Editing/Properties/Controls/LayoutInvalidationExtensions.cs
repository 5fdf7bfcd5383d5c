using System.Windows;
using System.Windows.Media;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.Controls
{
    /// <summary>
    /// Invalidates the measure of an element and of the elements above it, so a changed size limit
    /// reaches the panel layout at once.
    /// </summary>
    internal static class LayoutInvalidationExtensions
    {
        public static void InvalidateMeasureEx(this UIElement element)
        {
            DependencyObject current = element;
            while (current is UIElement uiElement)
            {
                uiElement.InvalidateMeasure();
                current = VisualTreeHelper.GetParent(current);
            }
        }
    }
}
