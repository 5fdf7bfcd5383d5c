/*
 * Code-behind for a WPF control that exposes a bindable ToolBar slot and forwards search clearing
 * and the object count to its inner PanelProperties element, so hosts never reach into that
 * element directly.
 */
using System.Windows;
using System.Windows.Controls;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.UIWpf;

public partial class PanelPropertiesPresenter : UserControl
{
    public static readonly DependencyProperty ToolBarProperty = DependencyProperty.Register("ToolBar", typeof(object),
        typeof(PanelPropertiesPresenter), new PropertyMetadata(null));

    public PanelPropertiesPresenter()
    {
        InitializeComponent();
    }

    public object ToolBar
    {
        get => GetValue(ToolBarProperty);
        set => SetValue(ToolBarProperty, value);
    }

    public void ClearSearch()
    {
        PanelProperties.ClearSearchText();
    }

    /// <summary>
    /// Pure pass-through: the count is stored only on PanelProperties, so reads always reflect that
    /// element's value.
    /// </summary>
    public int ObjectCount
    {
        get => PanelProperties.ObjectCount;
        set => PanelProperties.ObjectCount = value;
    }

    public string ObjectCountFormattedValue
    {
        get => PanelProperties.ObjectCountFormattedValue;
        set => PanelProperties.ObjectCountFormattedValue = value;
    }
}
