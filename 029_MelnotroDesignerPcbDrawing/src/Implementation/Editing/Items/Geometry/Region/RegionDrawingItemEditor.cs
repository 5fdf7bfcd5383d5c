/*
 * Region items are edited through this editor, which is exported through MEF as an
 * IDrawingItemEditor. New items are RegionDocumentItem instances bound to the current document.
 * Drawing a new region is handed to RegionDrawingItemCreator. Dragging a control point and
 * dragging the whole object both use RegionDragEditor, which gets true for a control-point drag
 * and false for an object drag. Hover snapping goes through the snap provider container. The
 * editor also turns on right-click apply and the grid cursor, and turns off mouse capture.
 */
using System.ComponentModel.Composition;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Region
{
    [Export(typeof(IDrawingItemEditor))]
    public class RegionDrawingItemEditor : DrawingItemEditorBase
    {
        public override DrawingDocumentItemType ItemType
        {
            get { return DrawingDocumentItemType.Region; }
        }
        public override DrawingDocumentItem CreateNewItem()
        {
            return new RegionDocumentItem(this.EditingData.UI.Document);
        }
        /// <summary>
        /// With no snap provider container this returns false, so hovering never reports snap
        /// points. Otherwise the container is asked to check around the hit using
        /// MovingSnapFilters.
        /// </summary>
        public override bool HasSnapPointsAround(DrawingHitTestResult hitTestResult)
        {
            ISnapProviderContainer snapProviderContainer = this.SnapProviderContainer;
            if (snapProviderContainer == null)
            {
                return false;
            }
            return snapProviderContainer.HasSnapPointAround(hitTestResult, this.MovingSnapFilters);
        }
        protected override CustomEditingModeHandler CreationGetEditingModeHandler()
        {
            return new RegionDrawingItemCreator();
        }
        protected override CustomEditingModeHandler ControlPointDragGetEditingModeHandler()
        {
            return new RegionDragEditor(true);
        }
        protected override CustomEditingModeHandler ObjectDragGetEditingModeHandler()
        {
            return new RegionDragEditor(false);
        }
        public override bool ApplyChangesWhenRightMouseClick
        {
            get
            {
                return true;
            }
        }
        public override bool NeedGridCursor
        {
            get
            {
                return true;
            }
        }
        public override bool NeedsMouseCapture
        {
            get { return false; }
        }
    }
}
