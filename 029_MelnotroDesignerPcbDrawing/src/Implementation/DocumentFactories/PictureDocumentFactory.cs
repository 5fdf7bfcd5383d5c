/*
 * Registers pictures as an exported IDocumentFactory, handing the base class both the picture
 * properties UI type and its view model type.
 */
using System.ComponentModel.Composition;

using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels;
using Melnotro.Designer.PcbDrawing.Interfaces.DocumentFactory;

namespace Melnotro.Designer.PcbDrawing.Implementation.DocumentFactories
{
	[Export(typeof(IDocumentFactory))]
	internal sealed class PictureDocumentFactory : BaseDocumentFactory<PicturePropertiesUI, PicturePropertiesViewModel>
	{
		[ImportingConstructor]
		public PictureDocumentFactory(IComponentCompositionService componentCompositionService) : base(componentCompositionService)
		{
		}

		/// <summary>
		/// DocumentFactoryService resolves Picture requests to this factory.
		/// </summary>
		public override DrawingDocumentItemType DocumentItemType => DrawingDocumentItemType.Picture;
	}
}
