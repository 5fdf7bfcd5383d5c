/*
 * Registers circles as an exported IDocumentFactory, handing the base class both the circle
 * properties UI type and its view model type.
 */
using System.ComponentModel.Composition;

using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels;
using Melnotro.Designer.PcbDrawing.Interfaces.DocumentFactory;

namespace Melnotro.Designer.PcbDrawing.Implementation.DocumentFactories
{
	[Export(typeof(IDocumentFactory))]
	internal sealed class CircleDocumentFactory : BaseDocumentFactory<CirclePropertiesUI, CirclePropertiesViewModel>
	{
		[ImportingConstructor]
		public CircleDocumentFactory(IComponentCompositionService componentCompositionService) : base(componentCompositionService)
		{
		}

		/// <summary>
		/// Requests that name the Circle item type resolve to this factory.
		/// </summary>
		public override DrawingDocumentItemType DocumentItemType => DrawingDocumentItemType.Circle;
	}
}
