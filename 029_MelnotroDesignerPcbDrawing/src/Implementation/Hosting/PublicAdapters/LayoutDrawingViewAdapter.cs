/*
 * Passes a layout drawing view's AutoSize and ShowBorder flags to and from COM clients unchanged,
 * with one getter and one setter for each, and answers for "Draftsman_LayoutDrawingView" as well
 * as the base's service names.
 */
namespace Melnotro.Designer.PcbDrawing.Implementation.Hosting.PublicAdapters
{
  using System.Runtime.InteropServices;

  using Melnotro.Designer.PcbDrawing.Contracts;

  [ComVisible(true)]
  [ClassInterface(ClassInterfaceType.AutoDispatch)]
  public class LayoutDrawingViewAdapter : DrawingDocumentItemAdapter,
    EDP.IDraftsman_LayoutDrawingView
  {
    private LayoutDrawingView item;

    public LayoutDrawingViewAdapter(LayoutDrawingView item, IComponentCompositionService compositionService)
      : base(item, compositionService)
    {
      this.item = item;
    }

    /// <inheritdoc />
    protected override bool SupportsServiceImpl(string argServiceName)
    {
      return base.SupportsServiceImpl(argServiceName) || argServiceName == "Draftsman_LayoutDrawingView";
    }

    /// <summary>
    /// DispId fixes the dispatch identifier that late-bound COM callers use, so renumbering one
    /// breaks clients that call by id.
    /// </summary>
    [DispId(527242)]
    public bool GetState_AutoSize()
    {
      return item.AutoSize;
    }

    [DispId(527179)]
    public bool GetState_ShowBorder()
    {
      return item.ShowBorder;
    }

    [DispId(527209)]
    public void SetState_AutoSize(bool argValue)
    {
      // Stored as is; nothing else is refreshed here.
      item.AutoSize = argValue;
    }

    [DispId(527138)]
    public void SetState_ShowBorder(bool argValue)
    {
      item.ShowBorder = argValue;
    }
  }
}
