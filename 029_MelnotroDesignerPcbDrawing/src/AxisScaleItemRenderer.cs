/*
 * Draws an axis or scale dimension on a PCB drawing page as a row of evenly spaced major ticks
 * between two anchor-derived points, with optional half-length minor ticks and a numeric label at
 * each major tick. Anchor geometry comes from SnapAnchorService through GetControlPoints and is
 * cached by UpdateControlPoints, which OnGeometryChanged runs on initialization, on every item
 * property change and when the snap target moves; all drawing reads that cache. The constructor
 * subscribes to item and document events and Dispose detaches the same four handlers. With broken
 * snaps the scale is greyed on screen and skipped on export, and on screen a second thick pass in
 * HitTestColor follows the visible one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Interfaces.Rendering;
using System.ComponentModel.Composition;

namespace Melnotro.Designer.PcbDrawing
{
	/// <summary>
	/// Интеллектуальный измеритель, рисующий Ось/Шкалу
	/// </summary>
	internal class AxisScaleItemRenderer : DimensionItemRendererBase
	{
		#region Внутренние свойства

		/// <summary>
		/// Filled through [Import] rather than the constructor; used to resolve label settings,
		/// measure and draw labels, and convert 1 mm of label padding to points.
		/// </summary>
		[Import] private DimensionValueTextRenderingHelper dimensionValueTextRenderingHelper;
		[Import] IMeasurementUnitsService measurementUnitsService;

		/// <summary>
		/// controlPoints holds the three handles exposed through ControlPoints;
		/// internalControlPoints holds all five points in GetControlPoints order: control point,
		/// start, end, start of tick line, end of tick line, and indices 3 and 4 bound the drawn
		/// scale.
		/// </summary>
		private ControlPointData[] controlPoints;
		private Point[] internalControlPoints;

		/// <summary>
		/// Every subscription here has a matching removal in Dispose; document-level events only
		/// invalidate, while item property changes rebuild geometry.
		/// </summary>
		public AxisScaleItemRenderer(AxisScaleDocumentItem axisScale, IDrawingPageRenderer pageRenderer) : base(axisScale, pageRenderer)
		{
			this.AxisScale = axisScale;
			axisScale.FixingDirection += FixingDirection;
			axisScale.PropertyChanged += AxisScalePropertyChanged;
			axisScale.Document.DocumentOptionsChanged += Document_DocumentOptionsChanged;
			axisScale.Document.PropertyChanged += Document_PropertyChanged;
		}

		void Document_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Of the document's property changes, only the measurement system triggers a redraw
			// here.
			if (e.PropertyName == "MeasurementSystem")
				Invalidate();
		}

		void Document_DocumentOptionsChanged(object sender, PropertyChangedEventArgs e)
		{
			Invalidate();
		}

		public override void OnRendererInitialized()
		{
			// Computes the cached points as soon as the renderer is ready, so rendering can index
			// internalControlPoints[3] and [4].
			OnGeometryChanged(true);
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);

			if (disposing && this.AxisScale != null)
			{
				this.AxisScale.PropertyChanged -= this.AxisScalePropertyChanged;
				this.AxisScale.FixingDirection -= FixingDirection;
				this.AxisScale.Document.DocumentOptionsChanged -= Document_DocumentOptionsChanged;
				this.AxisScale.Document.PropertyChanged -= Document_PropertyChanged;
			}
		}

		private Vector FixingDirection()
		{
			// Only the global control, start and end points are used; line points and shifts are
			// discarded.
			SnapAnchorService.GetLinearDimensionPoints(AxisScale, PageRenderer, out var globalControlPoint, out var globalStart, out var globalEnd,
				out _, out _, out var startShift, out var endShift);
			return AxisScale.GetExtensionLineDirection((Vector)globalStart, (Vector)globalEnd, (Vector)globalControlPoint);
		}

		#endregion

		public override DrawingDocumentItem DrawingItem => AxisScale;
		public AxisScaleDocumentItem AxisScale { get; private set; }

		public override void OnGeometryChanged(bool invalidate)
		{
			// Refreshes the cached control points, then moves ControlLocation to the top-left of
			// the anchor bounds.
			base.OnGeometryChanged(invalidate);
			UpdateControlPoints();
			UpdateControlLocation();
		}

		private void Render(PageCoordsAdapterDrawingContextWrapper context, StreamGeometryWrapper linesStream,
			LineStyle dimensionLinesStyle, Color valueColor, Color toleranceColor)
		{
			var lineDirection = GetLinesDirection();
			// Tick spacing in page units: LineGrid 5 on a board view with scale 2 puts ticks 10
			// apart, while DrawTexts still labels them 0, 5, 10.
			var dist = AxisScale.LineGrid * GetScale();
			var vLinesPoints = DrawLines(linesStream, dist, AxisScale.LineGap, lineDirection);
			// Minor ticks are drawn only when ShowAdditionalLines is true. They are half the
			// length of the main ticks. Their spacing is the main spacing divided by
			// AdditionalLineNumber + 1, so 3 gives four sub-intervals per grid step.
			if (AxisScale.ShowAdditionalLines)
			{
				var hLinesPoints = DrawLines(linesStream, dist / (AxisScale.AdditionalLineNumber + 1), AxisScale.LineGap / 2, lineDirection);
			}

			// All tick figures, major and minor, are stroked in one call before the labels, so
			// labels paint over the ticks.
			linesStream.Draw(dimensionLinesStyle);
			DrawTexts(context, vLinesPoints, lineDirection, valueColor, toleranceColor);
		}

		/// <summary>
		/// Labels carry no tolerance, prefix, suffix or extra text; units, precisions, dual units
		/// and fonts come from the item or the document defaults, as its Use... flags select.
		/// </summary>
		private DimensionValueTextRenderingHelper.DrawParameters GetDimensionDrawParameters(double value) => new DimensionValueTextRenderingHelper.DrawParameters
		{
			Value = value,
			Precision = dimensionValueTextRenderingHelper.GetEffectivePrimaryUnionPrecision(AxisScale.ValuePrecision, AxisScale.Document),
			Prefix = "",
			Suffix = "",
			Unit = dimensionValueTextRenderingHelper.GetEffectvePrimaryUnits(AxisScale.Units, AxisScale.UseDocumentUnits, AxisScale.Document),
			ShowUnits = AxisScale.ShowUnitNames,
			ToleranceType = DimensionToleranceType.None,
			PositiveTolerance = 0,
			NegativeTolerance = 0,
			TolerancePrecision = 0,
			ShowDuals = AxisScale.ShowDualUnits,
			DualUnit = dimensionValueTextRenderingHelper.GetEffectveDualUnits(AxisScale.DualUnits, AxisScale.UseDocumentDualUnits, AxisScale.Document),
			DualPrecision = dimensionValueTextRenderingHelper.GetEffectiveDualUnionPrecision(AxisScale.DualValuePrecision, AxisScale.Document),
			DualTolerancePrecision = 0,
			ShowAdditionalText = false, AdditionalText = "", Separator = AxisScale.Document.DocumentOptions.DecimalSeparator,
			Font = dimensionValueTextRenderingHelper.GetEffectiveFontStyle(AxisScale.FontStyle, AxisScale.UseDocumentFont, AxisScale.Document),
			ToleranceFont = dimensionValueTextRenderingHelper.GetEffectiveFontStyle(AxisScale.ToleranceFontStyle, AxisScale.ToleranceUseDocumentFont, AxisScale.Document),
			RemoveLeadingZeros = false
		};

		/// <summary>
		/// 1.0 unless the start anchor is snapped to a page item that is a BoardViewBase, whose
		/// EffectiveScaleValue is used; a missing item or another item type also gives 1.0.
		/// </summary>
		private double GetScale() =>
			AxisScale?.StartAnchor.AnchorType == SnapAnchorType.Snap
				? (PageRenderer.Page.Items.FirstOrDefault(i => i.Id == AxisScale.StartAnchor.SnapTargetItemId) as BoardViewBase)
					?.EffectiveScaleValue ?? 1.0
				: 1.0;

		private Vector GetDirection(out bool isVertical)
		{
			// Runs from point 3 to point 4; the Y component must exceed X to count as vertical, so
			// (0.6, 0.8) is vertical and an exact diagonal is horizontal.
			var direction = this.internalControlPoints[4] - this.internalControlPoints[3];
			direction.Normalize();
			isVertical = Math.Abs(direction.Y) > Math.Abs(direction.X);
			return direction;
		}

		private Vector GetLinesDirection()
		{
			// Each vector runs from an anchor point to the matching end of the tick line, so its
			// direction is the side the ticks grow toward.
			var revertedWidthVector = this.internalControlPoints[3] - this.internalControlPoints[1];
			var revertedHeightVector = this.internalControlPoints[4] - this.internalControlPoints[2];

			if (revertedWidthVector.Length > 0 && revertedHeightVector.Length > 0)
			{
				revertedWidthVector.Normalize();
				revertedHeightVector.Normalize();
				// Both vectors count only when SameDirection reports them aligned; otherwise
				// control falls through to the perpendicular fallback.
				if (revertedWidthVector.SameDirection(revertedHeightVector))
					return revertedWidthVector;
			}
			else if (revertedWidthVector.Length > 0 || revertedHeightVector.Length > 0)
			{
				var r = revertedWidthVector.Length > 0 ? revertedWidthVector : revertedHeightVector;
				r.Normalize();
				return r;
			}
			// With both vectors zero or not aligned, ticks run perpendicular to the scale, its
			// direction turned a quarter turn the other way from counter-clockwise.
			return GetDirection(out _).RotateCounterClockwise(-Math.PI / 2);
		}

		private Vector GetTextDirection()
		{
			// Text runs along the scale; a vertical scale turns it a quarter turn
			// counter-clockwise, and RotateText turns it a quarter turn back.
			var direction = GetDirection(out var isVertical);
			if (isVertical)
				direction = direction.RotateCounterClockwise(Math.PI / 2);

			if (this.AxisScale.RotateText)
				direction = direction.RotateCounterClockwise(-Math.PI / 2);
			return direction;
		}

		private Point[] DrawLines(StreamGeometryWrapper linesStream, double distance, double lineLength, Vector lineDirection)
		{
			var startPoint = this.internalControlPoints[3];
			var distanceVector = this.internalControlPoints[4] - startPoint;
			// Truncated count plus one tick: length 23 at spacing 5 gives 5 ticks at 0, 5, 10, 15
			// and 20, so the last tick lands on point 4 only for exact multiples; zero or negative
			// spacing gives one tick at the start.
			var count = distance <= 0 ? 1 : Convert.ToInt32(Math.Truncate(distanceVector.Length / distance) + 1);
			var points = new Point[count];
			distanceVector.Normalize();
			distanceVector = distanceVector * distance;
			var mainStart = startPoint;
			var mainEnd = startPoint + lineDirection * lineLength;
			for (var i = 0; i < count; i++)
			{
				// The outer end of each tick is returned so DrawTexts can place the labels there.
				points[i] = mainEnd;
				linesStream.BeginFigure(mainStart);
				linesStream.LineTo(mainEnd);
				mainStart += distanceVector;
				mainEnd += distanceVector;
			}
			return points;
		}

		private void DrawTexts(PageCoordsAdapterDrawingContextWrapper context, Point[] points, Vector lineDirection, Color valueColor, Color toleranceColor)
		{
			GetDirection(out var isVertical);
			// RotateText flips the orientation used for the offset, so the text's extent along the
			// tick direction chooses width or height.
			isVertical ^= this.AxisScale.RotateText;
			var direction = GetTextDirection();
			// Adding this 1 mm before halving puts the label centre half its width plus 0.5 mm
			// beyond the tick end.
			var rightPadding = this.measurementUnitsService.MmsToPoints(1);
			var value = 0.0;
			for (var i = 0; i < points.Length; i++)
			{
				var parameters = GetDimensionDrawParameters(value);
				var size = this.dimensionValueTextRenderingHelper.MeasureDimension(parameters, out _, out _, out _);
				var shift = isVertical
					? lineDirection * (size.X + rightPadding) / 2
					: lineDirection * size.Y / 2;
				var location = points[i].ToVector() + shift;

				dimensionValueTextRenderingHelper.DrawDimension(context, parameters, location, direction, false, valueColor, toleranceColor);

				// Labels advance by raw LineGrid and start at zero, independent of the board scale
				// used for spacing.
				value += AxisScale.LineGrid;
			}
		}

		private Color GetSemiTransparent(Color orig)
		{
			// Greys the colour with luminance weights and halves the alpha; opaque pure red (255,
			// 0, 0) becomes grey 54 at alpha 127.
			var bw = (byte)(0.2126 * orig.R + 0.7152 * orig.G + 0.0722 * orig.B);
			return Color.FromArgb((byte)(orig.A / 2), bw, bw, bw);
		}

		public override void RenderToWrapper(DrawingContextWrapper wrapper)
		{
			var pageCoordsWrapper = wrapper.GetInPageCoordsWrapper(this.PageRenderer, this.ComponentCompositionService);
			var linesStream = wrapper.CreatePageCoordsStreamGeometry(this.PageRenderer);
			var dimensionLinesStyle = this.AxisScale.DimensionLineStyle;
			var valueColor = AxisScale.TextColor;
			if (AxisScale.HasBrokenSnaps)
			{
				// With broken snaps nothing is exported; on screen the style is cloned so the
				// item's own style keeps its colour.
				if (pageCoordsWrapper.IsExport)
					return;
				dimensionLinesStyle = dimensionLinesStyle.Clone();
				dimensionLinesStyle.Color = GetSemiTransparent(dimensionLinesStyle.Color);
				valueColor = GetSemiTransparent(valueColor);
			}

			Render(pageCoordsWrapper, linesStream, dimensionLinesStyle, valueColor, AxisScale.ToleranceTextColor);

			// On screen only, the same geometry is drawn again at thickness 15 with HitTestColor
			// for lines, values and tolerances, using a fresh stream since the first was already
			// drawn.
			if (pageCoordsWrapper.IsScreen)
			{
				var linesStream2 = wrapper.CreatePageCoordsStreamGeometry(this.PageRenderer);
				Render(pageCoordsWrapper, linesStream2, new LineStyle { Color = HitTestColor, Thickness = 15 }, HitTestColor, HitTestColor);
			}
		}

		private void UpdateControlLocation()
		{
			var bounds = this.GetBounds();
			this.ControlLocation = bounds.TopLeft;
		}

		private void AxisScalePropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			OnGeometryChanged(true);
		}

		protected override void UpdateControlPoints()
		{
			this.internalControlPoints = GetControlPoints().ToArray();
			// Only the first three points become handles, and handle 0 is hidden; points 3 and 4
			// stay internal for drawing.
			this.controlPoints = new[]
			{
				new ControlPointData { Index = 0, Location = this.internalControlPoints[0], IsHidden = true },
				new ControlPointData { Index = 1, Location = this.internalControlPoints[1] },
				new ControlPointData { Index = 2, Location = this.internalControlPoints[2] },
			};
			// Raised after both caches are updated so listeners read the new points.
			OnControlPointsChanged();
		}

		private IEnumerable<Point> GetControlPoints()
		{
			SnapAnchorService.GetLinearDimensionPoints(AxisScale, PageRenderer, out var globalControlPoint, out var globalStart, out var globalEnd,
				out var globalStartLines, out var globalEndLines, out var startShift, out var endShift);
			// The yield order defines the internalControlPoints indices the drawing code relies
			// on.
			yield return globalControlPoint;
			yield return globalStart;
			yield return globalEnd;
			yield return globalStartLines;
			yield return globalEndLines;
		}
		/// <summary>
		/// ToArray returns a new array on each read, so replacing its entries leaves the cache
		/// untouched.
		/// </summary>
		public override ControlPointData[] ControlPoints => this.controlPoints.ToArray();

		public override void ApplyControlPointLocations(ControlPointData[] points)
		{
			// Нельзя перемещать snap'ы на плату
		}

		private Rect CalculateBoundsImpl()
		{
			var startAnchors = SnapAnchorService.GetAnchorPointsOnPageAsVector(AxisScale.StartAnchor, this.PageRenderer).ToArray();
			Vector start, end;
			// A start anchor giving two or more points supplies both corners; otherwise the end
			// anchor's first point is the second corner.
			if(startAnchors.Length > 1)
			{
				start = startAnchors[0];
				end = startAnchors[1];
			}
			else
			{
				start = startAnchors[0];
				end = SnapAnchorService.GetAnchorPointsOnPageAsVector(AxisScale.EndAnchor, this.PageRenderer).First();
			}
			return new Rect((Point)start, (Point)end);
		}

		public override Rect GetBounds()
		{
			try
			{
				return CalculateBoundsImpl();
			}
			catch (Exception)
			{
				return new Rect();
			}
		}

		public override SelectionIndicatorPrimitive[] SelectionIndicators
		{
			get
			{
				SnapAnchorService.GetLinearDimensionPoints(AxisScale, PageRenderer, out var globalControlPoint, out var globalStart, out var globalEnd,
					out var globalStartLines, out var globalEndLines, out _, out _);
				// Three segments: the tick baseline and the two extension lines from the anchor
				// points to it.
				return new[]
				{
					new SelectionIndicatorPrimitive{Points = new[]{globalStartLines, globalEndLines}},
					new SelectionIndicatorPrimitive{Points = new[]{globalStart, globalStartLines}},
					new SelectionIndicatorPrimitive{Points = new[]{globalEnd, globalEndLines}},
				};
			}
		}

		/// <summary>
		/// Игнорирует HasBrokenSnaps.
		/// </summary>
		public override bool IsSnappedToItem(int itemId)
		{
			var startAnchor = AxisScale.StartAnchor;
			// A snap on either anchor to the given item counts, whatever HasBrokenSnaps says.
			if (startAnchor.AnchorType == SnapAnchorType.Snap && startAnchor.SnapTargetItemId == itemId)
				return true;
			var endAnchor = AxisScale.EndAnchor;
			if (endAnchor.AnchorType == SnapAnchorType.Snap && endAnchor.SnapTargetItemId == itemId)
				return true;
			return false;
		}

		protected SnapAnchorBindingResult CheckBrokenAnchor(SnapAnchor anchor)
		{
			var res = SnapAnchorService.BindSnapAnchor(this.PageRenderer, anchor);
			// A NotFound binding marks the item broken, clears Found and sets Updated so the
			// caller sees a change.
			if ((res & SnapAnchorBindingResult.NotFound) == SnapAnchorBindingResult.NotFound)
			{
				AxisScale.HasBrokenSnaps = true;
				res &= ~SnapAnchorBindingResult.Found;
				res |= SnapAnchorBindingResult.Updated;
			}
			return res;
		}

		public override SnapAnchorBindingResult CheckBrokenSnaps()
		{
			// Reset first so the flag reflects this check alone; both anchors are always checked
			// before the results are combined.
			AxisScale.HasBrokenSnaps = false;

			var startChanged = CheckBrokenAnchor(AxisScale.StartAnchor);
			var endChanged = CheckBrokenAnchor(AxisScale.EndAnchor);

			return startChanged | endChanged;
		}

		public override void OnSnappingTargetGeometryChanged()
		{
			var anchorPoints = SnapAnchorService.GetAnchorPointsOnPageAsVector(AxisScale.EndAnchor, this.PageRenderer).ToArray();
			// Re-pins the end anchor to whichever of the first two target points lies nearer its
			// previous point; with a single point it takes that one.
			if (anchorPoints.Length > 1
				&& (anchorPoints[1] - (Vector)AxisScale.EndAnchor.AnchorPoint).LengthSquared < (anchorPoints[0] - (Vector)AxisScale.EndAnchor.AnchorPoint).LengthSquared)
				AxisScale.EndAnchor.AnchorPoint = (Point)anchorPoints[1];
			else
				AxisScale.EndAnchor.AnchorPoint = (Point)anchorPoints[0];
			// Anchors moved, so control points and location are rebuilt and the item redrawn.
			OnGeometryChanged(true);
		}
	}
}
