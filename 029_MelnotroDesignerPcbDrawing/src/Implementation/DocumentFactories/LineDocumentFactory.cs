/*
 * Registers lines as an exported IDocumentFactory, passing the base class the line properties UI
 * type and the line view model type.
 */
using System.ComponentModel.Composition;

using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels;
using Melnotro.Designer.PcbDrawing.Interfaces.DocumentFactory;

namespace Melnotro.Designer.PcbDrawing.Implementation.DocumentFactories
{
	/// <summary>
	/// 线 文档工厂类 用于创建线的编辑属性视图模型 
	/// </summary>
	[Export(typeof(IDocumentFactory))]
	internal sealed class LineDocumentFactory : BaseDocumentFactory<LinePropertiesUI, LinePropertiesViewModel>
	{
		/// <summary>
		/// MEF supplies the composition service here, and the constructor forwards it to the base
		/// class.
		/// </summary>
		[ImportingConstructor]
		public LineDocumentFactory(IComponentCompositionService componentCompositionService) : base(componentCompositionService)
		{
		}

		/// <summary>
		/// DocumentFactoryService selects this factory for Line requests.
		/// </summary>
		public override DrawingDocumentItemType DocumentItemType => DrawingDocumentItemType.Line;
	}
}
