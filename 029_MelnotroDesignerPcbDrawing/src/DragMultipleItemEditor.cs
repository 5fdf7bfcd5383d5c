/*
 * Moves a group of drawing items together when every editing entry is in object-drag mode.
 * OnBeginEditMultiple saves each item's control points and snaps the drag start point. Each mouse
 * move snaps the cursor, with the dragged items excluded as snap targets, and reapplies the saved
 * points shifted by the snapped offset as a live preview. When the edit ends the preview is
 * undone, and unless it was cancelled or the offset is zero, one
 * ChangeDocumentItemControlPointsCommand per item goes through the commands service. The
 * single-item entry points throw NotSupportedException, so only the multiple-edit path works.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering;
using System.ComponentModel.Composition;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;

namespace Melnotro.Designer.PcbDrawing
{
   [Export(typeof(IDrawingItemEditor))]
   [PartCreationPolicy(System.ComponentModel.Composition.CreationPolicy.NonShared)]
   class DragMultipleItemEditor : DrawingItemEditorBase
   {
      /// <summary>
      /// Control points captured at drag start, keyed by editing entry; previews shift copies of
      /// these, so successive moves do not accumulate.
      /// </summary>
      private readonly Dictionary<DrawingItemEditingData, ControlPointData[]> savedControlPoints = new Dictionary<DrawingItemEditingData, ControlPointData[]>();
      private IDrawingDocumentUI ui;
      private DrawingDocumentPage initPage;
      /// <summary>
      /// Last snapped offset from the start; it changes only when a move snaps onto the starting
      /// page.
      /// </summary>
      private Vector offsetVector;
      private ISnapManagerPositionResult startSnapResult;
      private bool mouseWasMoved;
      /// <summary>
      /// Dragged items, used by the snap filters so the group does not snap to itself.
      /// </summary>
      private HashSet<DrawingDocumentItem> items = new HashSet<DrawingDocumentItem>();

      [Import]
      private ICommandsService commandsService;

      public override bool CanEdit(DrawingItemEditingData data)
      {
         return false;
      }

      public override DrawingDocumentItem Item
      {
         get { throw new NotSupportedException(); }
      }

      public override bool CanEditMultiple(DrawingItemEditingData[] data)
      {

         // An empty array passes because All is true for no elements; OnBeginEditMultiple then
         // returns early.
         return data.All(d => d.EditingMode == DrawingItemEditingMode.ObjectDrag);
      }

        private ISnapFilters GetSnapFilters()
        {
            // Providers pass only if ProviderFilter accepts them for every dragged item, and
            // candidates whose item is in the dragged set are rejected.
            return new SnapFiltersDelegates(
                p => items.All(i => ProviderFilter(i, p)),
                (p, i) => !items.Contains(i), null);
        }

      public override void OnBeginEditMultiple(DrawingItemEditingData[] data)
      {
         EditingData = data;
         if (!EditingData.Any())
            return;
         mouseWasMoved = false;
         var firstEditData = data.FirstOrDefault();
         if (firstEditData == null)
            return;
         // The base EditingData holds only the first entry; its UI, page and drag start point are
         // used for the whole group.
         base.EditingData = firstEditData;
         ui = firstEditData.UI;
         initPage = firstEditData.Renderer.DrawingItem.Page;
         foreach (var d in data)
         {
            firstEditData.UI.Editing.AddSnappingControlForItem(d.Renderer.DrawingItem);
            // Dictionary.Add throws if the same entry appears twice.
            savedControlPoints.Add(d, d.Renderer.ControlPoints.ToArray());   
            items.Add(d.Item);         
         }
         SnapProviderContainer.GetDragItemsSnapProvider().Initialize(data, firstEditData.MouseDraggingStartPointOnWindow.ToVector());
         // The start point is snapped with the same filters as later moves, and OnMouseMove
         // subtracts this snapped position, so snapping at the start does not skew the offset.
         startSnapResult = SnapManager.GetSnapPosition(firstEditData.MouseDraggingStartPointOnWindow.ToVector(), DrawingHitTestOptions.None, GetSnapFilters());
      }

      public DrawingItemEditingData[] EditingData { get; set; }
      public override void OnBeginEdit(DrawingItemEditingData data)
      {
         throw new NotSupportedException();
      }

      /// <summary>
      /// ToArray gives each item a fresh copy of its saved points; an offset of zero puts every
      /// item back at its saved geometry.
      /// </summary>
      void OffsetGroup(Vector offset)
      {
         foreach (var i in savedControlPoints.Keys)
         {
            var itemControlPoints = OffsetControlPoints(savedControlPoints[i].ToArray(), offset);
            i.Renderer.ApplyControlPointLocations(itemControlPoints);
         }
      }

      /// <summary>
      /// Shifts the array in place and returns it; a zero offset leaves it untouched.
      /// </summary>
      ControlPointData[] OffsetControlPoints(ControlPointData[] controlPoints, Vector offset)
      {
         if (offset != new Vector())
         {
            for (int i = 0; i < controlPoints.Length; i++)
               controlPoints[i] = OffsetControlPoint(controlPoints[i], (Point)offset);
         }
         return controlPoints;
      }

      public override void OnBeginEditImpl()
      {
         throw new NotSupportedException();
      }

      protected override void OnEndEditImpl(bool cancel)
      {
         bool offsetIsZero = offsetVector == new Vector();
         // Renderers are reset to their saved points first, so a cancelled drag leaves items where
         // they began and a committed one is changed only by the commands.
         if (!offsetIsZero)
         {
            OffsetGroup(new Vector());
         }
         


         try
         {
            if (!cancel)
            {
               if (offsetIsZero)
                  return;

               foreach (var itemData in EditingData)
               {
                  // One command per item, carrying its saved points plus the final offset: a point
                  // at (10,10) with offset (5,-2) is sent as (15,8).
                  commandsService.Execute(new ChangeDocumentItemControlPointsCommand(initPage.Document, itemData.Renderer.PageRenderer.ParentDocumentControl,
                        itemData.Renderer.PageRenderer.Page, itemData.Item, OffsetControlPoints(savedControlPoints[itemData], offsetVector)));
               }
                    
            }
         }
         finally
         {
            // Runs on cancel, zero offset and exceptions alike: the end of the edit is signalled,
            // snapping controls are removed for every item and EditingData is cleared.
            CallEditEnded(cancel);
            foreach (var d in EditingData)
            {
               ui.Editing.RemoveSnappingControlForItem(d.Renderer.DrawingItem);
            }
            EditingData = null;            
         }
      }

      public override bool OnLeftMouseButtonDown(Point cursorLocationInWindow)
      {
         // A left press during the drag cancels the whole move.
         OnEndEdit(true);
         return false;
      }

      ControlPointData OffsetControlPoint(ControlPointData cp, Point delta)
      {
         return new ControlPointData()
         {
            Index = cp.Index,
            Location = new Point(cp.Location.X + delta.X, cp.Location.Y + delta.Y)
         };
      }

      public override bool OnMouseMove(Point cursorLocationInWindow)
      {
            if (!mouseWasMoved)
            {
                // Moves that report the exact start point are ignored until the cursor first
                // leaves it.
                if (cursorLocationInWindow == base.EditingData.MouseDraggingStartPointOnWindow)
                    return false;

                mouseWasMoved = true;  
            }

            using (SnapProviderContainer.GetDragItemsEnableController())
            {
                var moveSnapResult = SnapManager.GetSnapPosition(cursorLocationInWindow.ToVector(), DrawingHitTestOptions.PagesOnly, GetSnapFilters());
                // Moves onto another page, or off every page, are ignored and leave the last
                // preview and offset in place.
                if (moveSnapResult.GetPage() == null || moveSnapResult.GetPage() != initPage)
                    return false;

                // For example, a start snapped to (100,50) and a current snap at (130,40) give an
                // offset of (30,-10).
                offsetVector = moveSnapResult.SnapPosition - startSnapResult.SnapPosition;

                OffsetGroup(offsetVector);
            }

         return false;
      }

      public override bool RightMouseClickStopsEditing
      {
         get { return true; }
      }

      public override bool OnLeftMouseButtonUp(Point cursorLocationInWindow)
      {
         DrawingHitTestResult hitResult = ui.HitTest(cursorLocationInWindow, DrawingHitTestOptions.PagesOnly);
         // A release over another page or outside every page cancels the move; a release on the
         // starting page commits it.
         if (hitResult.Page == null || hitResult.Page != initPage)
         {
            OnEndEdit(cancel:true);
            return false;
         }
         OnEndEdit(false);
         return false;
      }

      
   }
}
