/*
 * Registers the board section view as an exported IDocumentFactory, giving the base class a
 * section properties UI type together with its view model type.
 */
using System.ComponentModel.Composition;

using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels;
using Melnotro.Designer.PcbDrawing.Interfaces.DocumentFactory;

namespace Melnotro.Designer.PcbDrawing.Implementation.DocumentFactories;

[Export(typeof(IDocumentFactory))]
internal class BoardSectionDocumentFactory : BaseDocumentFactory<BoardSectionViewPropertiesUI, BoardSectionPropertiesViewModel>
{
	[ImportingConstructor]
	public BoardSectionDocumentFactory(IComponentCompositionService componentCompositionService) : base(componentCompositionService)
	{
	}

	/// <summary>
	/// DocumentFactoryService resolves BoardSectionView requests to this factory.
	/// </summary>
	public override DrawingDocumentItemType DocumentItemType => DrawingDocumentItemType.BoardSectionView;
}
