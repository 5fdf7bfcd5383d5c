/*
 * Blends between two component placements for change indication, and adds extension helpers that
 * test pads for through-hole and collect a group's component bodies or pads. The controller
 * supplies the per-step blend to its base class, which holds Start and Finish. The group helpers
 * run a filtered group iterator and copy its results into a new list.
 */
using System.Collections.Generic;
using Melnotro.Designer.Mechatronic.ChangeIndication;
using PCB;

namespace Melnotro.Designer.Mechatronic.Platform
{
    public class PcbComponentController : IndicationController<PcbComponentPlacementData>
    {
        public PcbComponentController(PcbComponentPlacementData start, PcbComponentPlacementData finish)
            : base(start, finish)
        { }

        /// <summary>
        /// At t = 0 this yields Start's location and rotation, and at t = 1 it yields Finish's. X
        /// and Y are blended linearly and truncated to int, so going from X 0 to X 1000 at t = 0.25
        /// gives 250, and going from 0 to 3 at t = 0.5 gives 1. Z is always taken from Start.
        /// </summary>
        protected override PcbComponentPlacementData Interpolate(double t)
        {
            var oneMenosT = 1.0 - t;
            var location = new Contracts.BoardPoint((int)(Start.Location.X * oneMenosT + Finish.Location.X * t), (int)(Start.Location.Y * oneMenosT + Finish.Location.Y * t), Start.Location.Z);
            double rotation = Start.Rotation * oneMenosT + Finish.Rotation * t;
            // Layer cannot be blended, so it flips at the midpoint: any t below 0.5 keeps Start's
            // layer, and t = 0.5 already uses Finish's.
            TV6_Layer layer = (t < 0.5) ? Start.Layer : Finish.Layer;

            return new PcbComponentPlacementData(location, rotation, layer);
        }
    }

    static class PadUtil
    {
        public static bool IsThroughHole(this IPCB_Pad pad) 
        {
            // True only for a pad on the multi-layer with a positive hole size, so a multi-layer
            // pad with hole size 0 does not count.
            return pad.GetState_Layer() == TV6_Layer.eV6_MultiLayer && pad.GetState_HoleSize() > 0;
        }
    }

    static class GroupUtil
    {
        public static List<IPCB_ComponentBody> GetChildComponentBodies(this IPCB_Group group)
        {
            var result = new List<IPCB_ComponentBody>();

            var bodies = new TObjectSet { TObjectId.eComponentBodyObject };
            var groupIterator = group.GroupIterator_Create();
            groupIterator.AddFilter_ObjectSet(bodies);
            groupIterator.AddFilter_AllLayers();
            // The as cast turns any object that is not a component body into null, which also ends
            // the loop. A group with no bodies returns an empty list.
            for (var body = groupIterator.FirstPCBObject() as IPCB_ComponentBody; body != null; body = groupIterator.NextPCBObject() as IPCB_ComponentBody)
            {
                result.Add(body);
            }

            return result;
        }

        public static List<IPCB_Pad> GetChildPads(this IPCB_Group group)
        {
            var result = new List<IPCB_Pad>();

            var pads = new TObjectSet { TObjectId.ePadObject };
            var groupIterator = group.GroupIterator_Create();
            groupIterator.AddFilter_ObjectSet(pads);
            groupIterator.AddFilter_AllLayers();
            for (var pad = groupIterator.FirstPCBObject() as IPCB_Pad; pad != null; pad = groupIterator.NextPCBObject() as IPCB_Pad)
            {
                result.Add(pad);
            }

            return result;
        }
    }
}
