using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.LayerStackLegend;
namespace Melnotro.Designer.PcbDrawing.Implementation.Hosting.PublicAdapters
{
  using System.Runtime.InteropServices;

  using Melnotro.Designer.PcbDrawing.Contracts;

  /// <summary>
  /// COM scripting wrapper for a layer stack legend; read-only from script.
  /// </summary>
  [ComVisible(true)]
  [ClassInterface(ClassInterfaceType.AutoDispatch)]
  public class LayerStackLegendAdapter : DrawingDocumentItemAdapter,
    EDP.IDraftsman_LayerStackLegend
  {
    private LayerStackLegendView view;

    public LayerStackLegendAdapter(LayerStackLegendView view, IComponentCompositionService compositionService)
      : base(view, compositionService)
    {
      this.view = view;
    }

    /// <inheritdoc />
    protected override bool SupportsServiceImpl(string argServiceName)
    {
      return base.SupportsServiceImpl(argServiceName) || argServiceName == "Draftsman_LayerStackLegend";
    }

    [DispId(527183)]
    public string GetState_SourceStackName()
    {
      // The value returned under the "name" getter is the view's source stack id.
      return view.SourceStackId;
    }
  }
}
