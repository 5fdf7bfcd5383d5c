/*
 * Table view that lets handlers of FocusedRowChanging veto a change of the focused row. It also
 * refuses column-header drags while its grid is not connected to a presentation source.
 */
using System.Windows;
using System.Windows.Input;
using DevExpress.Xpf.Grid;

namespace Melnotro.Controls.Wpf
{
    public class GridTableView : TableView
    {
        public event GridFocusedRowChangingHandler FocusedRowChanging;

        static GridTableView()
        {

            // Every focused-row value for this type passes through CoerceFocusedRowHandle, and the
            // default handle becomes int.MinValue.
            FocusedRowHandleProperty.OverrideMetadata(typeof(GridTableView), new FrameworkPropertyMetadata(int.MinValue, null, (d, e) => ((GridTableView)d).CoerceFocusedRowHandle((int)e)));

            CommandManager.RegisterClassInputBinding(typeof(GridTableView), new InputBinding(ApplicationCommands.NotACommand, new KeyGesture(Key.F5)));
        }

        /// <summary>
        /// An unchanged handle passes through without raising the event. Otherwise subscribers get
        /// the current and requested handles with their rows from Grid.GetRow, and setting Cancel
        /// keeps the current handle.
        /// </summary>
        private object CoerceFocusedRowHandle(int value)
        {
            if (FocusedRowHandle == value)
            {
                return value;
            }

            if (FocusedRowChanging != null)
            {
                var args = new GridFocusedRowChangingArgs(FocusedRowHandle, value, Grid.GetRow(value), Grid.GetRow(FocusedRowHandle));
                FocusedRowChanging(this, args);
                if (args.Cancel)
                {
                    return FocusedRowHandle;
                }
            }

            return value;
        }

        protected override bool CanStartDrag(GridColumnHeaderBase header)
        {
            var dataControl = DataControl;
            if (dataControl == null || PresentationSource.FromVisual(dataControl) == null)
            {
                return false;
            }

            return base.CanStartDrag(header);
        }
    }
}
