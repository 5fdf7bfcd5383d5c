/*
 * Registers the callout editor with MEF as an IDrawingItemEditor. It provides what the callout
 * edit handlers share: the initial item, the snap filtering and ranking rules, and
 * GetCalloutAnchor, which turns a hit test into a SnapAnchor. A separate handler is returned for
 * creation, control-point dragging and selected-items editing. Anchor lookup switches to component
 * bounds while Alt is held. In harness documents, snaps are ranked with SnapPriority.
 */
using System;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics.Items;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.CommandProcessor.Commands;
using Melnotro.Designer.PcbDrawing.Implementation.Editing;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;
using Melnotro.Designer.PcbDrawing.Interfaces.Keyboard;
using Melnotro.Designer.PcbDrawing.Interfaces.Rendering;
using Keys = System.Windows.Forms.Keys;

namespace Melnotro.Designer.PcbDrawing
{
    [Export(typeof(IDrawingItemEditor))]
    internal class CalloutDrawingItemEditor : DrawingItemEditorBase
    {
        public override DrawingDocumentItemType ItemType => DrawingDocumentItemType.Callout;
        public override bool NeedGridCursor => false;

        public override DrawingDocumentItem CreateNewItem()
        {
            // A new callout has exactly one target: a page-point anchor at (Double.MinValue,
            // Double.MinValue) paired with a custom-text source reading "?". The creation
            // handler's first click overwrites this anchor through SetAnchor.
            var item = new CalloutDocumentItem(EditingData.UI.Document);
            var source = new CalloutSource
            {
                SourceType = CalloutSourceType.CustomText,
                CustomText = "?"
            };
            var anchor = new SnapAnchor()
            {
                AnchorType = SnapAnchorType.PointOnPage,
                AnchorPoint = new System.Windows.Point(Double.MinValue, Double.MinValue),
            };

            item.TargetAnchors = new CalloutTargets();
            item.TargetAnchors.AddAnchor(anchor, source);

            return item;
        }

        /// <summary>
        /// Parameter names checked by CalloutSelectedItemsEditor.ApplyCustomParameter to start
        /// adding a target or to delete the selected one.
        /// </summary>
        public static readonly string AddCalloutTargetParameter = "AddTarget";
        public static readonly string RemoveCalloutTargetParameter = "RemoveTarget";
        
        private static int SnapPriority(CalloutDocumentItem item, DrawingSnapPrimitive snap)
        {
            // Returns 1 for an instance-tag snap that is not a physical model and whose ItemId has
            // associated parts in the layout drawing. Otherwise it returns 0, including when the
            // document has no layout drawing.
            if (snap.GroupId == SnapConsts.GroupInstanceTag &&
                snap.SnapDesignation != DrawingSnapDesignation.PhysicalModel)
            {
                var isHarnessPart = item.Document.BoardData.LayoutDrawing?.HasAssociatedParts(snap.ItemId) ?? false;
                if (isHarnessPart)
                {
                    return 1;
                }
            }
            return 0;
        }

        private static ISnapFilters GetCalloutFilters(CalloutDocumentItem item, bool componentRect)
        {
            Func<DrawingSnapPrimitive, int>? func = null;
            // Snaps are ranked only in harness documents; elsewhere func stays null.
            if (item.Document.DocumentKind.IsHarnessDocument())
            {
                func = snap => SnapPriority(item, snap);
            }
            return new SnapFiltersDelegates(null, 
                (_, i) => i != item,
                (_, i, s) =>
                {
                    // With Alt held, only component-bounds rectangles qualify. Otherwise
                    // default-type snaps, line snaps and board-region-space rectangles pass.
                    if (componentRect)
                        return s.SnapType == DrawingSnapType.Rectangle &&
                               s.SnapDesignation == DrawingSnapDesignation.ComponentBounds;

                    var isBorderSnap = s.SnapType == DrawingSnapType.Rectangle &&
                                            s.SnapDesignation == DrawingSnapDesignation.BoardRegionSpace;

                    return s.SnapType == default(DrawingSnapType) || s.SnapType == DrawingSnapType.Line || isBorderSnap;
                }, func);
        }

        public static SnapAnchor GetCalloutAnchor(
            CalloutDocumentItem item, ISnapManager snapManager, ISnapAnchorService snapAnchroService, DrawingHitTestResult hitTestResult)
        {
            // Alt is read from the WinForms modifier state at call time, so the same position can
            // give a different anchor on each call depending on the key.
            bool componentRect = (System.Windows.Forms.Control.ModifierKeys & Keys.Alt) != 0;
            var positionResult = snapManager.GetSnapPosition(hitTestResult.PointOnPage.ToVector(), hitTestResult, GetCalloutFilters(item, componentRect));

            var snapResult = positionResult.GetAsItemRendererSnapProviderResult();
            var snap = snapResult?.ExtendedResult;
            // With no snap primitive, the anchor falls back to a plain page point at the snapped
            // position.
            if (snap != null)
            {
                // The snap is converted into the target item's content space, and an id form is
                // stored alongside it.
                var contentSnap = snapResult.Renderer.GetTransformedSnapToItemContent(snap);
                var newItem = new SnapAnchor()
                {
                    AnchorType = SnapAnchorType.Snap,
                    UnparsedSnapId = snapResult.Renderer.GetOldSnapId(contentSnap),
                    Snap = contentSnap,
                    SnapTargetItemId = snapResult.Renderer.DrawingItem.Id,
                    AnchorPoint = positionResult.SnapPosition.ToWindowsPoint(),
                };

                // For component bounds or board regions, the anchor also records where on the
                // rectangle it was hit, as an offset from the target's middle point.
                if (componentRect || snap.SnapDesignation == DrawingSnapDesignation.BoardRegionSpace)
                {
                    System.Windows.Vector point = positionResult.SnapPosition;
                    System.Windows.Point itemMiddlePointOnPage = snapAnchroService.GetAnchorMiddlePointOnPage(newItem, hitTestResult.PageRenderer);
                    if (snapAnchroService.GetAnchorTargetRenderer(hitTestResult.PageRenderer, newItem) is IDrawingBoardViewItemRenderer boardViewRenderer)
                    {
                        boardViewRenderer.GetBoardRenderTransforms(new System.Windows.Point(), out TranslateTransform _, out ScaleTransform _, out RotateTransform rotateTransform);
                        // On a rotated board view, the snapped point is first rotated about the
                        // target's middle point by the view angle.
                        if (rotateTransform.Angle != 0)
                        {
                            point = MathService.RotatePoint(point.ToWindowsPoint(), itemMiddlePointOnPage, rotateTransform.Angle).ToVector();
                        }
                    }
                    newItem.SnapPointOffset = point - (System.Windows.Vector)itemMiddlePointOnPage;

                    // Each axis is converted to an item-content distance, and the sign is taken
                    // from the page offset. For an offset of (-4, 0), X becomes -1 times the
                    // converted distance of -4, and Y stays 0 because Math.Sign(0) is 0.
                    newItem.SnapPointOffset = new System.Windows.Vector(
                            Math.Sign(newItem.SnapPointOffset.X) * snapResult.Renderer.DistanceOnPageToItemContent(newItem.SnapPointOffset.X),
                            Math.Sign(newItem.SnapPointOffset.Y) * snapResult.Renderer.DistanceOnPageToItemContent(newItem.SnapPointOffset.Y));
                }
                return newItem;
            }
            else
            {
                return new SnapAnchor()
                {
                    AnchorType = SnapAnchorType.PointOnPage,
                    AnchorPoint = positionResult.SnapPosition.ToWindowsPoint()
                };
            }
        }

        protected override CustomEditingModeHandler CreationGetEditingModeHandler()
        {
            return new CalloutDrawingItemCreator();
        }

        protected override CustomEditingModeHandler ControlPointDragGetEditingModeHandler()
        {
            return new CalloutControlPointDragEditor();
        }

        protected override CustomEditingModeHandler SelectedItemsEditingGetEditingModeHandler()
        {
            return new CalloutSelectedItemsEditor();
        }

        /// <summary>
        /// Mouse capture is requested in every editing mode except selected-items editing.
        /// </summary>
        public override bool NeedsMouseCapture => EditingData.EditingMode != DrawingItemEditingMode.SelectedItemsEditing;
        public override bool ApplyChangesWhenRightMouseClick => true;
    }
}
