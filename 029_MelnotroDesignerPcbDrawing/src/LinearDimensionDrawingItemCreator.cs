/*
 * Builds a new linear dimension from a series of left clicks, driven by the CreationState machine.
 * The first click on a snap adds the item to the page. A point snap there gives two coincident
 * anchors, and a line gives its two ends. Later clicks pick point-to-point, point-to-line or
 * line-to-parallel-line from how many anchors the snap yields and whether the stored anchors
 * coincide. Mouse moves highlight acceptable snaps and drag the reference point, which is kept
 * relative to the end anchor's page position.
 */
using System;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using Vector3 = System.Numerics.Vector3;

using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Commands;
using Melnotro.Designer.PcbDrawing.Implementation.Editing;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;
using Melnotro.Designer.PcbDrawing.Interfaces.Rendering;

namespace Melnotro.Designer.PcbDrawing
{
	internal class LinearDimensionDrawingItemCreator : CreationEditingModeHandler
	{
		private LinearDimensionDocumentItem Dimension => (LinearDimensionDocumentItem)Item;

		[Import]
		private ISnapHighlightingService snapHighlightingService;

		/// <summary>
		/// Only moves forward, and the enum order matters because states are compared with &gt;=.
		/// </summary>
		private CreationState creationState;

		public override void OnEndEditImpl(bool cancel)
		{
			if (!cancel)
				Dimension.FixDirection();
			base.OnEndEditImpl(cancel);
		}

		/// <summary>
		/// Anchor points closer than this count as coincident, meaning a single point was picked
		/// rather than the two ends of a line.
		/// </summary>
		const double Threshold = 0.0001;


		[Import]
		private ISnapAnchorService snapAnchorService;

		private enum CreationState
		{
			Start = 0,
			FirstAnchorSelected,
			SecondAnchorSelected,
			Finish
		}

		/// <summary>
		/// Accepts parallel or antiparallel directions: (1, 0, 0) and (-2, 0, 0) give |dot| 1 and
		/// pass, while (1, 0, 0) and (1, 1, 0) give 1 - 0.707 ≈ 0.29 and fail. A zero vector
		/// normalizes to NaN, so the comparison is false and the check passes.
		/// </summary>
		private bool SetDimensionBetweenLineAndLinePossible(Vector3 direction1, Vector3 direction2)
		{
			var dirNorm1 = Vector3.Normalize(direction1);
			var dirNorm2 = Vector3.Normalize(direction2);

			if (1 - Math.Abs(Vector3.Dot(dirNorm1, dirNorm2)) > 1e-6)
				return false;
			return true;
		}

		private Vector3 AnchorPointsDirection3D()
		{
			var d = Dimension.EndAnchor.AnchorPoint - Dimension.StartAnchor.AnchorPoint;
			return new Vector3((float)d.X, (float)d.Y, (float)(Dimension.EndAnchor.AnchorPointZ - Dimension.StartAnchor.AnchorPointZ));
		}

		/// <summary>
		/// Succeeds only for a line parallel to the current start-to-end direction. The given start
		/// and the line's first point then become the anchors, and the line's unit direction
		/// becomes the extension direction; otherwise nothing changes.
		/// </summary>
		private bool SetDimensionBetweenLineAndLine(SnapAnchor start, SnapAnchor snap0, SnapAnchor snap1)
		{
			var line1Dir = snap1.AnchorPoint - snap0.AnchorPoint;
			if (!SetDimensionBetweenLineAndLinePossible(AnchorPointsDirection3D(), new Vector3((float)line1Dir.X, (float)line1Dir.Y, (float)(snap1.AnchorPointZ - snap0.AnchorPointZ))))
				return false;

			Dimension.StartAnchor = start;
			Dimension.EndAnchor = snap0;

			line1Dir.Normalize();
			Dimension.ExtensionsDirection = line1Dir;
			return true;
		}

		/// <summary>
		/// direction is a struct copy, so normalizing it leaves the caller's vector untouched.
		/// </summary>
		private void SetDimensionBetweenPointAndLine(SnapAnchor start, SnapAnchor end, Vector direction)
		{
			Dimension.StartAnchor = start;
			Dimension.EndAnchor = end;
			direction.Normalize();
			Dimension.ExtensionsDirection = direction;
		}

		private void SetDimensionBetweenPointAndPoint(SnapAnchor dimensionAnchor)
		{
			Dimension.EndAnchor = dimensionAnchor;
		}

		/// <summary>
		/// parameters must be a boxed bool; null or any other type throws on the cast.
		/// </summary>
		protected override ISnapFilters GetMovingSnapFilters(object parameters)
		{
			return new LinearDimensionSnapFilters(EditingData, (bool)parameters);
		}

		/// <summary>
		/// Maps the anchor's page point to a window point and snaps there again. The result is
		/// returned only when it is a single snap designated as a component reference; otherwise
		/// null.
		/// </summary>
		private SnapAnchor TryFindConnectionPointAnchor(SnapAnchor anchor, DrawingHitTestResult baseHit)
		{
			var anchorPointOnPage = baseHit.PageRenderer.PointOnPageToCanvas(anchor.AnchorPoint);
			var anchorScreenPoint = baseHit.PageRenderer.CanvasPointToWindowPoint(anchorPointOnPage);

			var result = EditingData.UI.HitTest(anchorScreenPoint, DrawingHitTestOptions.PagesOnly);

			var position = SnapManager.GetSnapPosition(anchorScreenPoint.ToVector(), result, GetMovingSnapFilters(true));
			var snapAnchors = position.SafeGetDimensionAnchors();

			if (snapAnchors.Length == 1 && snapAnchors[0].AnchorType == SnapAnchorType.Snap
				&& snapAnchors[0].Snap.SnapDesignation == DrawingSnapDesignation.ComponentReference)
			{
				return snapAnchors[0];
			}

			return null;
		}

		/// <summary>
		/// In harness documents whose first anchor is a line, both anchors are replaced by the
		/// component-reference anchors found at each end. If either end has none, the array is left
		/// as it was.
		/// </summary>
		private void CheckHarnessBundle(ref SnapAnchor[] anchors, DrawingHitTestResult baseHit)
		{
			if (!Item.Document.DocumentKind.IsHarnessDocument())
				return;

			if (anchors[0].Snap.SnapType != DrawingSnapType.Line)
				return;
			var startAnchor = TryFindConnectionPointAnchor(anchors[0], baseHit);

			if (startAnchor == null)
				return;

			var endAnchor = TryFindConnectionPointAnchor(anchors[1], baseHit);

			if (endAnchor == null)
				return;

			anchors = new[] { startAnchor, endAnchor };
		}

		public override bool OnLeftMouseButtonDown(Point cursorLocationInWindow)
		{
			var hit = EditingData.UI.HitTest(cursorLocationInWindow, DrawingHitTestOptions.PagesOnly);
			var page = hit.Page;

			// Clicking where the item cannot be placed, or where no anchor is found, cancels the
			// creation.
			if (!page.IsTargetPageValidForItem(Item))
			{
				Editor.OnEndEdit(true);
				return true;
			}

			// The filter flag is true in Start and FirstAnchorSelected and false afterwards.
			var snapPosition = SnapManager.GetSnapPosition(cursorLocationInWindow.ToVector(), hit, GetMovingSnapFilters(creationState == CreationState.Start || creationState == CreationState.FirstAnchorSelected));
			var anchors = snapPosition.SafeGetDimensionAnchors();

			if (anchors == null || !anchors.Any())
			{
				Editor.OnEndEdit(true);
				return true;
			}

			switch (creationState)
			{
				case CreationState.Start:
					// A first click on bare page stays in Start and does not add the item.
					if (anchors[0].AnchorType != SnapAnchorType.Snap)
						return true;

					page.Items.Add(Dimension);
					if (anchors.Length < 2)
					{
						Dimension.StartAnchor = anchors[0];
						Dimension.EndAnchor = Dimension.StartAnchor;
					}
					else
					{
						CheckHarnessBundle(ref anchors, hit);
						Dimension.StartAnchor = anchors[0];
						Dimension.EndAnchor = anchors[1];
					}
					creationState = CreationState.FirstAnchorSelected;
					Editor.RepeatCreationAfterThisFinishes = true;
					break;

				case CreationState.FirstAnchorSelected:
				case CreationState.SecondAnchorSelected:
				case CreationState.Finish:
					// One anchor: if the stored anchors are distinct (a line came first), a snap
					// gives point-to-line and a bare page point finishes. If they coincide (a
					// point came first), a bare page point is ignored and a snap gives
					// point-to-point.
					if (anchors.Length < 2)
					{
						if ((Dimension.StartAnchor.AnchorPoint - Dimension.EndAnchor.AnchorPoint).Length > Threshold)
						{
							if (anchors[0].AnchorType == SnapAnchorType.Snap)
							{
								SetDimensionBetweenPointAndLine(anchors[0], Dimension.EndAnchor, Dimension.EndAnchor.AnchorPoint - Dimension.StartAnchor.AnchorPoint);
								creationState = CreationState.SecondAnchorSelected;
							}
							else
							{
								creationState = CreationState.Finish;
							}
						}
						else
						{
							if (anchors[0].AnchorType == SnapAnchorType.PointOnPage)
								return true;
							SetDimensionBetweenPointAndPoint(anchors[0]);
							creationState = CreationState.SecondAnchorSelected;
						}
					}
					else if (Dimension.StartAnchor.Snap.IsEqual(anchors[0].Snap))
					{
						// Reached when the clicked snap equals the start anchor's snap.
						creationState = CreationState.Finish;
					}
					else if ((Dimension.StartAnchor.AnchorPoint - Dimension.EndAnchor.AnchorPoint).Length > Threshold)
					{
						// Line then line: a parallel second line measures the gap, with the
						// reference point at the click relative to the new end anchor; a
						// non-parallel line finishes.
						if (SetDimensionBetweenLineAndLine(Dimension.EndAnchor, anchors[0], anchors[1]))
						{
							var anchorOnPage = snapAnchorService.GetAnchorPointsOnPageAsVector(Dimension.EndAnchor, hit.PageRenderer);
							Dimension.DimensionReferencePoint = (Point)(snapPosition.SnapPosition - anchorOnPage.First());
							creationState = CreationState.SecondAnchorSelected;
						}
						else
						{
							creationState = CreationState.Finish;
						}
					}
					else
					{
						// Point then line: the start point stays, the line's second end becomes
						// the end anchor, and the line sets the extension direction.
						SetDimensionBetweenPointAndLine(Dimension.StartAnchor, anchors[1], anchors[1].AnchorPoint - anchors[0].AnchorPoint);
						creationState = CreationState.SecondAnchorSelected;
					}

					// Ends with cancel false, so the dimension is committed and OnEndEditImpl runs
					// FixDirection.
					if (creationState >= CreationState.Finish)
					{
						EditingData.UI.Editing.HighlightedItems = null;
						Editor.OnEndEdit(false);
					}
					break;
			}

			return true;
		}

		public override bool OnMouseMove(Point cursorLocationInWindow)
		{
			var hit = EditingData.UI.HitTest(cursorLocationInWindow, DrawingHitTestOptions.PagesOnly);
			var page = hit.Page;
			if (!page.IsTargetPageValidForItem(Item))
				return false;

			ISnapManagerPositionResult snapPosition = null;
			DrawingSnapPrimitive snapPrimitive = null;
			switch (creationState)
			{
				case CreationState.Start:
				case CreationState.FirstAnchorSelected:
					snapPosition = SnapManager.GetSnapPosition(cursorLocationInWindow.ToVector(), hit, GetMovingSnapFilters(true));
					snapPrimitive = snapPosition.GetAsItemRendererSnapProviderResult()?.ExtendedResult;
					// goto case jumps to the shared Finish code. In Finish itself both locals stay
					// null, so the highlight clears and the reference point follows the raw page
					// point.
					goto case CreationState.Finish;

				case CreationState.SecondAnchorSelected:
					snapPosition = SnapManager.GetSnapPosition(cursorLocationInWindow.ToVector(), hit, GetMovingSnapFilters(false));
					goto case CreationState.Finish;

				case CreationState.Finish:
					// While in FirstAnchorSelected, a line is highlighted only if it is parallel
					// to the stored start-to-end direction, matching what
					// SetDimensionBetweenLineAndLine accepts.
					if (snapPrimitive != null
						&& (creationState != CreationState.FirstAnchorSelected
							|| snapPrimitive.SnapType != DrawingSnapType.Line
							|| SetDimensionBetweenLineAndLinePossible(AnchorPointsDirection3D(), new Vector3(
									(float)(snapPrimitive.Points[1].X - snapPrimitive.Points[0].X),
									(float)(snapPrimitive.Points[1].Y - snapPrimitive.Points[0].Y),
									(float)(snapPrimitive.PointsZ[1] - snapPrimitive.PointsZ[0])))))
					{
						snapHighlightingService.HighlightSnaps(EditingData.UI.Editing, page, new[] { snapPrimitive });
					}
					else
					{
						EditingData.UI.Editing.HighlightedItems = null;
					}
					// Skipped while the anchors coincide, including right after InitializeNewItem,
					// where both sit at the same placeholder point.
					if ((Dimension.EndAnchor.AnchorPoint - Dimension.StartAnchor.AnchorPoint).Length > Threshold)
					{
						var startPoint = snapAnchorService.GetAnchorPointsOnPageAsVector(Dimension.EndAnchor, EditingData.UI.GetPageRenderer(page));
						var endPoint = snapPosition != null ? snapPosition.SnapPosition : hit.PointOnPage.ToVector();
						Dimension.DimensionReferencePoint = endPoint.ToWindowsPoint() - startPoint.First();
					}
					break;

				default:
					throw new ArgumentOutOfRangeException();
			}

			return true;
		}

		public override bool OnLeftMouseButtonUp(Point cursorLocationInWindow)
		{
			if (creationState >= CreationState.SecondAnchorSelected)
				EditingData.UI.Editing.HighlightedItems = null;
			return false;
		}
	}
}
