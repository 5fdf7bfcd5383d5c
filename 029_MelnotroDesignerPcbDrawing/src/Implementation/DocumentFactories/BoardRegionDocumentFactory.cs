/*
 * Registers the board region view as an exported IDocumentFactory whose base class receives only
 * the region view model type.
 */
using System.ComponentModel.Composition;

using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels;
using Melnotro.Designer.PcbDrawing.Interfaces.DocumentFactory;

namespace Melnotro.Designer.PcbDrawing.Implementation.DocumentFactories;

[Export(typeof(IDocumentFactory))]
internal class BoardRegionDocumentFactory : BaseDocumentFactory<BoardRegionPropertiesViewModel>
{
	[ImportingConstructor]
	public BoardRegionDocumentFactory(IComponentCompositionService componentCompositionService) : base(componentCompositionService)
	{
	}

	/// <summary>
	/// The key is BoardRegionView, which differs from the plain Region item.
	/// </summary>
	public override DrawingDocumentItemType DocumentItemType => DrawingDocumentItemType.BoardRegionView;
}
