/*
 * Dialog view model for the size of a new table. Initialize sets 7 rows and 7 columns through the
 * property setters, which raise PropertyChanged so a bound view updates. Apply copies both counts
 * into a new TableInsertOptions, stores it as Result, and then invokes ApplyAction.
 */
using Melnotro.Controls.Wpf;
using System.Windows;
using System.Windows.Input;

namespace Melnotro.Designer.PcbDrawing.Implementation.UI.Dialogs.ViewModels
{
    public class TableInsertOptions
    {
        public int RowCount { get; set; }
        public int ColumnCount { get; set; }
    }

    public class TableInsertOptionsViewModel : BaseDialogViewModel<TableInsertOptions>
    {
        private int rowCount;
        private int columnCount;

        public override Size DefaultWindowSize { get; } = new Size(350, 137);

        public TableInsertOptionsViewModel()
        {
            this.ApplyCommand = new RelayCommand<object>(ApplyCommandExecute, CanApplyCommandExecute);
        }

        public int RowCount
        {
            get
            {
                return this.rowCount;
            }
            set
            {
                this.rowCount = value;
                this.OnPropertyChanged("RowCount");
            }
        }

        public int ColumnCount
        {
            get
            {
                return this.columnCount;
            }
            set
            {
                this.columnCount = value;
                this.OnPropertyChanged("ColumnCount");
            }
        }

        private bool CanApplyCommandExecute(object obj)
        {
            // Always enabled, so zero or negative counts entered in the view reach Result
            // unchecked.
            return true;
        }

        private void ApplyCommandExecute(object obj)
        {
            this.Result = new TableInsertOptions()
            { 
                RowCount = this.RowCount, 
                ColumnCount = this.ColumnCount,
            };

            this.ApplyAction?.Invoke();
        }

        public override void Dispose()
        {
        }

        public override void Initialize()
        {
            // The defaults are applied here, not in the constructor, so both counts read 0 until
            // Initialize has run.
            this.RowCount = 7;
            this.ColumnCount = 7;
        }

        public ICommand ApplyCommand { get; }

        /// <summary>
        /// Constant help topic key for this dialog.
        /// </summary>
        public override string HelpTopic => $"TableItemInsertOptionsDialog";
    }
}
