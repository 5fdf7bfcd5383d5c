/*
 * Extension methods on a 3D shape collection that hand typed arguments to the interface as plain
 * objects and cast object results back to mesh interfaces, so callers work with typed values.
 */
using System;
using System.Windows.Forms;

namespace PCB
{
    public static class IPCB_3DShapeCollectionHelper
    {
        public static void CopyTo(this IPCB_3DShapeCollection pcb_3dshapecollectionIntf, IPCB_3DShapeCollection argOther)
        {
            object d = argOther;
            pcb_3dshapecollectionIntf.CopyTo(d);
        }
        /// <summary>
        /// argPos is forwarded unchecked. A result that is not an IPCB_3TorvoTraMesh becomes null.
        /// </summary>
        public static IPCB_3TorvoTraMesh GetState_MeshByPosition(this IPCB_3DShapeCollection pcb_3dshapecollectionIntf, int argPos)
        {
            object d = pcb_3dshapecollectionIntf.internal_GetState_MeshByPosition(argPos);
            return d as IPCB_3TorvoTraMesh;
        }
        public static IPCB_3TorvoTraMesh AddMesh(this IPCB_3DShapeCollection pcb_3dshapecollectionIntf)
        {
            object d = pcb_3dshapecollectionIntf.internal_AddMesh();
            // A null result, or one that is not a mesh, yields null, so check before use.
            return d as IPCB_3TorvoTraMesh;
        }
    }
}
