/*
 * Provides the MEF-exported document factory for harness component views, pairing the base factory
 * with HarnessComponentViewModel and the HarnessComponentView item type.
 */
using System.ComponentModel.Composition;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels;
using Melnotro.Designer.PcbDrawing.Interfaces.DocumentFactory;

namespace Melnotro.Designer.PcbDrawing.Implementation.DocumentFactories.Board;

[Export(typeof(IDocumentFactory))]
[method: ImportingConstructor]
internal class HarnessComponentViewFactory(IComponentCompositionService componentCompositionService) : BaseDocumentFactory<HarnessComponentViewModel>(componentCompositionService)
{
    public override DrawingDocumentItemType DocumentItemType => DrawingDocumentItemType.HarnessComponentView;
}
