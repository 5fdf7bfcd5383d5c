// Written for this part (no file held it): the helpers the PCB object model and AmfDesignDataProvider call on
// host objects: the objects of a board or group, filtered by kind; a host rectangle as a drawing rectangle;
// host coordinates in mils.
namespace Melnotro.ActiveManufacturing.Plugin.PcbIntegration.Pcb
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;

    using PCB;

    public static class PcbExtensions
    {
        /// <summary>
        /// Every object of the board.
        /// </summary>
        public static IEnumerable<IPCB_Primitive> GetIterator(this IPCB_Board board)
        {
            var iterator = board.BoardIterator_Create();
            try
            {
                iterator.SetState_FilterAll();
                for (var primitive = iterator.FirstPCBObject(); primitive != null; primitive = iterator.NextPCBObject())
                {
                    yield return primitive;
                }
            }
            finally
            {
                board.BoardIterator_Destroy(ref iterator);
            }
        }

        /// <summary>
        /// Every object of the group (a component's pads and tracks, a net's members).
        /// </summary>
        public static IEnumerable<IPCB_Primitive> GetIterator(this IPCB_Group group)
        {
            var iterator = group.GroupIterator_Create();
            try
            {
                for (var primitive = iterator.FirstPCBObject(); primitive != null; primitive = iterator.NextPCBObject())
                {
                    yield return primitive;
                }
            }
            finally
            {
                group.GroupIterator_Destroy(ref iterator);
            }
        }

        public static IEnumerable<IPCB_Primitive> FilterObjects(this IEnumerable<IPCB_Primitive> primitives, params TObjectId[] objectIds)
        {
            return primitives.Where(x => objectIds.Contains(x.GetState_ObjectID()));
        }

        public static Rectangle ToRectangle(this CoordRect rect)
        {
            return Rectangle.FromLTRB(rect.Lx, rect.Ly, rect.Hx, rect.Hy);
        }

        public static double CoordToMils(this int coord)
        {
            return EDP.Utils.CoordToMils(coord);
        }
    }
}
