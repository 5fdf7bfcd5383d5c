/*
 * Renders a surface finish sign placed at a free point or bound to a snap anchor, optionally with
 * a leader. OnGeometryChanged recomputes all layout state and is rerun on initialization, item
 * property changes, line style option changes, project notifications and snap target changes.
 * Render, the control points, the selection indicators and the control point hit test only read
 * that stored state. The leader strategy is created in OnRendererInitialized, which must precede
 * any recompute that lays out a leader.
 */
#region

using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.SpecialSigns.SurfaceFinish.SymbolRendering;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.SpecialSigns;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.SpecialSigns.SurfaceFinish;
using Melnotro.Designer.PcbDrawing.Interfaces.Rendering;

#endregion

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.SpecialSigns.SurfaceFinish
{
	internal class SurfaceFinishItemRenderer : DrawingItemRendererBase, IControlPointLocatorProvider
	{
		#region dependencies

		private ExtensionLineRenderStrategy extensionLineRenderStrategy;
		private IExtendedSymbolRenderStrategy extendedSymbolRenderStrategy;
		private IExtendedSymbolRenderStrategy allowDifferentRequirementsRenderer;
		private LeaderRenderStrategy leaderRenderStrategy;

		#endregion

		#region private fields

		private readonly BaseSymbolRenderStrategy baseSymbolRenderStrategy = new BaseSymbolRenderStrategy();
		private readonly TextAttributesRenderStrategy textAttributesRenderStrategy = new TextAttributesRenderStrategy();
		/// <summary>
		/// Offset of the symbol base from the location point along the direction, by half a line
		/// thickness; set in UpdateLinesThickness.
		/// </summary>
		private Vector baseSymbolShift;
		/// <summary>
		/// Unit direction the symbol faces; BaseSymbolRenderStrategy.Normal means unrotated, any
		/// other value makes rendering and hit testing rotate around the symbol base point.
		/// </summary>
		private Vector direction;

		#endregion
		
		private static readonly Vector EmptyVector = new Vector(0.0, 0.0);
		
		#region own properties

		/// <summary>
		/// Union of text, base symbol and allow-different-requirements bounds in unrotated symbol
		/// layout, or Rect.Empty.
		/// </summary>
		private Rect bounds;
		public override DrawingDocumentItem DrawingItem => SurfaceFinish;

		public SurfaceFinishDocumentItem SurfaceFinish { get; set; }

		/// <summary>
		/// Index 0 sits at the shifted base point. Index 1 is the leader foot with a leader, or the
		/// base point moved along the direction by the symbol height when anchored; a free symbol
		/// has only index 0.
		/// </summary>
		public override ControlPointData[] ControlPoints
		{
			get
			{
				if (SurfaceFinish == null)
				{
					return null;
				}
				var basePoint = GetLocationPoint() + baseSymbolShift;
				var startPoint = new ControlPointData {Index = 0, Location = basePoint};
				return SurfaceFinish.WithLeader
					? new[]
					{
						startPoint,
						new ControlPointData {Index = 1, Location = leaderRenderStrategy.FootPosition}
					}
					: (SurfaceFinish.TargetAnchor != null && !direction.Equals(EmptyVector))
						? new[]
						{
							startPoint,
							new ControlPointData {Index = 1, Location = basePoint + direction * baseSymbolRenderStrategy.Height}
						}
						: new[] { startPoint };
			}
		}

		/// <summary>
		/// The bounds outline is rotated to match the drawn symbol unless the direction is Normal;
		/// with a leader, a second polyline through the leader's selection points is added.
		/// </summary>
		public override SelectionIndicatorPrimitive[] SelectionIndicators
		{
			get
			{
				return new[]
					{
						IsDirectionNormal
							? bounds.ToSelectionIndicator()
							: bounds.ToSelectionIndicator(p =>
								p.Rotate(SymbolRotationAngleInRadians, baseSymbolRenderStrategy.BasePoint))
					}.Concat(SurfaceFinish.WithLeader
						? new[] {leaderRenderStrategy.SelectionPoints.ToSelectionIndicator()}
						: Enumerable.Empty<SelectionIndicatorPrimitive>()).ToArray();
			}
		}

		private bool IsDirectionNormal => direction.Equals(BaseSymbolRenderStrategy.Normal);

		private double SymbolRotationAngleInRadians =>
			GeometryExtensions.ToRadians(Vector.AngleBetween(BaseSymbolRenderStrategy.Normal, direction));

		#endregion

		#region dependency initialization/deinitialization

		[Import]
		private ISnapAnchorService SnappingService { get; set; }

		[Import]
		private ITextCachingService TextCachingService { get; set; }
		
		[Import]
		private IArrowDrawingService ArrowDrawingService { get; set; }

		[Import]
		private ArcRenderingHelper ArcHelper { get; set; }
		#endregion


		/// <summary>
		/// The document options handler is attached here, the item and project handlers in
		/// OnRendererInitialized; Dispose detaches all three.
		/// </summary>
		public SurfaceFinishItemRenderer(SurfaceFinishDocumentItem surfaceFinish, IDrawingPageRenderer pageRenderer)
			: base(surfaceFinish, pageRenderer)
		{
			SurfaceFinish = surfaceFinish;
			SurfaceFinish.Document.DocumentOptionsChanged += Document_DocumentOptionsChanged;
		}
		
		public override void OnRendererInitialized()
		{
			base.OnRendererInitialized();
			leaderRenderStrategy = new LeaderRenderStrategy(PageRenderer, ArrowDrawingService);
			SurfaceFinish.PropertyChanged += SurfaceFinish_PropertyChanged;
			UI.OnProjectChangedNotificationReceived += UI_OnProjectChangedNotificationReceived;
			if (PageRenderer.DocumentInitialized)
			{
				OnGeometryChanged(true);
			}
		}

		public override void OnDocumentInitialized()
		{
			base.OnDocumentInitialized();
			OnGeometryChanged(true);
		}

		public override void RenderToWrapper(DrawingContextWrapper wrapper)
		{
			var context = wrapper.GetInPageCoordsWrapper(PageRenderer, ComponentCompositionService);
			Render(context);
		}

		public override Rect GetBounds()
		{
			return bounds;
		}

		private void UpdateBounds()
		{
			bounds = textAttributesRenderStrategy.Bounds.ExtendRect(baseSymbolRenderStrategy.Bounds)
				.ExtendRect((allowDifferentRequirementsRenderer as AllowDifferentRequirementsRenderStrategy)?.Bounds) ??
					Rect.Empty;
		}

		/// <summary>
		/// The steps depend on their order: direction and the extension line decide the symbol
		/// shift; text sizes feed the base symbol geometry, which places the texts, whose rack
		/// length sizes the rack; extended symbols use the base symbol; bounds need every part; the
		/// leader needs the bounds.
		/// </summary>
		public override void OnGeometryChanged(bool invalidate)
		{
			base.OnGeometryChanged(invalidate);
			var anchor = SnappingService.GetAnchorSnap(PageRenderer, SurfaceFinish.TargetAnchor);
			// An anchor that no longer resolves detaches the item and drops its leader, so it
			// falls back to its free point.
			if (anchor == null)
			{
				SurfaceFinish.TargetAnchor = null;
				SurfaceFinish.WithLeader = false;
			}

			var targetPoint = GetLocationPoint();
			// With a leader the symbol sits FrameShift away from the target while the arrow still
			// points at the target.
			var basePoint = SurfaceFinish.WithLeader ? targetPoint + SurfaceFinish.FrameShift : targetPoint;
			direction = BaseSymbolRenderStrategy.Normal;
			if (SurfaceFinish.TargetAnchor != null)
			{
				if (extensionLineRenderStrategy == null)
				{
					extensionLineRenderStrategy = new ExtensionLineRenderStrategy();
				}

				if (!SurfaceFinish.WithLeader)
				{
					UpdateDirection(anchor, targetPoint);
				}
				extensionLineRenderStrategy.Update(anchor, targetPoint,
					SurfaceFinish.ExtensionLinesGap, SurfaceFinish.ExtensionLinesOffset);
			}
			else
			{
				extensionLineRenderStrategy = null;
			}
			
			UpdateLinesThickness();
			textAttributesRenderStrategy.UpdateTextSizes(SurfaceFinish, TextCachingService);
			baseSymbolRenderStrategy.UpdateGeometry(textAttributesRenderStrategy, basePoint + baseSymbolShift,
				SurfaceFinish.SymbolLineStyle.Thickness);
			textAttributesRenderStrategy.UpdateTextLocations(baseSymbolRenderStrategy);
			baseSymbolRenderStrategy.UpdateRack(textAttributesRenderStrategy.RackLength);
			UpdateExtendedSurfaceFinishSymbols();
			UpdateBounds();
			if (SurfaceFinish.TargetAnchor != null && SurfaceFinish.WithLeader)
			{
				// Half the left branch length is how far the leader reaches beyond the bounds on
				// the arrow side.
				leaderRenderStrategy.Update(targetPoint, basePoint, bounds,
					baseSymbolRenderStrategy.LeftBranch.Length / 2.0);
			}

			OnControlPointsChanged();
			ControlLocation = baseSymbolRenderStrategy.BasePoint;
		}

		/// <summary>
		/// With no frame shift the direction is the unit left normal of the snap segment P0 minus
		/// P1; otherwise it points from the shifted point's projection on the snap toward that
		/// point.
		/// </summary>
		private void UpdateDirection(DrawingSnapPrimitive snap, Point locationPoint)
		{
			if (SurfaceFinish.WithLeader)
			{
				return;
			}
			if (SurfaceFinish.FrameShift.Equals(EmptyVector))
			{
				var n = (snap.Points[0] - snap.Points[1]).OrthogonalLeft();
				n.Normalize();
				direction = n;
				return;
			}
			var p = locationPoint + SurfaceFinish.FrameShift;
			var proj = SnappingService.GetSnapProjectionScreenPoint(p, snap);
			direction = p - proj;
			direction.Normalize();
		}

		/// <summary>
		/// Refreshes both line styles, then shifts the base by half a thickness along the
		/// direction, using the symbol line when an extension line exists and the extension line
		/// otherwise. Example: thickness 0.4 and unit direction d give a shift of 0.2·d.
		/// </summary>
		private void UpdateLinesThickness()
		{
			SurfaceFinish.ActualizeLineStyle(SurfaceFinish.SymbolLineStyle);
			SurfaceFinish.ActualizeLineStyle(SurfaceFinish.ExtensionLineStyle);
			var thickness = extensionLineRenderStrategy != null
				? SurfaceFinish.SymbolLineStyle.Thickness
				: SurfaceFinish.ExtensionLineStyle.Thickness;
			thickness /= 2;
			baseSymbolShift = direction * thickness;
		}

		/// <summary>
		/// AnyProcessPermitted removes the extended symbol, the two removal cases keep or replace
		/// it; the allow-different-requirements mark is used only on free items.
		/// </summary>
		private void UpdateExtendedSurfaceFinishSymbols()
		{
			switch (SurfaceFinish.Symbol)
			{
				case SurfaceFinishSymbol.AnyProcessPermitted:
					extendedSymbolRenderStrategy = null;
					break;
				case SurfaceFinishSymbol.MaterialShallBeRemoved:
					SetSymbolRenderStrategy(ref extendedSymbolRenderStrategy,
						() => new MaterialShallBeRemovedRenderStrategy(baseSymbolRenderStrategy));
					break;
				case SurfaceFinishSymbol.MaterialShallNotBeRemoved:
					SetSymbolRenderStrategy(ref extendedSymbolRenderStrategy,
						() => new MaterialShallNotBeRemovedRenderStrategy(baseSymbolRenderStrategy));
					break;
			}

			if (SurfaceFinish.AllowDifferentRequirements &&
			    SurfaceFinish.TargetAnchor == null)
			{
				SetSymbolRenderStrategy(ref allowDifferentRequirementsRenderer, () =>
					new AllowDifferentRequirementsRenderStrategy(ArcHelper, baseSymbolRenderStrategy));
			}
			else
			{
				allowDifferentRequirementsRenderer = null;
			}
		}

		/// <summary>
		/// The extension line is drawn unrotated first. A rotated symbol is drawn inside a rotate
		/// transform around its base point, popped in finally; the leader is drawn only in the
		/// unrotated branch.
		/// </summary>
		private void Render(PageCoordsAdapterDrawingContextWrapper context)
		{
			extensionLineRenderStrategy?.Draw(context, SurfaceFinish.ExtensionLineStyle);
			if (!direction.Equals(BaseSymbolRenderStrategy.Normal))
			{
				var rotationAngle = -Vector.AngleBetween(BaseSymbolRenderStrategy.Normal, direction);
				context.PushRotateTransform(rotationAngle, baseSymbolRenderStrategy.BasePoint.X, baseSymbolRenderStrategy.BasePoint.Y);
				try
				{
					RenderFullSymbol(context);
				}
				finally
				{
					context.PopTransform();
				}
			}
			else
			{
				if (SurfaceFinish.TargetAnchor != null && SurfaceFinish.WithLeader)
				{
					leaderRenderStrategy.Draw(context, SurfaceFinish.SymbolLineStyle, SurfaceFinish.ArrowStyle);
				}
				RenderFullSymbol(context);
			}
			
		}

		private void RenderFullSymbol(PageCoordsAdapterDrawingContextWrapper context)
		{
			baseSymbolRenderStrategy.Draw(context, SurfaceFinish.SymbolLineStyle);
			extendedSymbolRenderStrategy?.Draw(context, SurfaceFinish.SymbolLineStyle);
			textAttributesRenderStrategy.Draw(context, SurfaceFinish);
			allowDifferentRequirementsRenderer?.Draw(context, SurfaceFinish.SymbolLineStyle);
			// A transparent rectangle over the bounds is drawn last, so the drawn area covers the
			// full bounds.
			context.DrawRectangle(bounds, RenderingDefaults.TransparentLineStyle, RenderingDefaults.TransparentFill);
		}

		/// <summary>
		/// Free items use FreePoint; anchored ones use the anchor's middle point on the page.
		/// </summary>
		private Point GetLocationPoint()
		{
			if (SurfaceFinish.TargetAnchor == null)
			{
				return SurfaceFinish.FreePoint;
			}
			return SnappingService.GetAnchorMiddlePointOnPage(SurfaceFinish.TargetAnchor, PageRenderer);
		}

		/// <summary>
		/// Keeps and updates the current strategy when it is exactly of type T, otherwise replaces
		/// it with one from the factory; a null strategy is always replaced.
		/// </summary>
		private void SetSymbolRenderStrategy<T>(ref IExtendedSymbolRenderStrategy res, Func<T> factory)
			where T : IExtendedSymbolRenderStrategy
		{
			if (res?.GetType() == typeof(T))
			{
				res.Update(baseSymbolRenderStrategy);
				return;
			}
			res = factory.Invoke();
		}

		private void UI_OnProjectChangedNotificationReceived(object sender, DxpNotificationEventArgs e)
		{
			OnGeometryChanged(true);
		}

		private void SurfaceFinish_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			OnGeometryChanged(true);
		}

		private void Document_DocumentOptionsChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName != "LineStyleSettings")
			{
				return;
			}

			OnGeometryChanged(true);
		}

		public override void OnSnappingTargetGeometryChanged()
		{
			OnGeometryChanged(true);
		}

		/// <summary>
		/// Only a free item without a leader accepts a move, and only from a single location.
		/// Subtracting baseSymbolShift undoes the shift added in ControlPoints, so the point
		/// round-trips.
		/// </summary>
		public override void ApplyControlPointLocations(ControlPointData[] locations)
		{
			if (SurfaceFinish == null || SurfaceFinish.TargetAnchor != null ||
			    SurfaceFinish.WithLeader || locations.Length != 1)
			{
				return;
			}

			if (locations[0].Index == 0)
			{
				SurfaceFinish.FreePoint = locations[0].Location - baseSymbolShift;
			}
		}

		public override bool IsSnappedToItem(int itemId)
		{
			return (SurfaceFinish.TargetAnchor != null && SurfaceFinish.TargetAnchor.SnapTargetItemId == itemId);
		}

		public override SnapAnchorBindingResult CheckBrokenSnaps()
		{
			return SnappingService.BindSnapAnchor(PageRenderer, SurfaceFinish.TargetAnchor);
		}

		/// <summary>
		/// Clearing SurfaceFinish makes ControlPoints return null afterwards.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				UI.OnProjectChangedNotificationReceived -= UI_OnProjectChangedNotificationReceived;
				if (SurfaceFinish != null)
				{
					SurfaceFinish.PropertyChanged -= SurfaceFinish_PropertyChanged;
					SurfaceFinish.Document.DocumentOptionsChanged -= Document_DocumentOptionsChanged;
				}
				SurfaceFinish = null;
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The locator calls back into this renderer, so each query sees the current bounds and
		/// direction.
		/// </summary>
		public IControlPointLocator GetControlPointLocator()
		{
			return new ControlPointLocator(DetermineControlPoint);
		}

		/// <summary>
		/// A point is inside if it lies in the bounds while the direction is Normal, or after being
		/// rotated back by the symbol angle around the base point. Inside gives 1 for a leadered
		/// anchored item, else 0; outside also gives 0.
		/// </summary>
		private int? DetermineControlPoint(Point pointOnScreen)
		{
			var isContained =
				IsDirectionNormal && bounds.Contains(pointOnScreen) || bounds.Contains(
					pointOnScreen.Rotate(-SymbolRotationAngleInRadians, baseSymbolRenderStrategy.BasePoint));
			return isContained ? (SurfaceFinish.WithLeader && SurfaceFinish.TargetAnchor != null ? 1 : 0) : 0;
		}
	}
}
