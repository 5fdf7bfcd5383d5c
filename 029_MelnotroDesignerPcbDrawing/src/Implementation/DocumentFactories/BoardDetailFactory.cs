/*
 * Exported to MEF as the IDocumentFactory for BoardDetailView items. It pairs the
 * BoardDetailViewPropertiesUI type with BoardDetailPropertiesViewModel through the two-argument
 * base, and its importing constructor only forwards the composition service.
 */
using System.ComponentModel.Composition;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels;
using Melnotro.Designer.PcbDrawing.Interfaces.DocumentFactory;

#nullable disable
namespace Melnotro.Designer.PcbDrawing.Implementation.DocumentFactories;

[Export(typeof (IDocumentFactory))]
internal class BoardDetailFactory : BaseDocumentFactory<BoardDetailViewPropertiesUI, BoardDetailPropertiesViewModel>
{
  [ImportingConstructor]
  public BoardDetailFactory(IComponentCompositionService componentCompositionService)
    : base(componentCompositionService)
  {
  }

  public override DrawingDocumentItemType DocumentItemType => DrawingDocumentItemType.BoardDetailView;
}
