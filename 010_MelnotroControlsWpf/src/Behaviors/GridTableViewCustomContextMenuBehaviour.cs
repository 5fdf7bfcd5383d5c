/*
 * Header menu behaviour for a TableView that backs HeaderContextMenu with a dependency property,
 * so the menu can be set or bound in XAML; the opening logic is inherited from the base class.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Grid;

namespace Melnotro.Controls.Wpf.Behaviors;

public class GridTableViewCustomContextMenuBehaviour : GridBaseViewCustomContextMenuBehaviour<TableView>
{

    /// <summary>
    /// Defaults to null, in which case the base lets the grid show its own menu.
    /// </summary>
    public static readonly DependencyProperty HeaderContextMenuProperty = DependencyProperty.Register(
        nameof(HeaderContextMenu),
        typeof(ContextMenu),
        typeof(GridTableViewCustomContextMenuBehaviour),
        new PropertyMetadata(default));

    public override ContextMenu HeaderContextMenu
    {
        get => (ContextMenu)GetValue(HeaderContextMenuProperty);
        set => SetValue(HeaderContextMenuProperty, value);
    }

}
