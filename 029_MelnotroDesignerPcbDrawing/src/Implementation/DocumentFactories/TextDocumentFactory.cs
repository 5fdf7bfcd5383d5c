/*
 * Registers text items as an exported IDocumentFactory, handing the base class the text properties
 * UI type and its view model type.
 */
using System.ComponentModel.Composition;

using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels;
using Melnotro.Designer.PcbDrawing.Interfaces.DocumentFactory;

namespace Melnotro.Designer.PcbDrawing.Implementation.DocumentFactories
{
	[Export(typeof(IDocumentFactory))]
	internal sealed class TextDocumentFactory : BaseDocumentFactory<TextPropertiesUI, TextPropertiesViewModel>
	{
		[ImportingConstructor]
		public TextDocumentFactory(IComponentCompositionService componentCompositionService) : base(componentCompositionService)
		{
		}

		/// <summary>
		/// DocumentFactoryService selects this factory for Text requests.
		/// </summary>
		public override DrawingDocumentItemType DocumentItemType => DrawingDocumentItemType.Text;
	}
}
