/*
 * Lets each grid column carry its own handlers for cell drawing, showing the editor, key presses
 * and editor value changes, kept as a ColumnBehavior in the column's Tag. AddBehaviours stores a
 * behavior in the Tag and subscribes it to the column's editor. EnableFor hooks static handlers
 * onto a grid control or view, and those handlers route each grid event to the behavior found in a
 * column's Tag. Key and show-editor events go to the focused column, while drawing goes to the
 * column of the cell being drawn. None of these events reach a behavior until EnableFor has been
 * called for that grid or view.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.UI
{
    using System.Windows.Forms;

    public static class ColumnBehaviorExtensions
    {
        /// <summary>
        /// With no behaviors the column is returned untouched. One behavior is stored as it is, and
        /// two or more are first combined by Merged into a new instance. The column is returned so
        /// calls can be chained.
        /// </summary>
        public static GridColumn AddBehaviours(this GridColumn column, params ColumnBehavior[] behaviors)
        {
            if (behaviors.Length == 0)
                return column;
            AddBehaviour(column, behaviors.Length == 1 ? behaviors[0] : ColumnBehavior.Merged(behaviors));
            return column;
        }

        /// <summary>
        /// The Tag may hold nothing or a ColumnBehavior; any other value makes this method throw.
        /// </summary>
        private static void AddBehaviour(GridColumn column, ColumnBehavior behavior)
        {
            behavior.AttachToColumn(column);

            if (column.Tag == null)
            {
                column.Tag = behavior;
            }
            else if (column.Tag is ColumnBehavior existing)
            {
                // A second call merges the stored behavior with the new one. Merged copies the
                // three events and the EditValueChanged actions into the tag.
                column.Tag = ColumnBehavior.Merged(existing, behavior);
            }
            else
            {
                throw new InvalidOperationException($"Tag property is already busy with {column.Tag}, can not apply behavior");
            }
        }
    }

    /// <summary>
    /// Holds the handlers for one column; the static dispatchers below find it through
    /// GridColumn.Tag.
    /// </summary>
    public class ColumnBehavior
    {
        public event RowCellCustomDrawEventHandler RowCellCustomDraw;
        public event Action<GridView, GridColumn, CancelEventArgs> RowCellShowingEditor;
        public event Action<GridView, GridColumn, KeyEventArgs> KeyDown;
        public Action<object, EventArgs> EditValueChanged { get; set; }

        /// <summary>
        /// Both KeyDown and ProcessGridKey of the control are routed to the KeyDown handlers of the
        /// focused column of the control's focused view.
        /// </summary>
        public static void EnableFor(GridControl grid)
        {
            grid.KeyDown += Grid_KeyDown;
            grid.ProcessGridKey += Grid_ProcessGridKey;
        }

        public static void EnableFor(GridView gridView)
        {
            gridView.ShowingEditor += GridView_ShowingEditor;
            gridView.CustomDrawCell += GridView_CustomDrawCell;
            gridView.KeyDown += GridView_KeyDown;
        }

        /// <summary>
        /// Builds a new instance whose three events and EditValueChanged combine the handlers of
        /// the inputs, in input order. The inputs are left unchanged, and the result is not itself
        /// subscribed to any column editor.
        /// </summary>
        public static ColumnBehavior Merged(params ColumnBehavior[] behaviors)
        {
            var result = new ColumnBehavior();
            foreach (var behavior in behaviors)
            {
                if (behavior.RowCellCustomDraw != null)
                {
                    result.RowCellCustomDraw += behavior.RowCellCustomDraw;
                }

                if (behavior.RowCellShowingEditor != null)
                {
                    result.RowCellShowingEditor += behavior.RowCellShowingEditor;
                }

                if (behavior.KeyDown != null)
                {
                    result.KeyDown += behavior.KeyDown;
                }

                if (behavior.EditValueChanged != null)
                {
                    result.EditValueChanged += behavior.EditValueChanged;
                }
            }

            return result;
        }

        /// <summary>
        /// Only an editor already assigned to ColumnEdit is subscribed here; a column without one
        /// gets no EditValueChanged forwarding.
        /// </summary>
        internal void AttachToColumn(GridColumn column)
        {
            if (column.ColumnEdit != null)
                column.ColumnEdit.EditValueChanged += ColumnEdit_EditValueChanged;
        }

        private static void GridView_ShowingEditor(object sender, CancelEventArgs eventArgs)
        {
            OnCellEvent((GridView)sender, eventArgs, b => b.RowCellShowingEditor);
        }

        private static void GridView_KeyDown(object sender, KeyEventArgs eventArgs)
        {
            OnCellEvent(sender, eventArgs, b => b.KeyDown);
        }

        private static void Grid_KeyDown(object sender, KeyEventArgs eventArgs)
        {
            OnCellEvent(sender, eventArgs, b => b.KeyDown);
        }

        private static void Grid_ProcessGridKey(object sender, KeyEventArgs eventArgs)
        {
            OnCellEvent(sender, eventArgs, b => b.KeyDown);
        }

        /// <summary>
        /// Uses the column of the cell being drawn, not the focused column, so each cell is drawn
        /// with its own column's handlers.
        /// </summary>
        private static void GridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs eventArgs)
        {
            (eventArgs.Column.Tag as ColumnBehavior)?.OnRowCellCustomDraw(sender, eventArgs);
        }

        /// <summary>
        /// The sender may be a GridView, or a GridControl whose focused view is a GridView; any
        /// other sender is ignored. The handler chosen by getHandler receives the view, its focused
        /// column and the original arguments. It is skipped when the column's Tag is not a
        /// ColumnBehavior or no handler is set.
        /// </summary>
        private static void OnCellEvent<TArgs>(object sender, TArgs eventArgs, Func<ColumnBehavior, Action<GridView, GridColumn, TArgs>> getHandler) where TArgs : EventArgs
        {
            var gridView = sender as GridView ?? (sender as GridControl)?.FocusedView as GridView;
            if (gridView == null)
                return;
            var focusedColumn = gridView.FocusedColumn;
            if (focusedColumn.Tag is not ColumnBehavior behavior)
                return;
            getHandler(behavior)?.Invoke(gridView, focusedColumn, eventArgs);
        }

        /// <summary>
        /// Reads the property when the event fires, so handlers assigned after AttachToColumn are
        /// still invoked.
        /// </summary>
        private void ColumnEdit_EditValueChanged(object sender, EventArgs eventArgs)
        {
            EditValueChanged?.Invoke(sender, eventArgs);
        }

        private void OnRowCellCustomDraw(object sender, RowCellCustomDrawEventArgs e)
        {
            RowCellCustomDraw?.Invoke(sender, e);
        }
    }
}
