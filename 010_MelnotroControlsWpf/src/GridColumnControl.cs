using DevExpress.Xpf.Grid;

namespace Melnotro.Controls.Wpf;

public class GridColumnControl : GridColumn
{
    /// <summary>
    /// Dragging is refused until the column is attached to a view that has a data control.
    /// </summary>
    protected override bool CanStartDragSingleColumn
    {
        get
        {
            // View can be null when the column is not loaded yet
            if (View == null || View.DataControl == null)
                return false;

            return base.CanStartDragSingleColumn;
        }
    }
}
