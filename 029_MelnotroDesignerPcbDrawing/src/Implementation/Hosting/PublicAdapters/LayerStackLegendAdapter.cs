using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.LayerStackLegend;
namespace Melnotro.Designer.PcbDrawing.Implementation.Hosting.PublicAdapters
{
  using System.Runtime.InteropServices;

  using Melnotro.Designer.PcbDrawing.Contracts;
  using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack;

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
      // The view keeps the source stack's id; its name is looked up among the board's stacks,
      // and the id stands in when no stack has it.
      BoardLayerStack stack = null;
      view.BoardData?.LayerStack?.Stacks?.TryGetValue(view.SourceStackId, out stack);
      return stack?.Name ?? view.SourceStackId;
    }
  }
}
