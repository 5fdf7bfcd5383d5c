/*
 * Supplies, as a MEF-exported IDocumentFactory, the factory for board component views by binding
 * the shared base factory to BoardComponentViewPropertiesViewModel and reporting the ComponentView
 * item type.
 */
using System.ComponentModel.Composition;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels;
using Melnotro.Designer.PcbDrawing.Interfaces.DocumentFactory;

namespace Melnotro.Designer.PcbDrawing.Implementation.DocumentFactories.Board;

/// <summary>
/// The method-targeted ImportingConstructor attribute marks the primary constructor, so MEF
/// supplies the composition service when it creates the factory.
/// </summary>
[Export(typeof(IDocumentFactory))]
[method: ImportingConstructor]
internal class BoardComponentViewFactory(IComponentCompositionService componentCompositionService) : BaseDocumentFactory<BoardComponentViewPropertiesViewModel>(componentCompositionService)
{
    public override DrawingDocumentItemType DocumentItemType => DrawingDocumentItemType.ComponentView;
}
