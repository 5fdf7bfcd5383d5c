/*
 * Computes linear dimension geometry. Each anchor becomes a point or a two-point segment, and the
 * dimension point is placed relative to the end anchor. Segment anchors are clamped toward the
 * dimension point, and the extension points are then projected from it. The distance between the
 * extension points is the value, rescaled through the start anchor's target renderer when that
 * anchor is snapped.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using System;
using System.ComponentModel.Composition;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing
{
	[Export(typeof(ILinearDimensionsService))]
	class LinearDimensionsService : ILinearDimensionsService
	{
		[Import]
		private IDimensionsService dimensionsService = null;

		/// <summary>
		/// Returns one vector for absolute anchors and point snaps, and the two segment ends for
		/// line snaps; every other case reaches the final throw.
		/// </summary>
		public Vector[] GetAnchorLocation(IDrawingPageRenderer pageRenderer, DimensionAnchor anchor)
		{
			if (anchor.AnchorType == DimensionAnchorType.Absolute)
			{
				return new Vector[] { (Vector)anchor.PointOnPage };
			}
			if (anchor.AnchorType == DimensionAnchorType.Snap)
			{
				// A failed binding leaves bindResult null, so reading Snap throws; AnchorToVector
				// catches that.
				var bindResult = dimensionsService.TryBindAnchorToSnap(pageRenderer, anchor);
				var snap = bindResult.Snap;

				switch (snap.SnapType)
				{
					case DrawingSnapType.Point:
						return new Vector[] { (Vector)snap.Points[0] };

					case DrawingSnapType.Line:
						{
							return new Vector[] { (Vector)snap.Points[0], (Vector)snap.Points[1] };
						}
				}
			}

			throw new Exception();
		}

		public Vector[] AnchorToVector(LinearDimensionDocumentItem dimensionItem, IDrawingPageRenderer pageRenderer, DimensionAnchor anchor)
		{
			try
			{
				return GetAnchorLocation(pageRenderer, anchor);
			}
			catch (Exception)
			{
				// Any failure while resolving falls back to the stored page point, so callers
				// always receive at least one vector.
				return new Vector[] { (Vector)anchor.PointOnPage };
			}
		}

		/// <summary>
		/// Here Vector * Vector is a dot product. For example, ends (0,0) and (10,0) with point
		/// (4,3) give dot 40 and squared length 100, which returns (4,0). A dot at or below 0
		/// returns the first end, and a dot at or above 100 returns the second.
		/// </summary>
		private Vector FindControlPoint(Vector[] controlPoints, Vector dimensionPoint)
		{
			if (controlPoints.Length == 2)
			{
				var v = controlPoints[1] - controlPoints[0];
				var u = dimensionPoint - controlPoints[0];
				double vLen = v * v;
				double dot = v * u;
				if (dot <= 0.0)
					return controlPoints[0];
				else
				{
					if (dot >= vLen)
						return controlPoints[1];

					return controlPoints[0] + v * (dot / vLen);
				}
			}
			return controlPoints[0];
		}

		private Vector ProjectPointToLine(Vector dimension, Vector controlPoint, Vector direction)
		{
			var u = dimension - controlPoint;
			var dot = direction * u;

			// This equals the perpendicular foot of dimension on the line only when direction has
			// unit length.
			return controlPoint + direction * dot;
		}

		public void GetDimensionPoints(LinearDimensionDocumentItem dimensionItem, IDrawingPageRenderer pageRenderer, 
			out Point dimensionPoint, 
			out Point startPoint, out Point endPoint,
			out Point startExtensionPoint, out Point endExtensionPoint)
		{
			var startVectors = AnchorToVector(dimensionItem, pageRenderer, dimensionItem.StartAnchor);
			var endVectors = AnchorToVector(dimensionItem, pageRenderer, dimensionItem.EndAnchor);

			var startPt = startVectors[0];
			var endPt = endVectors[0];
			var dimensionPt = (Vector)(endPt + dimensionItem.DimensionReferencePoint.Value);

			if (startVectors[0] != endVectors[0])
			{
				if (endVectors.Length > 1)
					endPt = FindControlPoint(endVectors, dimensionPt);

				if (startVectors.Length > 1)
					startPt = FindControlPoint(startVectors, dimensionPt);
			}
			else
			{
				// When both anchors share their first vector, the end segment's second point is
				// used so the measured span does not collapse to zero.
				if (endVectors.Length > 1)
					endPt = endVectors[1];
			}

			var extensionDirection = dimensionItem.GetExtensionLineDirection(startPt, endPt, dimensionPt);
			var extensionStartPt = ProjectPointToLine(dimensionPt, startPt, extensionDirection);
			var extensionEndPt = ProjectPointToLine(dimensionPt, endPt, extensionDirection);

			dimensionPoint = (Point)dimensionPt;

			startPoint = (Point)startPt;
			endPoint = (Point)endPt;

			startExtensionPoint = (Point)extensionStartPt;
			endExtensionPoint = (Point)extensionEndPt;
		}

		public double CalculateDimensionValue(LinearDimensionDocumentItem dimensionItem, IDrawingPageRenderer pageRenderer)
		{
			GetDimensionPoints(dimensionItem, pageRenderer,
				out var dimensionPt,
				out var startPt, out var endPt,
				out var startExtensionPt, out var endExtensionPt);


			var dist = (endExtensionPt - startExtensionPt).Length;

			var bindResult = dimensionsService.TryBindAnchorToSnap(pageRenderer, dimensionItem.StartAnchor);
			if (bindResult == null)
				return dist;

			return bindResult.TargetRenderer.DistanceOnPageToItemContent(dist);
		}
	}
}
