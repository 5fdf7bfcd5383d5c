/*
 * Exported to MEF as an IDocumentFactory for bill-of-materials items. It uses the two-argument
 * base with a bill-of-materials properties UI type and BillOfMaterialsPropertiesViewModel, and
 * reports DrawingDocumentItemType.BillOfMaterials.
 */
using System.ComponentModel.Composition;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels;
using Melnotro.Designer.PcbDrawing.Interfaces.DocumentFactory;

#nullable disable
namespace Melnotro.Designer.PcbDrawing.Implementation.DocumentFactories;

[Export(typeof (IDocumentFactory))]
internal class BillOfMaterialsFactory : BaseDocumentFactory<Editing.Properties.UI.Board.BillOfMaterials.BillOfMaterialsViewPropertiesUI, BillOfMaterialsPropertiesViewModel>
{
  [ImportingConstructor]
  public BillOfMaterialsFactory(IComponentCompositionService componentCompositionService)
    : base(componentCompositionService)
  {
  }

  public override DrawingDocumentItemType DocumentItemType => DrawingDocumentItemType.BillOfMaterials;
}
