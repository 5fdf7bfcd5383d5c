/*
 * Reports a radial dimension as the radius of the arc its target anchor snaps to, or twice the
 * radius in diameter mode. The value is converted by the target item's renderer. Absolute anchors
 * return their stored page point with no snap. A snap that is not an arc throws.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using System;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing
{
	[Export(typeof(IRadialDimensionsService))]
	class RadialDimensionsService : IRadialDimensionsService
	{
		public Point GetAnchorLocationOnPage(IDrawingPageRenderer pageRenderer, DimensionAnchor anchor)
		{
			return GetAnchorLocationOnPage(pageRenderer, anchor, out _);
		}

		private IDrawingItemRenderer GetSnapTargetRenderer(IDrawingPageRenderer pageRenderer, DimensionAnchor anchor)
		{
			// First throws when no page item has the target id, whereas the linear path gets null
			// here.
			var item = pageRenderer.Page.Items.First(x => x.Id == anchor.SnapTargetItemId);
			var renderer = pageRenderer.GetItemRenderer(item);
			return renderer;
		}

		public Point GetAnchorLocationOnPage(IDrawingPageRenderer pageRenderer, DimensionAnchor anchor, out DrawingSnapPrimitive snap)
		{
			snap = null;

			if (anchor.AnchorType == DimensionAnchorType.Absolute)
			{
				return anchor.PointOnPage;
			}
			var renderer = GetSnapTargetRenderer(pageRenderer, anchor);

			if (anchor.AnchorType == DimensionAnchorType.Snap)
			{
				snap = renderer.GetSnapById(anchor.SnapId);

				if (snap.SnapType == DrawingSnapType.Arc)
				{
					return snap.Arc.Center;
				}
			}

			throw new Exception();
		}

		public double CalculateDimensionValue(RadialDimensionDocumentItem dimension, IDrawingPageRenderer pageRenderer)
		{
			GetAnchorLocationOnPage(pageRenderer, dimension.TargetAnchor,
				out var snap);

			// This requires an arc snap, since an absolute anchor leaves snap null.
			var value = snap.Arc.Radius;
			if (dimension.ValueMode == RadialDimensionValueMode.Diameter)
				value *= 2.0;

			var renderer = GetSnapTargetRenderer(pageRenderer, dimension.TargetAnchor);
			value = renderer.DistanceOnPageToItemContent(value);

			return value;
		}
	}
}
