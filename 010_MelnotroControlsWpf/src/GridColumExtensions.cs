/*
 * Attached properties for grid columns: a read-only command that ungroups the column passed to it,
 * and an IsGroupColumn flag that groups or ungroups a column inside this library's Grid. Reading
 * IsGroupColumn checks the column's GroupIndex rather than the stored value. It therefore reflects
 * grouping made by any means.
 */
using System.Linq;
using System.Windows;
using DevExpress.Xpf.Grid;
using System.Windows.Input;

namespace Melnotro.Controls.Wpf;

public static class GridColumExtensions
{
    /// <summary>
    /// One command instance is shared as the default value. Its parameter is the column, and
    /// setting its GroupIndex to -1 removes it from grouping.
    /// </summary>
    private static readonly ICommand UngroupColumnCommand = new RelayCommand<GridColumn>(c => c.GroupIndex = -1);

    public static readonly DependencyPropertyKey UngroupColumnCommandPropertyKey =
        DependencyProperty.RegisterAttachedReadOnly(
            "UngroupColumnCommand",
            typeof(ICommand),
            typeof(GridColumExtensions),
            new PropertyMetadata(UngroupColumnCommand));

    public static readonly DependencyProperty UngroupColumnCommandProperty = UngroupColumnCommandPropertyKey.DependencyProperty;

    public static ICommand GetUngroupColumnCommand(DependencyObject obj)
    {
        return (ICommand)obj.GetValue(UngroupColumnCommandProperty);
    }

    static void SetUngroupColumnCommand(DependencyObject obj, ICommand value)
    {
        obj.SetValue(UngroupColumnCommandPropertyKey, value);
    }

    private const int GroupIndexDefaultValue = -1;

    public static bool GetIsGroupColumn(DependencyObject obj)
    {
        // False for objects that are not columns, since a null GroupIndex compared with -1 is
        // false.
        return (obj as GridColumn)?.GroupIndex > -1;
    }

    public static void SetIsGroupColumn(this DependencyObject obj, bool value)
    {
        SetGroupIndex(obj as GridColumn, value);
        obj.SetValue(IsGroupColumnProperty, value);
    }

    public static readonly DependencyProperty IsGroupColumnProperty =
        DependencyProperty.RegisterAttached(
            "IsGroupColumn",
            typeof(bool),
            typeof(GridColumExtensions),
            new PropertyMetadata(false, PropertyChangedCallback));

    private static void PropertyChangedCallback(DependencyObject obj, DependencyPropertyChangedEventArgs arg)
    {
        SetGroupIndex(obj as GridColumn, (bool)arg.NewValue);
    }

    private static void SetGroupIndex(GridColumn? column, bool isGrouped)
    {
        // Does nothing unless the column's Parent is a Grid from this library.
        if (column?.Parent is not Grid { } grid) return;

        // A column that is already grouped keeps its index.
        if (isGrouped && column.GroupIndex > GroupIndexDefaultValue) return;

        // Grouping appends after the highest existing index. With indices -1, 0 and 1 present the
        // column gets 2; with none grouped it gets 0.
        column.GroupIndex = isGrouped
            ? grid.Columns.Select(c => c.GroupIndex)
                .DefaultIfEmpty()
                .Max() + 1
            : GroupIndexDefaultValue;
    }
}
