using DevExpress.XtraGrid.Views.Grid;
using System.Windows.Forms;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public static class GridViewHelper
    {
        /// <summary>
        /// Cuts a multi-row selection back to the focused row unless exactly Ctrl or exactly Shift
        /// is held. A mix such as Ctrl+Shift also collapses the selection.
        /// </summary>
        public static void NormalizeSelection<T>(this T view) where T : GridView
        {
            if (view.SelectedRowsCount > 1)
            {
                if (Control.ModifierKeys != Keys.Control && Control.ModifierKeys != Keys.Shift)
                {
                    //When a selection exists yet nore than one row.
                    //And Shift or Ctrl are not right pressed.
                    //Select only one element.

                    view.ClearSelection();
                    view.SelectRow(view.FocusedRowHandle);
                }
            }
        }
    }
}
