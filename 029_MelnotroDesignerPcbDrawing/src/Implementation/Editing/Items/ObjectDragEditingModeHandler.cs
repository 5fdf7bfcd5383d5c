/*
 * Moves a whole drawing item with the mouse during editing, and lets the user rotate or mirror it
 * mid-drag. Each position update (UpdatePosition) turns the cursor into a window point. While Alt
 * is held, that point is bent to a horizontal, vertical or 45° step. The update ignores points
 * near the start until the first significant move, and acts only when the point lies on the item's
 * own page. It then gets an offset, and MoveItemTo re-places a copy of SavedControlPoints with the
 * current mirror transform. Rotation rewrites SavedControlPoints, while mirroring lives in two
 * flags and is reapplied with the last offset. Ending the edit puts the original points back on
 * the renderer and, unless cancelled, applies the dragged points through a document command.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Line.Items;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.View;
using Vector = System.Windows.Vector;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items
{
	public class ObjectDragEditingModeHandler : CustomDragEditingModeHandler
	{
		/// <summary>
		/// Offset from the saved points that UpdatePosition last applied; TryMirrorItem reapplies
		/// it so a mirror toggle shows at once without a mouse move.
		/// </summary>
		private Vector lastDelta = new Vector(0.0, 0.0);

		/// <summary>
		/// Mirror flags toggled by TryMirrorItem; GetNeededTransforms turns them into a scale of -1
		/// on the chosen axes, so toggling the same axis twice restores the unmirrored shape.
		/// </summary>
		private bool needMirrorX;

		private bool needMirrorY;

		/// <summary>
		/// Set by the first update whose point is away from both drag start points; after that,
		/// moves back near the start are no longer ignored.
		/// </summary>
		private bool itemMoved;

		private void ApplyDrag(ControlPointData[] newControlPoints)
		{
			// Property edits are applied first; the control-point command runs only when the
			// points differ from the originals and the item is not snapped, so an unchanged drag
			// adds no command.
			Editor.ApplyNewItemProperties();
			if (!OriginalControlPoints.SequenceEqual(newControlPoints) && !Item.IsSnappedItem())
			{
				CommandsService.Execute(new ChangeDocumentItemControlPointsCommand(base.EditingData.Renderer.DrawingItem.Page.Document, base.EditingData.Renderer.PageRenderer.ParentDocumentControl, base.EditingData.Renderer.PageRenderer.Page, base.EditingData.Item, newControlPoints));
			}
		}

		public override bool OnBeginEditImpl()
		{
			// The snapping control for this single item is only added outside multi-edit.
			if (!base.EditingData.UI.Editing.IsInMultiEdit)
			{
				base.EditingData.UI.Editing.AddSnappingControlForItem(Item);
			}
			return base.OnBeginEditImpl();
		}

		public override void OnEndEditImpl(bool cancel)
		{
			// Captured before the restore below puts the renderer back on the original points;
			// capturing afterwards would lose the dragged positions.
			ControlPointData[] newControlPoints = base.EditingData.Renderer.ControlPoints.ToArray();
			Editor.RestoreOriginalPropValues();
			// Even on commit the renderer returns to the pre-drag points, so the new locations
			// reach the document only through the command in ApplyDrag; snapped items were never
			// moved by MoveItemTo and are left alone.
			if (!Item.IsSnappedItem())
			{
				for (int i = 0; i < OriginalControlPoints.Length; i++)
				{
					OriginalControlPoints[i].Active = true;
				}
				base.EditingData.Renderer.ApplyControlPointLocations(OriginalControlPoints);
			}
			if (cancel)
			{
				return;
			}
			for (int j = 0; j < newControlPoints.Length; j++)
			{
				newControlPoints[j].Active = true;
			}
			// The property apply and the control-point command run inside one multi-command
			// transaction.
			CommandsService.DoInMultyCommandTransaction(delegate
			{
				ApplyDrag(newControlPoints);
			});
		}

		public override bool OnLeftMouseButtonDown(Point cursorLocationInWindow)
		{
			// A click ends the drag: it commits when the point moved the item and cancels when
			// UpdatePosition refused it (still at the start, off the item's page, or no editing
			// data); the event is always reported handled.
			if (!UpdatePosition(cursorLocationInWindow))
			{
				Editor.OnEndEdit(cancel: true);
			}
			else
			{
				Editor.OnEndEdit(cancel: false);
			}
			return true;
		}

		public override bool OnLeftMouseButtonUp(Point cursorLocationInWindow)
		{
			bool cancel = false;
			// In multi-edit the release always commits; otherwise a refused final position cancels
			// only when the editor has no changed properties, so property edits made during the
			// drag are kept.
			if (!base.EditingData.UI.Editing.IsInMultiEdit && !UpdatePosition(cursorLocationInWindow))
			{
				cancel = !Editor.HasChangedProperties();
			}
			Editor.OnEndEdit(cancel);
			return true;
		}

		public override bool OnMouseWheel(int delta, Point cursorLocationInWindow)
		{
			return false;
		}

		public override bool OnKeyDown(Key key, Keys modifiers, Point cursorLocationInWindow)
		{
			return false;
		}

		public override bool OnKeyUp(Key key, Keys modifiers, Point cursorLocationInWindow)
		{
			// Enter commits; other keys are tried as rotate keys first, then as mirror keys.
			if (key == Key.Return)
			{
				Editor.OnEndEdit(cancel: false);
				return true;
			}
			if (CheckRotateKeys(key, modifiers, cursorLocationInWindow))
			{
				return true;
			}
			if (CheckMirrorKeys(key, modifiers, cursorLocationInWindow))
			{
				return true;
			}
			return false;
		}

		public override bool TryRotateItem(double angle)
		{
			// The base handler gets the first chance; the local rotation runs only when it did
			// nothing and the item can rotate.
			bool needUpdateMouseCursor = base.TryRotateItem(angle);
			if (!needUpdateMouseCursor && Item.CanRotate())
			{
				// In multi-edit the pivot is the shared snap position, otherwise the centre of the
				// item's current control points.
				System.Windows.Point transformCenter = (base.EditingData.UI.Editing.IsInMultiEdit ? base.EditingData.UI.Editing.SnapPositionNotificator.Position.ToWindowsPoint() : ItemListExtension.GetControlPointsCenter(base.EditingData.Renderer.ControlPoints));
				RotateTransform transform = new RotateTransform(angle, transformCenter.X, transformCenter.Y);
				base.EditingData.Renderer.ApplyControlPointTransform(transform);
				needUpdateMouseCursor = true;
			}
			if (needUpdateMouseCursor)
			{
				// Rotation is baked into SavedControlPoints so later offsets in MoveItemTo start
				// from the rotated shape; the system cursor is then moved to the snap position and
				// the drag start reset to that point.
				SavedControlPoints = base.EditingData.Renderer.ControlPoints.ToArray();
				DrawingPoint newCursorPosition = DrawingPoint.CreateFromPagePoint(base.EditingData.UI.Editing.SnapPositionNotificator.Position.ToWindowsPoint(), base.EditingData.Renderer.PageRenderer);
				System.Windows.Forms.Cursor.Position = newCursorPosition.AsScreenPoint;
				UpdateStartPoint(newCursorPosition.AsWindowPoint);
			}
			return needUpdateMouseCursor;
		}

		public override bool TryMirrorItem(bool directionX)
		{
			// Mirroring is gated on CanRotate; after the flag flips, the last offset is reapplied
			// so the mirrored shape shows immediately.
			if (base.EditingData.Item.CanRotate())
			{
				if (directionX)
				{
					needMirrorX = !needMirrorX;
				}
				else
				{
					needMirrorY = !needMirrorY;
				}
				MoveItemTo(lastDelta);
				return true;
			}
			return false;
		}

		private System.Windows.Point GetControlPointCenter(ControlPointData[] controlPoints)
		{
			// Centre of the points' bounding box, e.g. (0,0) and (4,2) give (2,1); an empty array
			// makes Min throw InvalidOperationException.
			double xMin = controlPoints.Min((ControlPointData x) => x.Location.X);
			double yMin = controlPoints.Min((ControlPointData x) => x.Location.Y);
			double xMax = controlPoints.Max((ControlPointData x) => x.Location.X);
			double yMax = controlPoints.Max((ControlPointData x) => x.Location.Y);
			return new System.Windows.Point((xMin + xMax) / 2.0, (yMin + yMax) / 2.0);
		}

		private TransformGroup GetNeededTransforms(ControlPointData[] controlPoints)
		{
			// With no mirror active the group stays empty, so the offset loop gets an identity
			// transform; the mirror pivots on the centre of the points passed in, which
			// OffsetControlPoints supplies before offsetting them.
			TransformGroup result = new TransformGroup();
			System.Windows.Point transformCenter = GetControlPointCenter(controlPoints);
			if (needMirrorX || needMirrorY)
			{
				Transform mirror = new ScaleTransform
				{
					ScaleX = ((!needMirrorX) ? 1 : (-1)),
					ScaleY = ((!needMirrorY) ? 1 : (-1)),
					CenterX = transformCenter.X,
					CenterY = transformCenter.Y
				};
				result.Children.Add(mirror);
			}
			return result;
		}

		private bool IsOrtDrag()
		{
			// Orthogonal dragging applies only in ObjectDrag mode with either Alt key held; a null
			// EditingData yields false.
			if (EditingData?.EditingMode == DrawingItemEditingMode.ObjectDrag)
			{
				if (!Keyboard.IsKeyDown(Key.LeftAlt))
				{
					return Keyboard.IsKeyDown(Key.RightAlt);
				}
				return true;
			}
			return false;
		}

		protected virtual System.Windows.Point GetNewPosition(System.Windows.Point startPosition, System.Windows.Point mousePosition)
		{
			if (IsOrtDrag())
			{
				return GetNewOrtPosition(startPosition, mousePosition);
			}
			return mousePosition;
		}

		private System.Windows.Point GetNewOrtPosition(System.Windows.Point startPosition, System.Windows.Point mousePosition)
		{
			// Bends the offset to the nearest of horizontal, vertical or 45° diagonal, the
			// diagonal using the smaller nonzero absolute component; offset (10,3) gives (10,0),
			// (0,3), (3,3) at distances 3, 10, 7, so (10,0) wins, while (10,8) picks (8,8) at
			// distance 2.
			Vector mouseOffset = mousePosition - startPosition;
			IEnumerable<double> absOffset = new List<double>
			{
				Math.Abs(mouseOffset.X),
				Math.Abs(mouseOffset.Y)
			}.Where((double d) => d != 0.0);
			// Both components are zero, so there is no movement.
			if (!absOffset.Any())
			{
				return startPosition;
			}
			double ortOffsetMin = absOffset.Min();
			List<Vector> candidates = new List<Vector>
			{
				new Vector(mouseOffset.X, 0.0),
				new Vector(0.0, mouseOffset.Y),
				new Vector(Math.Sign(mouseOffset.X) * ortOffsetMin, Math.Sign(mouseOffset.Y) * ortOffsetMin)
			};
			Vector ortOffset = mouseOffset;
			double ortLength = double.MaxValue;
			foreach (Vector item in candidates)
			{
				double length = (item - mouseOffset).Length;
				// Strict less-than keeps the earlier candidate on ties, so horizontal beats
				// vertical beats diagonal.
				if (length < ortLength)
				{
					ortOffset = item;
					ortLength = length;
				}
			}
			return startPosition + ortOffset;
		}

		protected bool IsStartDragPoint(System.Windows.Point windowPoint)
		{
			// True when within SnapConsts.MinSignificantDragValue of either the dragging start
			// point or the mouse dragging start point.
			return windowPoint.EqualsWithTolerance(EditingData.DraggingStartPointOnWindow, SnapConsts.MinSignificantDragValue) || windowPoint.EqualsWithTolerance(EditingData.MouseDraggingStartPointOnWindow, SnapConsts.MinSignificantDragValue);
		}

		protected override bool UpdatePosition(System.Windows.Point cursorLocationInWindow)
		{
			if (EditingData == null)
			{
				return false;
			}
			System.Windows.Point offsetWindowPoint = GetNewPosition(StartWindowPoint, cursorLocationInWindow);
			// Until the first significant move, points near the start report no update, so a click
			// without movement does not shift the item.
			if (!itemMoved)
			{
				if (IsStartDragPoint(offsetWindowPoint))
				{
					return false;
				}
				itemMoved = true;
			}
			DrawingHitTestResult hint = EditingData.UI.HitTest(offsetWindowPoint, DrawingHitTestOptions.PagesOnly);
			// The item only moves while the point is over its own page; elsewhere it keeps its
			// last position and false is returned.
			if (hint != null && hint.Page != null && hint.Page == EditingData.Renderer?.DrawingItem?.Page)
			{
				// lastDelta and LastWindowPoint change only on a successful update.
				lastDelta = CalculateOffset(offsetWindowPoint, hint);
				MoveItemTo(lastDelta);
				LastWindowPoint = offsetWindowPoint;
				return true;
			}
			return false;
		}

		protected void OffsetControlPoints(ControlPointData[] controlPoints, Vector delta)
		{
			// The transform is built once from the unchanged points, and each element of the
			// caller's array is replaced in place.
			Transform transform = GetNeededTransforms(controlPoints);
			for (int i = 0; i < controlPoints.Length; i++)
			{
				controlPoints[i] = OffsetControlPoint(controlPoints[i], delta, transform);
				controlPoints[i].Active = true;
			}
		}

		public override void MoveItemTo(Vector offset)
		{
			if (!Item.IsSnappedItem())
			{
				// Each move starts from a fresh copy of SavedControlPoints, so the offset is
				// absolute from the saved state rather than added to the last move, and
				// SavedControlPoints itself stays unchanged.
				ControlPointData[] controlPoints = SavedControlPoints.ToArray();
				OffsetControlPoints(controlPoints, offset);
				base.EditingData.Renderer.ApplyControlPointLocations(controlPoints);
				Editor.RaiseItemMovedToEvent(offset);
			}
		}
	}
}
