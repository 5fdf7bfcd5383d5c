/*
 * A WPF side panel with a header, an expanded or collapsed state, a configurable expanded width
 * and a slot for extra content. All state lives in dependency properties, so it can be styled and
 * data-bound, and two click handlers only switch IsExpanded on or off.
 */
using System.Windows;
using System.Windows.Markup;

namespace Melnotro.Controls.Wpf;

[ContentProperty(nameof(AdditionalContent))]
public partial class SidePanelControl
{
    /// <summary>
    /// Because of the ContentProperty attribute, child content written inside this element in XAML
    /// is assigned here.
    /// </summary>
    public static readonly DependencyProperty AdditionalContentProperty = DependencyProperty.Register(
        nameof(AdditionalContent), typeof(object), typeof(SidePanelControl), new PropertyMetadata(default(object)));

    public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register(
        nameof(Header), typeof(string), typeof(SidePanelControl), new PropertyMetadata(default(string)));

    /// <summary>
    /// The default of true makes a new panel start expanded.
    /// </summary>
    public static readonly DependencyProperty IsExpandedProperty = DependencyProperty.Register(
        nameof(IsExpanded), typeof(bool), typeof(SidePanelControl), new PropertyMetadata(true));

    /// <summary>
    /// The default is NaN rather than a number, so no fixed width applies until one is set.
    /// </summary>
    public static readonly DependencyProperty ExpandedWidthProperty = DependencyProperty.Register(
        nameof(ExpandedWidth), typeof(double), typeof(SidePanelControl), new PropertyMetadata(double.NaN));

    public double ExpandedWidth
    {
        get => (double)GetValue(ExpandedWidthProperty);
        set => SetValue(ExpandedWidthProperty, value);
    }

    public bool IsExpanded
    {
        get => (bool)GetValue(IsExpandedProperty);
        set => SetValue(IsExpandedProperty, value);
    }

    public object AdditionalContent
    {
        get => GetValue(AdditionalContentProperty);
        set => SetValue(AdditionalContentProperty, value);
    }

    public string Header
    {
        get => (string)GetValue(HeaderProperty);
        set => SetValue(HeaderProperty, value);
    }

    public SidePanelControl()
    {
        // This loads the partial class's XAML part, including its event wiring, and must run
        // before the panel is used.
        InitializeComponent();
    }

    private void PropertiesButton_OnClick(object sender, RoutedEventArgs e)
    {
        // Setting the dependency property, rather than a plain field, lets any bindings on
        // IsExpanded see the change.
        IsExpanded = true;
    }

    private void ClosePropertiesPanel(object sender, RoutedEventArgs e)
    {
        IsExpanded = false;
    }
}
