using System.Windows;
using System.Windows.Controls;

namespace Melnotro.Controls.Wpf
{
    /// <summary>
    /// The hue slider of the ColorSelector: values run over the hue circle, 0 to 360 degrees.
    /// </summary>
    public class ColorSlider : Slider
    {
        static ColorSlider()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ColorSlider), new FrameworkPropertyMetadata(typeof(ColorSlider)));
            MinimumProperty.OverrideMetadata(typeof(ColorSlider), new FrameworkPropertyMetadata(0d));
            MaximumProperty.OverrideMetadata(typeof(ColorSlider), new FrameworkPropertyMetadata(360d));
        }
    }
}
