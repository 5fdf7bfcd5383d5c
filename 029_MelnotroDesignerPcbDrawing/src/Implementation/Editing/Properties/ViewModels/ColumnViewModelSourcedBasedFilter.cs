/*
 * Per-source filter toggle for the BOM properties: DisplayColumns reads and writes the owner's
 * show flag for one column source, and Comment is the source name plus "columns", e.g. Database
 * gives "Database columns".
 */
using ViewModelBase = Melnotro.Controls.Wpf.Dialogs.ViewModelBase;
namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels;

public class ColumnViewModelSourcedBasedFilter : ViewModelBase
{
    public ColumnViewModelSourcedBasedFilter(BillOfMaterialsPropertiesViewModel owner, BomColumnSource columnSource)
    {
        Owner = owner;
        ColumnSource = columnSource;
        Comment = $"{ColumnSource} columns";
    }

    public BillOfMaterialsPropertiesViewModel Owner { get; private set; }

    public BomColumnSource ColumnSource { get; }

    public string Comment { get; }

    public bool DisplayColumns
    {
        get { return Owner.GetShowColumns(ColumnSource); }
        set { Owner.SetShowColumns(ColumnSource, value); }
    }

    public override void Dispose()
    {
        // After this the owner is gone, so DisplayColumns must not be used.
        Owner = null;
    }
}
