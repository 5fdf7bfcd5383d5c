/*
 * Resolves a snap-type dimension anchor to the snap primitive and the item renderer that owns it,
 * for use by the dimension services.
 */
using Melnotro.Designer.PcbDrawing.Implementation.Rendering;
using Melnotro.Designer.PcbDrawing.Contracts;
using System.ComponentModel.Composition;
using System.Linq;

namespace Melnotro.Designer.PcbDrawing
{
	[Export(typeof(IDimensionsService))]
	class DimensionsService : IDimensionsService
	{
		public DrawingSnapBindingResult TryBindAnchorToSnap(IDrawingPageRenderer pageRenderer, DimensionAnchor anchor)
		{
			if (anchor.AnchorType != DimensionAnchorType.Snap)
				return null;

			// Non-snap anchors, a target id matching no page item, and an unknown snap id each
			// yield null rather than an exception.
			var item = pageRenderer.Page.Items.FirstOrDefault(x => x.Id == anchor.SnapTargetItemId);
			if (item == null)
				return null;

			var renderer = pageRenderer.GetItemRenderer(item);

			var snap = renderer.GetSnapById(anchor.SnapId);
			if (snap == null)
				return null;

			return new DrawingSnapBindingResult
			{
				Snap = snap,
				TargetRenderer = renderer,
			};
		}
	}
}
