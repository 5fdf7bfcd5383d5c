/*
 * Passes a wiring diagram view's AutoSize and ShowBorder flags to and from COM clients unchanged,
 * with one getter and one setter for each, and answers for "Draftsman_WiringDiagramView" as well
 * as the base's service names.
 */
namespace Melnotro.Designer.PcbDrawing.Implementation.Hosting.PublicAdapters
{
  using System.Runtime.InteropServices;

  using Melnotro.Designer.PcbDrawing.Contracts;

  [ComVisible(true)]
  [ClassInterface(ClassInterfaceType.AutoDispatch)]
  public class WiringDiagamViewAdapter : DrawingDocumentItemAdapter,
    EDP.IDraftsman_WiringDiagramView
  {
    private WiringDiagramView item;

    public WiringDiagamViewAdapter(WiringDiagramView item, IComponentCompositionService compositionService)
      : base(item, compositionService)
    {
      this.item = item;
    }

    /// <inheritdoc />
    protected override bool SupportsServiceImpl(string argServiceName)
    {
      // The service name is an exact, case-sensitive match.
      return base.SupportsServiceImpl(argServiceName) || argServiceName == "Draftsman_WiringDiagramView";
    }

    [DispId(527216)]
    public bool GetState_AutoSize()
    {
      return item.AutoSize;
    }
    
    [DispId(527165)]
    public bool GetState_ShowBorder()
    {
      return item.ShowBorder;
    }

    [DispId(527161)]
    public void SetState_AutoSize(bool argValue)
    {
      // Stored as is; unlike the variant and side setters of the realistic view, nothing else is
      // refreshed here.
      item.AutoSize = argValue;
    }

    [DispId(527215)]
    public void SetState_ShowBorder(bool argValue)
    {
      item.ShowBorder = argValue;
    }
  }
}
