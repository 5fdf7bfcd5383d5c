/*
 * Registers rectangles as an exported IDocumentFactory so the service can find them by item type;
 * the base class receives the rectangle properties UI type and its view model.
 */
using System.ComponentModel.Composition;

using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels;
using Melnotro.Designer.PcbDrawing.Interfaces.DocumentFactory;

namespace Melnotro.Designer.PcbDrawing.Implementation.DocumentFactories
{
	/// <summary>
	/// 矩形文档工厂类,用于创建矩形的编辑属性视图模型
	/// </summary>
	[Export(typeof(IDocumentFactory))]
	internal sealed class RectangleDocumentFactory : BaseDocumentFactory<RectanglePropertiesUI, RectanglePropertiesViewModel>
	{
		/// <summary>
		/// MEF calls this constructor and hands the composition service on to the base class.
		/// </summary>
		[ImportingConstructor]
		public RectangleDocumentFactory(IComponentCompositionService componentCompositionService) : base(componentCompositionService)
		{
		}

		/// <summary>
		/// DocumentFactoryService selects this factory for Rectangle requests.
		/// </summary>
		public override DrawingDocumentItemType DocumentItemType => DrawingDocumentItemType.Rectangle;
	}
}
