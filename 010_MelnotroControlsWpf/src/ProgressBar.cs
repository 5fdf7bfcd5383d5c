/*
 * A progress bar that adds a CornerRadius dependency property, defaulting to 4 on every corner,
 * and takes its default style from this type.
 */
using System.Windows;

namespace Melnotro.Controls.Wpf;

using System.Windows.Controls;

public class ProgressBar : System.Windows.Controls.ProgressBar
{
    public CornerRadius CornerRadius
    {
        get => (CornerRadius)GetValue(CornerRadiusProperty);
        set => SetValue(CornerRadiusProperty, value);
    }

    public static readonly DependencyProperty CornerRadiusProperty =
        DependencyProperty.Register(
            nameof(CornerRadius),
            typeof(CornerRadius),
            typeof(ProgressBar),
            new PropertyMetadata(new CornerRadius(4)));

    /// <summary>
    /// Overriding the style key makes the theme style for this type apply instead of the base
    /// ProgressBar one.
    /// </summary>
    static ProgressBar()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(ProgressBar), new FrameworkPropertyMetadata(typeof(ProgressBar)));
    }
}
