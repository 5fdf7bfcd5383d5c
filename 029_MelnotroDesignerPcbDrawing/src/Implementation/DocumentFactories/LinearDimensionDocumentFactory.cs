/*
 * Registers linear dimensions as an exported IDocumentFactory, passing the base class a properties
 * UI type along with the view model type.
 */
using System.ComponentModel.Composition;

using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels;
using Melnotro.Designer.PcbDrawing.Interfaces.DocumentFactory;

namespace Melnotro.Designer.PcbDrawing.Implementation.DocumentFactories
{
	[Export(typeof(IDocumentFactory))]
	internal sealed class LinearDimensionDocumentFactory : BaseDocumentFactory<LinearDimensionPropertiesUI, LinearDimensionPropertiesViewModel>
	{
		[ImportingConstructor]
		public LinearDimensionDocumentFactory(IComponentCompositionService componentCompositionService) : base(componentCompositionService)
		{
		}

		/// <summary>
		/// Requests naming LinearDimension resolve to this factory.
		/// </summary>
		public override DrawingDocumentItemType DocumentItemType => DrawingDocumentItemType.LinearDimension;
	}
}
