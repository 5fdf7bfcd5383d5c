/*
 * Wraps a board arc as a trace segment. Its centre, radius, angles, width and both endpoints are
 * copied into plain values once at construction, so later reads do not go back to the board
 * object.
 */
using System.Drawing;


namespace Melnotro.ActiveManufacturing.Plugin.PcbIntegration.Pcb.Primitives
{
    public class PcbArc : PcbTraceSegment
    {
        public PcbArc(PcbContext pcbContext, PCB.IPCB_Arc arc)
            : base(pcbContext, arc)
        {
            Center = new Point(InnerObject.GetState_CenterX(), InnerObject.GetState_CenterY());
            Radius = InnerObject.GetState_Radius();
            StartAngle = InnerObject.GetState_StartAngle();
            EndAngle = InnerObject.GetState_EndAngle();
            Width = InnerObject.GetState_LineWidth();
            // The endpoints are taken from the arc's own start and end coordinates rather than
            // computed from centre, radius and angles.
            End1 = new Point(InnerObject.GetState_StartX(), InnerObject.GetState_StartY());
            End2 = new Point(InnerObject.GetState_EndX(), InnerObject.GetState_EndY());
        }

        public new PCB.IPCB_Arc InnerObject => (PCB.IPCB_Arc)base.InnerObject;

        public Point Center { get; }

        public int Radius { get; }

        public double StartAngle { get; }

        public double EndAngle { get; }

        public override int Width { get; }


        public override Point End1 { get; }

        public override Point End2 { get; }
    }
}
