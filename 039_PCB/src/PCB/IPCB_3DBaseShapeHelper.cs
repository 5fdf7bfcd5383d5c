/*
 * Extension methods that move a 3D shape's primitive kind between the T3DPrimitiveKind enum and
 * the plain integer the interface reads and writes.
 */
using System.Windows.Forms;

namespace PCB
{
    public static class IPCB_3DBaseShapeHelper
    {
        public static T3DPrimitiveKind GetState_PrimitiveKind(this IPCB_3DBaseShape pcb_3dbaseshapeIntf)
        {
            int d = pcb_3dbaseshapeIntf.internal_GetState_PrimitiveKind();
            // The cast does not check defined members, so an unnamed integer passes through.
            return (T3DPrimitiveKind)d;
        }
        public static void SetState_PrimitiveKind(this IPCB_3DBaseShape pcb_3dbaseshapeIntf, T3DPrimitiveKind argValue)
        {
            int d = (int)argValue;
            pcb_3dbaseshapeIntf.SetState_PrimitiveKind(d);
        }
    }
}
