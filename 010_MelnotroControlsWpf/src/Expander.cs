/*
 * Extends the WPF Expander with dependency properties that a default style keyed to this type can
 * read: resizing, section header visibility, header tab stop, header padding, and content
 * background, corner radius and margin. The class only stores these values and nothing here acts
 * on them, so their visible effect comes entirely from the style's template.
 */
namespace Melnotro.Controls.Wpf;

using System.Windows;

public class Expander : System.Windows.Controls.Expander
{
    /// <summary>
    /// Defaults to false.
    /// </summary>
    public static readonly DependencyProperty IsResizableProperty = DependencyProperty.Register(
        nameof(IsResizable),
        typeof(bool),
        typeof(Expander),
        new PropertyMetadata(false));

    /// <summary>
    /// Defaults to a transparent brush, so the content area paints nothing until a brush is set.
    /// </summary>
    public static readonly DependencyProperty ContentBackgroundProperty = DependencyProperty.Register(
        nameof(ContentBackground),
        typeof(System.Windows.Media.Brush),
        typeof(Expander),
        new PropertyMetadata(System.Windows.Media.Brushes.Transparent));

    /// <summary>
    /// Defaults to square corners, with a radius of 0 on all four corners.
    /// </summary>
    public static readonly DependencyProperty ContentCornerRadiusProperty = DependencyProperty.Register(
        nameof(ContentCornerRadius),
        typeof(CornerRadius),
        typeof(Expander),
        new PropertyMetadata(new CornerRadius(0)));

    /// <summary>
    /// Defaults to a margin of 0 on all four sides.
    /// </summary>
    public static readonly DependencyProperty ContentMarginProperty = DependencyProperty.Register(
        nameof(ContentMargin),
        typeof(Thickness),
        typeof(Expander),
        new PropertyMetadata(new Thickness(0)));

    /// <summary>
    /// Defaults to false, so a style or caller must set it to true before any template trigger
    /// keyed on it applies.
    /// </summary>
    public static readonly DependencyProperty ShowSectionHeaderProperty = DependencyProperty.Register(
        nameof(ShowSectionHeader),
        typeof(bool),
        typeof(Expander),
        new PropertyMetadata(false));

    public static readonly DependencyProperty HeaderPaddingProperty = DependencyProperty.Register(
        nameof(HeaderPadding),
        typeof(Thickness),
        typeof(Expander),
        new PropertyMetadata(new Thickness(0)));

    /// <summary>
    /// Defaults to true, unlike the other two boolean flags here, which default to false.
    /// </summary>
    public static readonly DependencyProperty IsTabStopHeaderProperty = DependencyProperty.Register(
        nameof(IsTabStopHeader),
        typeof(bool),
        typeof(Expander),
        new PropertyMetadata(true));

    static Expander()
    {
        // Makes theme lookup use a style keyed to this Expander instead of the base WPF one; that
        // style is where the properties above must be consumed.
        DefaultStyleKeyProperty.OverrideMetadata(typeof(Expander), new FrameworkPropertyMetadata(typeof(Expander)));
    }

    public bool ShowSectionHeader
    {
        get => (bool)this.GetValue(ShowSectionHeaderProperty);
        set => this.SetValue(ShowSectionHeaderProperty, value);
    }

    public bool IsResizable
    {
        get => (bool)this.GetValue(IsResizableProperty);
        set => this.SetValue(IsResizableProperty, value);
    }

    public bool IsTabStopHeader
    {
        get => (bool)this.GetValue(IsTabStopHeaderProperty);
        set => this.SetValue(IsTabStopHeaderProperty, value);
    }

    public System.Windows.Media.Brush ContentBackground
    {
        get => (System.Windows.Media.Brush)this.GetValue(ContentBackgroundProperty);
        set => this.SetValue(ContentBackgroundProperty, value);
    }

    public CornerRadius ContentCornerRadius
    {
        get => (CornerRadius)this.GetValue(ContentCornerRadiusProperty);
        set => this.SetValue(ContentCornerRadiusProperty, value);
    }

    public Thickness ContentMargin
    {
        get => (Thickness)this.GetValue(ContentMarginProperty);
        set => this.SetValue(ContentMarginProperty, value);
    }

    public Thickness HeaderPadding
    {
        get => (Thickness)this.GetValue(HeaderPaddingProperty);
        set => this.SetValue(HeaderPaddingProperty, value);
    }
}
