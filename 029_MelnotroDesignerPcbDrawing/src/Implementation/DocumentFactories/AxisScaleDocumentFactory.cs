/*
 * Registers axis scales with the factory lookup: MEF exports it as an IDocumentFactory, and the
 * base class receives just the view model type.
 */
using System.ComponentModel.Composition;

using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels;
using Melnotro.Designer.PcbDrawing.Interfaces.DocumentFactory;

namespace Melnotro.Designer.PcbDrawing.Implementation.DocumentFactories
{
	[Export(typeof(IDocumentFactory))]
	internal sealed class AxisScaleDocumentFactory : BaseDocumentFactory<AxisScalePropertiesViewModel>
	{
		/// <summary>
		/// MEF calls this constructor and passes its composition service to the base class
		/// unchanged.
		/// </summary>
		[ImportingConstructor]
		public AxisScaleDocumentFactory(IComponentCompositionService componentCompositionService) : base(componentCompositionService)
		{
		}

		public override DrawingDocumentItemType DocumentItemType => DrawingDocumentItemType.AxisScale;
	}
}
