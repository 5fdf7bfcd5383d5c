/*
 * Gets a mesh part's face iterator as a typed interface; any other result becomes null.
 */
using System.Windows.Forms;

namespace PCB
{
    public static class IPCB_MeshPartHelper
    {
        public static IPCB_MeshFaceIterator FaceIterator(this IPCB_MeshPart pcb_meshpartIntf)
        {
            object d = pcb_meshpartIntf.internal_FaceIterator();
            return d as IPCB_MeshFaceIterator;
        }
    }
}
