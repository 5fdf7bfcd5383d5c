/*
 * Defines an attached Color property, ImageButtonColorMode, that any DependencyObject can carry
 * and that defaults to white; the static Get and Set pair is the accessor form XAML needs to use
 * it.
 */
using System.Windows;
using System.Windows.Media;

namespace Melnotro.CommentsPanel.CircuitMaker {
    public static class ImageButtonUtilities {
        public static readonly DependencyProperty ImageButtonColorModeProperty = DependencyProperty.RegisterAttached(
            "ImageButtonColorMode",
            typeof(Color),
            typeof(ImageButtonUtilities),
            new PropertyMetadata(Colors.White)
        );

        public static Color GetImageButtonColorMode(DependencyObject target) {
            return (Color)target.GetValue(ImageButtonColorModeProperty);
        }

        public static void SetImageButtonColorMode(DependencyObject target, Color value) {
            target.SetValue(ImageButtonColorModeProperty, value);
        }
    }
}
