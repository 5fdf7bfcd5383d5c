/*
 * Hosts the column grid for a SelectColumnsViewModel taken from DataContext and adds keyboard and
 * drag-and-drop rules on top of the view model's commands. The D and U keys run the view model's
 * move commands. The grid's drag-drop handlers allow dragging only visible rows while reordering
 * is on, and they refuse drops that would land inside the block of hidden rows, so visible columns
 * stay together at the top.
 */
using System;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Xpf.Grid.DragDrop;
using DevExpress.Xpf.Grid;
using System.Windows;
using System.Windows.Data;

namespace Melnotro.Controls.Wpf
{
    /// <summary>
    /// Interaction logic for SelectColumnsControl.xaml
    /// </summary>
    public partial class SelectColumnsControl : UserControl
    {
        public static readonly DependencyProperty SourceImageConverterProperty =
            DependencyProperty.Register("SourceImageConverter", typeof(IValueConverter),
                typeof(SelectColumnsControl), new PropertyMetadata(default(IValueConverter)));

        public static readonly DependencyProperty AllowMoveItemsProperty =
            DependencyProperty.Register("AllowMoveItems", typeof(bool),
                typeof(SelectColumnsControl), new PropertyMetadata(true));

        public static readonly DependencyProperty AllowRemoveLastColumnProperty =
            DependencyProperty.Register("AllowRemoveLastColumn", typeof(bool),
                typeof(SelectColumnsControl), new PropertyMetadata(true));

        public IValueConverter SourceImageConverter
        {
            get { return (IValueConverter)GetValue(SourceImageConverterProperty); }
            set { SetValue(SourceImageConverterProperty, value); }
        }

        public bool AllowMoveItems
        {
            get { return (bool)GetValue(AllowMoveItemsProperty); }
            set { SetValue(AllowMoveItemsProperty, value); }
        }

        public bool AllowRemoveLastColumn
        {
            get { return (bool)GetValue(AllowRemoveLastColumnProperty); }
            set { SetValue(AllowRemoveLastColumnProperty, value); }
        }

        /// <summary>
        /// Null when DataContext is missing or of another type; the key handler then does nothing
        /// and drag starts are refused.
        /// </summary>
        private SelectColumnsViewModel ViewModel => DataContext as SelectColumnsViewModel;

        public SelectColumnsControl()
        {
            InitializeComponent();

            Loaded += SelectColumnsControl_Loaded;
            // KeyUp bubbles and is attached to the whole control, so a D or U released in a child
            // element also reaches the handler unless that child marks the event handled.
            KeyUp += SelectColumnsControlKeyUp;
        }

        /// <summary>
        /// D moves the selected row down and U moves it up; the command runs only when its
        /// CanExecute is true.
        /// </summary>
        void SelectColumnsControlKeyUp(object sender, KeyEventArgs e)
        {
            if(e.Key == Key.D || e.Key == Key.U)
            {
                if (ViewModel != null)
                {
                    var commandToExecute = e.Key == Key.D ? 
                        ViewModel.MoveDownCommand : ViewModel.MoveUpCommand;
                    if (commandToExecute.CanExecute(null))
                        commandToExecute.Execute(null);
                }
            }
        }

        void SelectColumnsControl_Loaded(object sender, RoutedEventArgs e)
        {
            // GridColumns comes from the XAML; this puts keyboard focus on the grid as soon as the
            // control is shown.
            GridColumns.Focus();
        }

        private void GridDragDropManager_OnStartDrag(object sender, GridStartDragEventArgs e)
        {
            // Returning early leaves CanDrag as it was; every other case, including a hidden row,
            // a missing view model or reordering turned off, blocks the drag.
            if (ViewModel != null && ViewModel.IsReorderAllowed)
            {
                if(e.Row is ColumnDisplayViewModel dragRow && dragRow.IsVisible)
                {
                    // allows dragging
                    return;
                }
            }
            
            e.CanDrag = false;
        }

        private void GridDragDropManager_OnDragOver(object sender, GridDragOverEventArgs e)
        {
            e.ShowDragInfo = false;
            // Drops on visible rows pass. A hidden target is accepted only as an insert before it
            // when the row above is visible, which makes it the first hidden row; inserting before
            // row 0 also passes. With A,B visible and C,D hidden, dropping before C is allowed,
            // but dropping before D or onto C is not.
            if (e.TargetRow is ColumnDisplayViewModel targetRow && !targetRow.IsVisible &&
                (e.DropTargetType != DropTargetType.InsertRowsBefore || !PreviousRowIsVisible(targetRow)))
            {
                e.AllowDrop = false;
                e.Handled = true;
            }
        }

        private bool PreviousRowIsVisible(ColumnDisplayViewModel row)
        {
            if(ViewModel != null)
            {
                var index = ViewModel.ColumnsSource.IndexOf(row);
                if(index != 0)
                {
                    return ViewModel.ColumnsSource[index - 1].IsVisible;
                }
            }
            
            return true;
        }
    }
}
