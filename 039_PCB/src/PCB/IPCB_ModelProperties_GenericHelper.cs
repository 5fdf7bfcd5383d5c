/*
 * Gets the mesh part iterator of generic model properties, casting the object result so a
 * non-iterator yields null.
 */
using System.Windows.Forms;

namespace PCB
{
    public static class IPCB_ModelProperties_GenericHelper
    {
        public static IPCB_MeshPartIterator MeshPartIterator(this IPCB_ModelProperties_Generic pcb_modelproperties_genericIntf)
        {
            object d = pcb_modelproperties_genericIntf.internal_MeshPartIterator();
            return d as IPCB_MeshPartIterator;
        }
    }
}
