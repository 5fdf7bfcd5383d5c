/*
 * Lets COM clients read a table item's column and row counts and read or write one cell's text,
 * with the cell chosen by argX and argY.
 */
namespace Melnotro.Designer.PcbDrawing.Implementation.Hosting.PublicAdapters
{
  using System.Runtime.InteropServices;

  using Melnotro.Designer.PcbDrawing.Contracts;

  [ComVisible(true)]
  [ClassInterface(ClassInterfaceType.AutoDispatch)]
  public class TableItemAdapter : DrawingDocumentItemAdapter,
    EDP.IDraftsman_TableItem
  {
    private TableItem view;

    public TableItemAdapter(TableItem view, IComponentCompositionService compositionService)
      : base(view, compositionService)
    {
      this.view = view;
    }

    /// <inheritdoc />
    protected override bool SupportsServiceImpl(string argServiceName)
    {
      return base.SupportsServiceImpl(argServiceName) || argServiceName == "Draftsman_TableItem";
    }

    [DispId(527180)]
    public string GetState_CellText(int argX, int argY)
    {
      // Coordinates go to GetCell unchanged, with no range check here, so what an out-of-range
      // pair does depends on GetCell alone.
      return view.GetCell(argX, argY).Text;
    }

    [DispId(527240)]
    public int GetState_ColumnCount()
    {
      return view.ColumnsCount;
    }

    [DispId(527198)]
    public int GetState_RowCount()
    {
      return view.RowsCount;
    }

    [DispId(527131)]
    public void SetState_CellText(int argX, int argY, string argValue)
    {
      // Same lookup as the getter; the text is written as given.
      view.GetCell(argX, argY).Text = argValue;
    }
  }
}
