/*
 * Handles dragging one end of an axis scale to a new snap target. Each mouse move snaps the
 * cursor, highlights the snap and rebinds the dragged end. Control point index 1 replaces the
 * start anchor, and any other index replaces the end. The reference point shifts by how far the
 * end anchor moved. Every change goes through SetItemProperty, and ending the edit restores the
 * originals, then commits them in one transaction unless cancelled.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Items;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;
using Melnotro.Designer.PcbDrawing.Implementation.XCommands;
using Melnotro.Designer.PcbDrawing.Interfaces.IO.AD.BoardFiles.PcbObjects;
using Melnotro.Designer.PcbDrawing.Interfaces.Rendering;
using Melnotro.Designer.PcbDrawing.Primitives;
using Melnotro.Designer.PcbDrawing.PrimitiveShapes;
using System.ComponentModel.Composition;
using System.Linq;

namespace Melnotro.Designer.PcbDrawing
{
    internal class AxisScaleControlPointEditor : ConrtolPointDragEditingModeHandler
    {
        [Import]
        ISnapHighlightingService snapHighlightingService;
        [Import]
        ISnapAnchorService snapAnchorService;

        private AxisScaleDocumentItem AxisScale => (AxisScaleDocumentItem)Item;

        /// <summary>
        /// Returns every anchor point as a page vector. Callers here use only the first.
        /// </summary>
        private System.Windows.Vector[] GetAnchorLocation(SnapAnchor anchor)
        {
            return snapAnchorService.GetAnchorPointsOnPageAsVector(anchor, this.EditingData.Renderer.PageRenderer).ToArray();
        }

        protected override ISnapFilters GetMovingSnapFilters(object parameters = null)
        {
            return new AxisScaleSnapFilters(EditingData, true);
        }

        /// <summary>
        /// Does nothing when the snap yields no dimension anchor, so the previous anchors stay in
        /// place.
        /// </summary>
        private void SetNewAnchor(ISnapManagerPositionResult snapPosition)
        {
            SnapAnchor anchor = snapPosition.SafeGetDimensionAnchors()?.FirstOrDefault();

            if(anchor != null)
            {
                SnapAnchor anchor1;
                SnapAnchor anchor2;

                if (EditingData.MouseDraggingControlPointIndex == 1)
                {
                    anchor1 = anchor;
                    anchor2 = AxisScale.EndAnchor;
                }
                else
                {
                    anchor1 = AxisScale.StartAnchor;
                    anchor2 = anchor;
                }

                // When both ends share the same line-snap anchor, the end that is not dragged is
                // replaced by a point snap on one vertex of that line. Dragging the start pins the
                // end to points[1], and dragging the other end pins the start to points[0]. The
                // new snap copies the group, item and designation of the line snap. Its single Z
                // value is left at 0.
                if(AxisScale.StartAnchor.Equals(AxisScale.EndAnchor)
                    && AxisScale.StartAnchor.AnchorType == SnapAnchorType.Snap &&
                    AxisScale.StartAnchor.Snap?.SnapType == DrawingSnapType.Line)
                {
                    var points = AxisScale.StartAnchor.Snap.Points;

                    if (points != null)
                    {
                        if(points.Length == 2)
                        {
                            var snap = new DrawingSnapPrimitive()
                            {
                                GroupId = AxisScale.StartAnchor.Snap.GroupId,
                                ItemId = AxisScale.StartAnchor.Snap.ItemId,
                                SnapDesignation = AxisScale.StartAnchor.Snap.SnapDesignation,
                                SnapType = DrawingSnapType.Point,
                                Points = new System.Windows.Point[1],
                                PointsZ = new double[1]
                            };

                            var anchor3 = new SnapAnchor()
                            {
                                AnchorType = SnapAnchorType.Snap,
                                Snap = snap,
                                SnapTargetItemId = AxisScale.StartAnchor.SnapTargetItemId
                            };

                            if (EditingData.MouseDraggingControlPointIndex == 1)
                            {
                                snap.Points[0] = points[1];
                                anchor2 = anchor3;
                            }
                            else
                            {
                                snap.Points[0] = points[0];
                                anchor1 = anchor3;
                            }
                        }
                    }
                }

                SetItemProperty(nameof(AxisScale.StartAnchor), anchor1);

                // Read before EndAnchor is replaced, so diff is the old end point minus the new
                // one. For example, an end moving from (50,0) to (40,0) gives (10,0), and the
                // reference point shifts by +10 in x.
                var diff = GetAnchorLocation(AxisScale.EndAnchor).First() - GetAnchorLocation(anchor2).First();

                SetItemProperty(nameof(AxisScale.EndAnchor), anchor2);
                SetItemProperty(nameof(AxisScale.DimensionReferencePoint), AxisScale.DimensionReferencePoint + diff);
                EditingData.Renderer.CheckBrokenSnaps();
            }
        }

        public override bool OnMouseMove(System.Windows.Point cursorLocationInWindow)
        {
            var hitTestResult = EditingData.UI.HitTest(cursorLocationInWindow, DrawingHitTestOptions.None);
            // An invalid page returns false, with no snap, highlight or anchor change.
            if (!hitTestResult.IsTargetPageValidForItem(Item))
            {
                return false;
            }

            var result = SnapManager.GetSnapPosition(cursorLocationInWindow.ToVector(), hitTestResult, GetMovingSnapFilters());

            var snapPrimitive = result.GetAsItemRendererSnapProviderResult()?.ExtendedResult;

            if (snapPrimitive != null)
            {
                snapHighlightingService.HighlightSnaps(EditingData.UI.Editing, AxisScale.Page, new[] { snapPrimitive });
                this.SetNewAnchor(result);
            }
            else
            {
                // With no snap under the cursor, highlights are cleared and the anchors keep their
                // last values.
                EditingData.UI.Editing.HighlightedItems = null;
            }
            return true;
        }


        public override void OnEndEditImpl(bool cancel)
        {
            // Originals are always restored first, and the recorded changes are applied as
            // commands only when not cancelled. Clearing afterwards drops the tracking data in
            // both cases.
            RestoreOriginalPropValues();

            if (!cancel)
            {
                CommandsService.DoInMultyCommandTransaction(ApplyNewItemProperties);
            }

            ClearPropChangesData();
        }
    }
}
