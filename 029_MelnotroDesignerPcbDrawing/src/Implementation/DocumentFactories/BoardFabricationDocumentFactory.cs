/*
 * Registers the board fabrication view with the factory lookup as an exported IDocumentFactory,
 * giving the base class a dedicated properties UI type plus its view model type.
 */
using System.ComponentModel.Composition;

using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels;
using Melnotro.Designer.PcbDrawing.Interfaces.DocumentFactory;

namespace Melnotro.Designer.PcbDrawing.Implementation.DocumentFactories;

[Export(typeof(IDocumentFactory))]
internal class BoardFabricationDocumentFactory : BaseDocumentFactory<BoardFabricationViewPropertiesUI, BoardFabricationPropertiesViewModel>
{
	[ImportingConstructor]
	public BoardFabricationDocumentFactory(IComponentCompositionService componentCompositionService) : base(componentCompositionService)
	{
	}

	/// <summary>
	/// The enum member here is BoardFabricationView, not BoardFabrication.
	/// </summary>
	public override DrawingDocumentItemType DocumentItemType => DrawingDocumentItemType.BoardFabricationView;
}
