/*
 * Lets the user drag one end of a linear dimension onto a new snap. Each mouse move snaps the
 * cursor, highlights the snap primitive it finds and passes the result to SetNewAnchor.
 * SetNewAnchor swaps in the dragged anchor, shifts the reference point so it stays in place and
 * rechecks broken snaps. All changes go through SetItemProperty and are committed as one command
 * transaction, or dropped, when editing ends.
 */
using System;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;

using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Commands;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Items;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;
using Melnotro.Designer.PcbDrawing.Interfaces.Rendering;

namespace Melnotro.Designer.PcbDrawing
{
	internal class LinearDimensionControlPointEditor : ConrtolPointDragEditingModeHandler
	{
		private LinearDimensionDocumentItem Dimension => (LinearDimensionDocumentItem)Item;

		[Import]
		private ISnapHighlightingService snapHighlightingService;

		[Import]
		private ISnapAnchorService snapAnchorService;

		private Vector[] GetAnchorLocation(SnapAnchor anchor)
		{
			return snapAnchorService.GetAnchorPointsOnPageAsVector(anchor, EditingData.Renderer.PageRenderer).ToArray();
		}

		protected override ISnapFilters GetMovingSnapFilters(object parameters = null)
		{
			return new LinearDimensionSnapFilters(EditingData, true);
		}

		private void SetNewAnchor(ISnapManagerPositionResult snapPosition)
		{
			SnapAnchor anchor = snapPosition.SafeGetDimensionAnchors()?.FirstOrDefault();
			if (anchor != null)
			{
				SnapAnchor start;
				SnapAnchor end;
				// Control point 1 moves the start anchor; any other index moves the end anchor.
				if (EditingData.MouseDraggingControlPointIndex == 1)
				{
					start = anchor;
					end = Dimension.EndAnchor;
				}
				else
				{
					start = Dimension.StartAnchor;
					end = anchor;
				}

				// When both anchors are the same line snap, the dimension measures that line. The
				// end not being dragged then becomes a point snap at the matching line endpoint
				// (second point for the end, first for the start), so the two anchors become
				// distinct.
				if (Dimension.StartAnchor.Equals(Dimension.EndAnchor) && Dimension.StartAnchor.AnchorType== SnapAnchorType.Snap && Dimension.StartAnchor.Snap?.SnapType == DrawingSnapType.Line)
				{
					var linePoint = Dimension.StartAnchor.Snap.Points;
					if (linePoint!=null && linePoint.Length==2)
					{
						var pointSnap=new DrawingSnapPrimitive()
						{
							GroupId = Dimension.StartAnchor.Snap.GroupId,
							ItemId = Dimension.StartAnchor.Snap.ItemId,
							SnapDesignation = Dimension.StartAnchor.Snap.SnapDesignation,
							SnapType = DrawingSnapType.Point,
							Points = new Point[1],
							PointsZ = new double[1]
						};
						var pointAnchor = new SnapAnchor()
						{
							AnchorType=SnapAnchorType.Snap,
							Snap=pointSnap,
							SnapTargetItemId=Dimension.StartAnchor.SnapTargetItemId
						};
						if (EditingData.MouseDraggingControlPointIndex == 1)
						{
							pointSnap.Points[0] = linePoint[1];
							end = pointAnchor;
						}
						else
						{
							pointSnap.Points[0] = linePoint[0];
							start = pointAnchor;
						}
					}
				}

				SetItemProperty(nameof(Dimension.StartAnchor), start);
				// Taken before EndAnchor is replaced, while Dimension.EndAnchor still gives the
				// old end. Old end (10, 0), new end (12, 0) and reference (0, 5) give an offset of
				// (-2, 0) and a reference of (-2, 5), which stays at page (10, 5).
				var adjOffset = GetAnchorLocation(Dimension.EndAnchor).First() - GetAnchorLocation(end).First();

				SetItemProperty(nameof(Dimension.EndAnchor), end);
				SetItemProperty(nameof(Dimension.DimensionReferencePoint), Dimension.DimensionReferencePoint + adjOffset);

				EditingData.Renderer.CheckBrokenSnaps();
			}
		}

		public override bool OnMouseMove(Point cursorLocationInWindow)
		{
			var result = EditingData.UI.HitTest(cursorLocationInWindow, DrawingHitTestOptions.None);
			if (!result.IsTargetPageValidForItem(Item))
				return false;

			var snapPosition = SnapManager.GetSnapPosition(cursorLocationInWindow.ToVector(), result, GetMovingSnapFilters());
			var snapPrimitive = snapPosition.GetAsItemRendererSnapProviderResult()?.ExtendedResult;
			// With no snap primitive under the cursor, the anchors keep their last values and only
			// the highlight is cleared.
			if (snapPrimitive != null)
			{
				snapHighlightingService.HighlightSnaps(EditingData.UI.Editing, Dimension.Page, new[] { snapPrimitive });
				SetNewAnchor(snapPosition);
			}
			else
			{
				EditingData.UI.Editing.HighlightedItems = null;
			}

			return true;
		}

		public override void OnEndEditImpl(bool cancel)
		{
			// The original values are restored in every case; only an end that is not cancelled
			// reapplies the recorded changes as one transaction.
			RestoreOriginalPropValues();
			if (!cancel)
				CommandsService.DoInMultyCommandTransaction(ApplyNewItemProperties);
			ClearPropChangesData();
		}
	}
}
