/*
 * Registers the board projection view as an exported IDocumentFactory, giving the base class both
 * the projection properties UI type and the matching view model type.
 */
using System.ComponentModel.Composition;

using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels;
using Melnotro.Designer.PcbDrawing.Interfaces.DocumentFactory;

namespace Melnotro.Designer.PcbDrawing.Implementation.DocumentFactories;

[Export(typeof(IDocumentFactory))]
internal class BoardProjectionFactory : BaseDocumentFactory<BoardProjectionViewPropertiesUI, BoardProjectionPropertiesViewModel>
{
	[ImportingConstructor]
	public BoardProjectionFactory(IComponentCompositionService componentCompositionService) : base(componentCompositionService)
	{
	}

	/// <summary>
	/// Requests for BoardProjectionView resolve to this factory through DocumentFactoryService.
	/// </summary>
	public override DrawingDocumentItemType DocumentItemType => DrawingDocumentItemType.BoardProjectionView;
}
