/*
 * Picks the cell template for a drill table column by looking up the column's ColumnTemplate key
 * from the container's resources, falling back to TextColumnTemplate.
 */
using System.Windows;
using System.Windows.Controls;

namespace Melnotro.Designer.PcbDrawing.Implementation.UI.Dialogs.ViewModels;

public class DrillTableCellTemplateSelector : DataTemplateSelector
{
    private string GetTemplateKeyByItem(object item)
    {
        // A direct cast, so a null item reaches the fallback, but an item of another type throws.
        var column = (DrillTableColumnViewModel)item;
        if (column == null || string.IsNullOrEmpty(column.ColumnTemplate))
        {
            return "TextColumnTemplate";
        }

        return column.ColumnTemplate;
    }

    public override DataTemplate? SelectTemplate(object item, DependencyObject container) =>
        (DataTemplate)((FrameworkElement)container).FindResource(GetTemplateKeyByItem(item));
}
