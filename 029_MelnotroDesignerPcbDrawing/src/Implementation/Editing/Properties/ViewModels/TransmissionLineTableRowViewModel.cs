/*
 * Represents one row of the transmission line visibility list. RowId 0 is an "All" row, and
 * positive ids stand for single lines. Visibility is derived each time from the shared model's
 * VisibleLines, and changes go to the table view model's SetRowVisible, so the row keeps no state
 * of its own beyond its id.
 */
using System;
using System.ComponentModel;
using System.Linq;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    public class TransmissionLineTableRowViewModel : INotifyPropertyChanged
    {
        private const string All = "All";

        private readonly TransmissionLineTableViewModel viewModel;
      
        public TransmissionLineTableRowViewModel(int rowId, TransmissionLineTableViewModel viewModel)
        {
            this.viewModel = viewModel;
            RowId = rowId;
        }

        public int RowId { get; }

        /// <summary>
        /// Any id of 0 or below shows "All"; for example, 3 shows "3".
        /// </summary>
        public string Name => RowId > 0 ? RowId.ToString() : All;

        public bool Visible
        {
            get
            {
                // A null VisibleLines list is treated as every line being shown.
                if (viewModel.Model.VisibleLines == null)
                {
                    return true;
                }

                if (RowId == 0)
                {
                    // The "All" row is checked only when the count of visible entries matches the
                    // number of lines. For example, with 4 lines and VisibleLines {1, 2, 4}, 3
                    // does not equal 4, so it reads false.
                    return viewModel.Model.VisibleLines.Count() ==  
                        viewModel.Model.BoardData.LayerStack.TransmissionLines.Lines.Length;
                }

                return viewModel.Model.VisibleLines.Any(x => x == RowId);

            }
            set
            {
                // Compared with the derived getter, so setting a row to the state it already shows
                // sends nothing and raises no notification.
                if (Visible != value)
                {
                    viewModel.SetRowVisible(RowId,value);
                    OnPropertyChanged(nameof(Visible));
                }
            }
        }

        public void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        
        public event PropertyChangedEventHandler PropertyChanged;

        public override bool Equals(object obj)
        {
            var typed = obj as TransmissionLineTableRowViewModel;

            if (typed == null)
            {
                return false;
            }

            return this.RowId == typed.RowId;
        }

        public override int GetHashCode()
        {
            return RowId;
        }
    }
}
