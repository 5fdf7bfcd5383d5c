/*
 * Registers datum features as a public exported IDocumentFactory, giving the base class the
 * special-signs properties UI type along with the datum feature view model.
 */
using System.ComponentModel.Composition;

using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels;
using Melnotro.Designer.PcbDrawing.Interfaces.DocumentFactory;

namespace Melnotro.Designer.PcbDrawing.Implementation.DocumentFactories.SpecialSigns;

[Export(typeof(IDocumentFactory))]
public class DatumFeatureDocumentFactory : BaseDocumentFactory<Editing.Properties.UI.SpecialSigns.DatumFeaturePropertiesUI, DatumFeaturePropertiesViewModel>
{
	[ImportingConstructor]
	public DatumFeatureDocumentFactory(IComponentCompositionService componentCompositionService) : base(componentCompositionService)
	{
	}

	/// <summary>
	/// Requests naming DatumFeature resolve to this factory.
	/// </summary>
	public override DrawingDocumentItemType DocumentItemType => DrawingDocumentItemType.DatumFeature;
}
