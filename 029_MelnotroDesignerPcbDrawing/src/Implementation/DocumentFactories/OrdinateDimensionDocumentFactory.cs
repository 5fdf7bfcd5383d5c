/*
 * Registers ordinate dimensions as an exported IDocumentFactory, giving the base class the fully
 * qualified ordinate properties UI type and the matching view model.
 */
using System.ComponentModel.Composition;

using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels;
using Melnotro.Designer.PcbDrawing.Interfaces.DocumentFactory;

namespace Melnotro.Designer.PcbDrawing.Implementation.DocumentFactories
{
	[Export(typeof(IDocumentFactory))]
	internal sealed class OrdinateDimensionDocumentFactory : BaseDocumentFactory<Editing.Properties.UI.Dimensions.Ordinate.OrdinateDimensionsPropertiesUi, OrdinateDimensionPropertiesViewModel>
	{
		[ImportingConstructor]
		public OrdinateDimensionDocumentFactory(IComponentCompositionService componentCompositionService) : base(componentCompositionService)
		{
		}

		/// <summary>
		/// The key is the plural OrdinateDimensions, unlike the class name.
		/// </summary>
		public override DrawingDocumentItemType DocumentItemType => DrawingDocumentItemType.OrdinateDimensions;
	}
}
