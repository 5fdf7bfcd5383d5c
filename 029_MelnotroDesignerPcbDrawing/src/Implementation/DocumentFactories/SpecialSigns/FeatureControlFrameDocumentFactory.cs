/*
 * Registers feature control frames as a public exported IDocumentFactory, giving the base class
 * the special-signs properties UI type and its view model type.
 */
using System.ComponentModel.Composition;

using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels;
using Melnotro.Designer.PcbDrawing.Interfaces.DocumentFactory;

namespace Melnotro.Designer.PcbDrawing.Implementation.DocumentFactories.SpecialSigns;

[Export(typeof(IDocumentFactory))]
public class FeatureControlFrameDocumentFactory : BaseDocumentFactory<Editing.Properties.UI.SpecialSigns.FeatureControlFramePropertiesUI, FeatureControlFramePropertiesViewModel>
{
	[ImportingConstructor]
	public FeatureControlFrameDocumentFactory(IComponentCompositionService componentCompositionService) : base(componentCompositionService)
	{
	}

	/// <summary>
	/// DocumentFactoryService selects this factory when a request names FeatureControlFrame.
	/// </summary>
	public override DrawingDocumentItemType DocumentItemType => DrawingDocumentItemType.FeatureControlFrame;
}
