/*
 * Lets COM clients read and set the symbol of a feature control frame item, and adds its own
 * service name to those the base adapter supports. The symbol crosses the interface as an int.
 */
namespace Melnotro.Designer.PcbDrawing.Implementation.Hosting.PublicAdapters
{
  using System.Runtime.InteropServices;
  using System.ComponentModel;

  using Melnotro.Designer.PcbDrawing.Contracts;
  using Melnotro.Designer.PcbDrawing.DataSerialization.V1;

  [ComVisible(true)]
  [ClassInterface(ClassInterfaceType.AutoDispatch)]
  public class FeatureControlFrameItemAdapter : DrawingDocumentItemAdapter,
    EDP.IDraftsman_FeatureControlFrameItem
  {
    private FeatureControlFrameDocumentItem item;

    public FeatureControlFrameItemAdapter(FeatureControlFrameDocumentItem item, IComponentCompositionService compositionService)
      : base(item, compositionService)
    {
      this.item = item;
    }

    /// <inheritdoc />
    protected override bool SupportsServiceImpl(string argServiceName)
    {
      // Exact, case-sensitive match; any name the base accepts is accepted too.
      return base.SupportsServiceImpl(argServiceName) || argServiceName == "Draftsman_FeatureControlFrameItem";
    }

    [DispId(527247)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public int Internal_GetState_Symbol()
    {
      // Two steps: ConvertEnum maps ControlFrameSymbol to the EDP enum, then ToDataV2 turns that
      // into an int.
      return PcbDrawing.DataSerialization.V1.Extensions.ToDataV2<EDP.TControlFrameSymbol>(item.Symbol.ConvertEnum<ControlFrameSymbol, EDP.TControlFrameSymbol>());
    }

    [DispId(527228)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public void SetState_Symbol(int argValue)
    {
      // The int goes straight to ControlFrameSymbol through ToObject.
      item.Symbol = PcbDrawing.DataSerialization.V1.Extensions.ToObject<ControlFrameSymbol>(argValue);
    }
  }
}
