// Progress of a running operation as the collaboration views show it (048's pull dialog and 044's views take it from
// IUiService.ProgressBegin and drop it on ProgressEnd); no part declared it. It shows the UiProgressData the operation
// updates: Refresh tells the views to read it again.
using System.ComponentModel;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    public class ProgressVM : INotifyPropertyChanged
    {
        public ProgressVM(UiProgressData data)
        {
            Data = data;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public UiProgressData Data { get; }

        public string StatusMessage => Data.StatusMessage;

        public int ProcessedCount => Data.ProcessedCount;

        public int TotalCount => Data.TotalCount;

        /// <summary>The total is not known yet (TotalCount -1).</summary>
        public bool IsIndeterminate => Data.TotalCount < 0;

        public bool CanCancel => Data.CanCancel;

        /// <summary>The operation asks the views to show its progress over the whole panel.</summary>
        public bool ForceFullscreenProgressState { get; set; }

        public void Refresh()
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(string.Empty));
        }
    }
}
