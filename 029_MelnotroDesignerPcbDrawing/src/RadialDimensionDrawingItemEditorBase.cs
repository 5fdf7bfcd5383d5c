/*
 * Base for radial dimension editors. Subclasses set Dimension, and UpdateLeaderPosition turns a
 * snap result into the leader vector from the target anchor's page location. It then picks the
 * elbow side from the leader's direction and from whether the leader's tip lies inside the snapped
 * arc.
 */
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using System.ComponentModel.Composition;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;

namespace Melnotro.Designer.PcbDrawing
{
    abstract class RadialDimensionDrawingItemEditorBase : DrawingItemEditorBase
    {
        protected RadialDimensionDocumentItem Dimension { get; set; }

        public override DrawingDocumentItem Item
        {
            get { return Dimension; }
        }

        [Import]
        private IRadialDimensionsService radialDimensionsService;

        protected void UpdateLeaderPosition(ISnapManagerPositionResult snapResult)
        {
            DrawingSnapPrimitive snap;
            // The service also reports, through snap, the primitive whose arc radius decides below
            // whether the leader ends inside the arc.
            Dimension.Leader = snapResult.SnapPosition - radialDimensionsService.GetAnchorLocationOnPage(snapResult.GetPageRenderer(), Dimension.TargetAnchor, out snap).ToVector();

            var leader = Dimension.Leader;
            var leaderInfo = leader;
            var angle = Vector.AngleBetween(leader, new Vector(0, 1));
            // Squared lengths are compared, so no square root is needed; a leader shorter than the
            // radius ends inside the arc.
            var isLeaderInCenter = leaderInfo.LengthSquared < snap.Arc.Radius * snap.Arc.Radius;
            // The angle is negative when the leader's X is negative, and an inside tip flips the
            // side. With radius 5, leader (-3,0) is inside and gets Left, while (-8,0) is outside
            // and gets Right.
            if (angle < 0)
            {
                Dimension.ElbowPosition = isLeaderInCenter ? RadialDimensionElbowPosition.Left : RadialDimensionElbowPosition.Right;
            }
            else
            {
                Dimension.ElbowPosition = isLeaderInCenter ? RadialDimensionElbowPosition.Right : RadialDimensionElbowPosition.Left;
            }
        }

        public override bool NeedGridCursor
        {
            get { return false; }
        }
    }
}  // end of namespace
