/*
 * Typed wrappers over the mesh part iterator's first and next calls; each object result is cast to
 * IPCB_MeshPart, and anything else, null included, comes back as null.
 */
using System.Windows.Forms;

namespace PCB
{
    public static class IPCB_MeshPartIteratorHelper
    {
        public static IPCB_MeshPart FirstPart(this IPCB_MeshPartIterator pcb_meshpartiteratorIntf)
        {
            object d = pcb_meshpartiteratorIntf.internal_FirstPart();
            return d as IPCB_MeshPart;
        }
        public static IPCB_MeshPart NextPart(this IPCB_MeshPartIterator pcb_meshpartiteratorIntf)
        {
            object d = pcb_meshpartiteratorIntf.internal_NextPart();
            return d as IPCB_MeshPart;
        }
    }
}
