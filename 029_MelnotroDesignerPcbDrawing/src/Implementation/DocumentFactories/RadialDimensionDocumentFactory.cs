/*
 * Registers radial dimensions as an exported IDocumentFactory, handing the base class the radial
 * properties UI type and its view model type.
 */
using System.ComponentModel.Composition;

using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels;
using Melnotro.Designer.PcbDrawing.Interfaces.DocumentFactory;

namespace Melnotro.Designer.PcbDrawing.Implementation.DocumentFactories
{
	[Export(typeof(IDocumentFactory))]
	internal sealed class RadialDimensionDocumentFactory : BaseDocumentFactory<RadialDimensionPropertiesUI, RadialDimensionPropertiesViewModel>
	{
		[ImportingConstructor]
		public RadialDimensionDocumentFactory(IComponentCompositionService componentCompositionService) : base(componentCompositionService)
		{
		}

		/// <summary>
		/// Requests naming RadialDimension resolve to this factory.
		/// </summary>
		public override DrawingDocumentItemType DocumentItemType => DrawingDocumentItemType.RadialDimension;
	}
}
