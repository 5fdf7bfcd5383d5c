/*
 * Lets the user drag the leader of a selected diametral dimension. A left-button press on one of
 * this item's control points starts a drag. Each mouse move then snaps the cursor and has
 * UpdateLeaderPosition recompute the leader vector and the elbow side through SetItemProperty.
 * Releasing the button commits the recorded changes as one command transaction. The draggingLeader
 * flag is the only state these handlers share, and cancelling during a drag just restores the
 * original values.
 */
using System.Windows;

using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Commands;
using Melnotro.Designer.PcbDrawing.Implementation.Editing;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;
using Melnotro.Designer.PcbDrawing.Interfaces.Rendering;

using System.ComponentModel.Composition;

namespace Melnotro.Designer.PcbDrawing
{
	internal class DiametralDimensionSelectedItemsEditor : CustomEditingModeHandler
	{
		private DiametralDimensionDocumentItem Dimension => (DiametralDimensionDocumentItem)Item;

		[Import]
		private ISnapAnchorService snapAnchorService;

		public override bool NeedsMouseCapture => false;

		/// <summary>
		/// Set by a press on this item's control point and cleared on release or cancel; mouse
		/// moves change the item only while it is true.
		/// </summary>
		bool draggingLeader = false;

		protected void UpdateLeaderPosition(ISnapManagerPositionResult snapResult)
		{
			var snapPrimitive = snapAnchorService.GetAnchorSnap(snapResult.GetPageRenderer(), Dimension.TargetAnchor);
			var middlePoint = snapAnchorService.GetAnchorMiddlePointOnPage(Dimension.TargetAnchor, snapResult.GetPageRenderer()).ToVector();
			// The leader is stored relative to the anchor's middle point on the page, not as an
			// absolute page position.
			var relativePosition = snapResult.SnapPosition - middlePoint;
			SetItemProperty(nameof(Dimension.Leader), relativePosition);

			// The angle uses the Leader value just set. WPF gives degrees in (-180, 180]: a leader
			// of (3, 0) gives +90, and (-3, 0) gives -90.
			var leaderAngle = Vector.AngleBetween(Dimension.Leader, new Vector(0, 1));
			// True when the cursor lies inside the arc: with radius 5, a leader of (3, 0) has
			// squared length 9 < 25, so the elbow goes Right; a leader of (6, 0) gives 36 and goes
			// Left.
			bool modifyingDimension = Dimension.Leader.LengthSquared < snapPrimitive.Arc.Radius * snapPrimitive.Arc.Radius;

			RadialDimensionElbowPosition elbowPosition;
			// A negative angle (measured from the vector (0, 1)) swaps which side counts as Left
			// (inside) and Right (outside).
			if (leaderAngle < 0)
				elbowPosition = modifyingDimension ? RadialDimensionElbowPosition.Left : RadialDimensionElbowPosition.Right;
			else
				elbowPosition = modifyingDimension ? RadialDimensionElbowPosition.Right : RadialDimensionElbowPosition.Left;
			SetItemProperty(nameof(Dimension.ElbowPosition), elbowPosition);
		}

		public override void OnEndEditImpl(bool cancel)
		{
			if (cancel && draggingLeader)
			{
				draggingLeader = false;
				RestoreOriginalPropValues();
			}
		}

		protected override ISnapFilters GetMovingSnapFilters(object parameters = null)
		{
			return new DiametralDimensionSnapFilters(EditingData, false);
		}

		public override bool OnLeftMouseButtonDown(Point cursorLocationInWindow)
		{
			var hit = EditingData.UI.HitTest(cursorLocationInWindow, DrawingHitTestOptions.None);
			var result = EditingData.UI.Editing.ControlPointHitTest(hit.PointOnPage);

			if (result != null && result.DrawingItemRenderer == EditingData.Renderer)
			{
				BeginCursor();
				draggingLeader = true;
				// Each drag starts from the item's original property values.
				RestoreOriginalPropValues();
				var position = SnapManager.GetSnapPosition(cursorLocationInWindow.ToVector(), hit, GetMovingSnapFilters());
				UpdateLeaderPosition(position);
			}
			return false;
		}

		public override bool OnMouseMove(Point cursorLocationInWindow)
		{
			var result = EditingData.UI.HitTest(cursorLocationInWindow, DrawingHitTestOptions.None);
			// With no page under the cursor the move counts as handled and leaves the leader
			// unchanged.
			if (result.Page == null)
				return true;
			if (!result.IsTargetPageValidForItem(Item))
				return false;

			if (draggingLeader)
			{
				var snapResult = SnapManager.GetSnapPosition(cursorLocationInWindow.ToVector(), result, GetMovingSnapFilters());
				UpdateLeaderPosition(snapResult);
			}
			return true;
		}

		public override bool OnLeftMouseButtonUp(Point cursorLocationInWindow)
		{
			EndCursor();

			if (draggingLeader)
			{
				draggingLeader = false;
				// The original values are put back first, and ApplyNewItemProperties then applies
				// the recorded changes inside one transaction; clearing the record lets the next
				// drag start empty.
				RestoreOriginalPropValues();
				CommandsService.DoInMultyCommandTransaction(ApplyNewItemProperties);
				ClearPropChangesData();
			}
			return false;
		}
	}
}
