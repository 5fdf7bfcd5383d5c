namespace Melnotro.Controls.Wpf;

using System.Windows;
using System.Windows.Controls;

/// <summary>
/// Frame of a properties panel: the page content, a search text that filters it and the count of the
/// objects whose properties are shown (with its display text). Its theme template lays them out.
/// </summary>
public class PanelProperties : ContentControl
{
    public static readonly DependencyProperty SearchTextProperty = DependencyProperty.Register(
        nameof(SearchText),
        typeof(string),
        typeof(PanelProperties),
        new PropertyMetadata(string.Empty));

    public static readonly DependencyProperty ObjectCountProperty = DependencyProperty.Register(
        nameof(ObjectCount),
        typeof(int),
        typeof(PanelProperties),
        new PropertyMetadata(0));

    public static readonly DependencyProperty ObjectCountFormattedValueProperty = DependencyProperty.Register(
        nameof(ObjectCountFormattedValue),
        typeof(string),
        typeof(PanelProperties),
        new PropertyMetadata(null));

    public string SearchText
    {
        get => (string)GetValue(SearchTextProperty);
        set => SetValue(SearchTextProperty, value);
    }

    public int ObjectCount
    {
        get => (int)GetValue(ObjectCountProperty);
        set => SetValue(ObjectCountProperty, value);
    }

    public string ObjectCountFormattedValue
    {
        get => (string)GetValue(ObjectCountFormattedValueProperty);
        set => SetValue(ObjectCountFormattedValueProperty, value);
    }

    public void ClearSearchText()
    {
        SearchText = string.Empty;
    }
}
