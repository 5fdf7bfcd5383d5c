/*
 * Keeps the star-sized outer column of a three-column Grid from being squeezed below its MinWidth.
 * On each size change, the fixed-width outer column on the other side gets MaxWidth set to the
 * grid width minus the star column's MinWidth and the middle column's actual width. Grids with any
 * other column count are left alone.
 */
using System.Windows;
using System.Windows.Controls;

namespace Melnotro.Controls.Wpf.Behaviors;

using DevExpress.Mvvm.UI.Interactivity;

public class GridStarredColumnMinWidthBehavior : Behavior<System.Windows.Controls.Grid>
{

    protected override void OnAttached()
    {
        base.OnAttached();
        this.AssociatedObject.SizeChanged += this.Grid_SizeChanged;
    }

    protected override void OnDetaching()
    {
        base.OnDetaching();
        if(this.AssociatedObject != null)
        {
            this.AssociatedObject.SizeChanged -= this.Grid_SizeChanged;
        }
    }

    private void Grid_SizeChanged(object sender, SizeChangedEventArgs e)
    {
        this.SetNonStarredColumnMaxWidth(e.NewSize.Width);
    }

    private void SetNonStarredColumnMaxWidth(double gridWidth)
    {
        var columns = this.AssociatedObject.ColumnDefinitions;

        // Only a layout of exactly three columns is handled.
        if (columns.Count == 3)
        {
            if (columns[2].Width.IsStar)
            {
                // only limit the first column of the grid
                if(!columns[0].Width.IsStar)
                {
                    // RenderSize.Width is the grid's current rendered width.
                    double max = this.AssociatedObject.RenderSize.Width - columns[2].MinWidth - columns[1].ActualWidth;
                    // The result is clamped at 0 when the grid is narrower than the reserved
                    // widths.
                    columns[0].MaxWidth = System.Math.Max(0, max);
                }
            }

            if (columns[0].Width.IsStar)
            {
                // only limit the last column of the grid
                if (!columns[2].Width.IsStar)
                {
                    // For example, a width of 800 with a left MinWidth of 200 and a middle column
                    // of 5 gives the right column a MaxWidth of 595.
                    double max = gridWidth - columns[0].MinWidth - columns[1].ActualWidth;
                    columns[2].MaxWidth = System.Math.Max(0, max);
                }
            }
        }
    }
}
