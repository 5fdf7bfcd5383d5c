/*
 * Base for callout editors: subclasses set Callout, and UpdateLeaderPosition turns a page position
 * into the leader vector measured from the first anchor location the snapping service returns for
 * the target anchor, then picks the elbow side from that vector.
 */
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using System.ComponentModel.Composition;

namespace Melnotro.Designer.PcbDrawing
{
    abstract class CalloutDrawingItemEditorBase : DrawingItemEditorBase
    {
        protected CalloutDocumentItem Callout { get; set; }

        public override DrawingDocumentItem Item
        {
            get { return Callout; }
        }

        [Import]
        private ICalloutSnappingService calloutSnappingService;

        protected void UpdateLeaderPosition(Vector position, IDrawingPageRenderer pageRenderer)
        {
            Callout.Leader = position - calloutSnappingService.GetAnchorLocationOnPage(pageRenderer, Callout.TargetAnchor)[0];

            // AngleBetween to (0,1) is negative exactly when the leader's X is negative, so
            // leaders pointing left get a Left elbow; X of zero or more gives Right.
            if (Vector.AngleBetween(Callout.Leader, new Vector(0, 1)) < 0)
            {
                Callout.ElbowPosition = CalloutElbowPosition.Left;
            }
            else
            {
                Callout.ElbowPosition = CalloutElbowPosition.Right;
            }
        } 

        public override bool NeedGridCursor
        {
            get { return false; }
        }
    }
}  // end of namespace
