/*
 * Represents one drill table column, whether it is shown or offered for grouping. Its IsSelected
 * flag raises a notification only on a real change, which the configuration view model uses to
 * regroup rows.
 */
using ViewModelBase = Melnotro.Controls.Wpf.Dialogs.ViewModelBase;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillTable;

namespace Melnotro.Designer.PcbDrawing.Implementation.UI.Dialogs.ViewModels;

public class DrillTableColumnViewModel : ViewModelBase
{
    private bool isSelected;

    public string ColumnName { get; }
    public string FieldName { get; }

    public DrillTableColumn Column { get; }

    public bool IsSelected
    {
        get => isSelected;
        set
        {
            if (isSelected != value)
            {   
                isSelected = value;
                OnPropertyChanged(nameof(IsSelected));
            }
        }
    }

    public string ColumnTemplate { get; set; }

    public DrillTableColumnViewModel(DrillTableColumn column)
    {
        Column = column;
        // The enum name is used for both names. For example, DrillTableColumn.HoleSize gives
        // "HoleSize", matching the row property of the same name.
        ColumnName = column.ToString();
        FieldName = ColumnName;
    }

    public override void Dispose()
    {
    }
}
