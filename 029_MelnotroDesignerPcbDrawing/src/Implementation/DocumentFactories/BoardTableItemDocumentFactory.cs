/*
 * Registers table items as an exported IDocumentFactory; the base class gets the properties UI
 * type from the board table namespace plus the table item view model.
 */
using System.ComponentModel.Composition;

using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels;
using Melnotro.Designer.PcbDrawing.Interfaces.DocumentFactory;

namespace Melnotro.Designer.PcbDrawing.Implementation.DocumentFactories
{
	[Export(typeof(IDocumentFactory))]
	internal sealed class BoardTableItemDocumentFactory : BaseDocumentFactory<Editing.Properties.UI.Board.Table.TableItemPropertiesUI, TableItemPropertiesViewModel>
	{
		[ImportingConstructor]
		public BoardTableItemDocumentFactory(IComponentCompositionService componentCompositionService) : base(componentCompositionService)
		{
		}

		/// <summary>
		/// The key is Table, even though the class and UI type carry board-specific names.
		/// </summary>
		public override DrawingDocumentItemType DocumentItemType => DrawingDocumentItemType.Table;
	}
}
