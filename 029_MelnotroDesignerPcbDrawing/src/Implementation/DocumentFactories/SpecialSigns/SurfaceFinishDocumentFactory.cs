/*
 * Registers surface finish signs as a public exported IDocumentFactory, giving the base class the
 * special-signs properties UI type and its view model.
 */
using System.ComponentModel.Composition;

using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels;
using Melnotro.Designer.PcbDrawing.Interfaces.DocumentFactory;

namespace Melnotro.Designer.PcbDrawing.Implementation.DocumentFactories.SpecialSigns;

[Export(typeof(IDocumentFactory))]
public class SurfaceFinishDocumentFactory : BaseDocumentFactory<Editing.Properties.UI.SpecialSigns.SurfaceFinishPropertiesUI, SurfaceFinishPropertiesViewModel>
{
	[ImportingConstructor]
	public SurfaceFinishDocumentFactory(IComponentCompositionService componentCompositionService) : base(componentCompositionService)
	{
	}
	
	/// <summary>
	/// Requests naming SurfaceFinish resolve to this factory.
	/// </summary>
	public override DrawingDocumentItemType DocumentItemType => DrawingDocumentItemType.SurfaceFinish;
}
