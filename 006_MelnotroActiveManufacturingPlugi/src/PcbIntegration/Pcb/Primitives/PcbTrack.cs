/*
 * Wraps a straight track, copying its width and two endpoints into plain values at construction to
 * fill the segment members it shares with arcs; the values do not follow later edits to the track.
 */
using System.Drawing;

namespace Melnotro.ActiveManufacturing.Plugin.PcbIntegration.Pcb.Primitives
{
    public class PcbTrack : PcbTraceSegment
    {
        public PcbTrack(PcbContext pcbContext, PCB.IPCB_Track track)
            : base(pcbContext, track)
        {
            Width = InnerObject.GetState_Width();
            End1 = new Point(InnerObject.GetState_X1(), InnerObject.GetState_Y1());
            End2 = new Point(InnerObject.GetState_X2(), InnerObject.GetState_Y2());
        }

        public new PCB.IPCB_Track InnerObject => (PCB.IPCB_Track)base.InnerObject;


        public override int Width { get; }

        public override Point End1 { get; }

        public override Point End2 { get; }
    }
}
