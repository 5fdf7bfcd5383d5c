/*
 * Registers the arc editor for MEF import as an IDrawingItemEditor. It supplies one mode handler
 * for each editing mode: creation, control-point drag and whole-object drag. It also asks for a
 * grid cursor and mouse capture. It reports the arc item type and creates new arcs bound to the
 * current document.
 */
using System.ComponentModel.Composition;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Arc
{

    [Export(typeof(IDrawingItemEditor))]
    internal class ArcDrawingItemEditor : DrawingItemEditorBase
    {
        public override bool NeedGridCursor => true;

        public override bool NeedsMouseCapture => true;

        protected override CustomEditingModeHandler CreationGetEditingModeHandler() => new ArcDrawingItemCreator();
        protected override CustomEditingModeHandler ControlPointDragGetEditingModeHandler() => new ArcControlPointDrag();
        protected override CustomEditingModeHandler ObjectDragGetEditingModeHandler() => new ArcDrawingItemDrag();

        /// <summary>
        /// Asks the snap provider container, using the moving snap filters, whether any snap point
        /// lies near the hit; with no container it returns false.
        /// </summary>
        public override bool HasSnapPointsAround(DrawingHitTestResult hitTestResult)
        {
            var document = this.SnapProviderContainer;

            return document != null && document.HasSnapPointAround(hitTestResult, this.MovingSnapFilters);
        }

        public override DrawingDocumentItemType ItemType => DrawingDocumentItemType.Arc;

        public override DrawingDocumentItem CreateNewItem() => new ArcDocumentItem(this.EditingData.UI.Document);
    }
}
