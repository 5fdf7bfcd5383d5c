/*
 * Reads a group comparison result layer by layer. Each layer is cast to IV7_Layer before the call.
 * argPrimIndex picks a primitive on that layer, and GetPrimitiveCountForLayer tells how many there
 * are. Query results are returned unchanged, while the primitive and the total layer set are cast
 * back with as.
 */
using System.Windows.Forms;

namespace PCB
{
    /// <summary>
    /// Helper functions for internal use
    /// </summary>
    public static class IPCB_GroupComparisionResultHelper
    {
      public static int GetPrimitiveCountForLayer(this IPCB_GroupComparisionResult pcb_groupcomparisionresultIntf, V7_LayerBase argLayer)
      {
        var argi1 = (IV7_Layer) argLayer;
        int retval_0 = pcb_groupcomparisionresultIntf.GetPrimitiveCountForLayer(argi1);
        return retval_0;
      }

      public static string GetPrimitiveDescriptorForLayer(this IPCB_GroupComparisionResult pcb_groupcomparisionresultIntf, V7_LayerBase argLayer, int argPrimIndex)
      {
        var argi1 = (IV7_Layer) argLayer;
        // The descriptor string comes straight from the result object for the given layer and
        // index.
        string retval_0 = pcb_groupcomparisionresultIntf.GetPrimitiveDescriptorForLayer(argi1, argPrimIndex);
        return retval_0;
      }

      public static IPCB_Primitive GetPrimitiveForLayer(this IPCB_GroupComparisionResult pcb_groupcomparisionresultIntf, V7_LayerBase argLayer, int argPrimIndex)
      {
        var argi1 = (IV7_Layer) argLayer;
        // Cast back with as, so a non-primitive object yields null instead of throwing.
        var impl = pcb_groupcomparisionresultIntf.Internal_GetPrimitiveForLayer(argi1, argPrimIndex);
        return impl as IPCB_Primitive;
      }

      public static bool GetPrimitiveBoundingRectangleForLayer(this IPCB_GroupComparisionResult pcb_groupcomparisionresultIntf, V7_LayerBase argLayer, int argPrimIndex, ref int argLowX, ref int argLowY, ref int argHighX, ref int argHighY)
      {
        var argi1 = (IV7_Layer) argLayer;
        // The four coordinates are ref parameters that the result writes into the caller's
        // variables. Only the bool is returned, and the coordinates are read from those variables
        // afterwards.
        bool retval_0 = pcb_groupcomparisionresultIntf.GetPrimitiveBoundingRectangleForLayer(argi1, argPrimIndex, ref argLowX, ref argLowY, ref argHighX, ref argHighY);
        return retval_0;
      }

      public static void SetGroupHighlightLayer(this IPCB_GroupComparisionResult pcb_groupcomparisionresultIntf, V7_LayerBase argLayer)
      {
        var argi1 = (IV7_Layer) argLayer;
        // Sets which layer the group highlight uses, passing it as an IV7_Layer.
        pcb_groupcomparisionresultIntf.SetGroupHighlightLayer(argi1);
      }

      public static bool LayerContainsDifferences(this IPCB_GroupComparisionResult pcb_groupcomparisionresultIntf, V7_LayerBase argLayer)
      {
        var argi1 = (IV7_Layer) argLayer;
        // The bool from the result is returned as is for the given layer.
        bool retval_0 = pcb_groupcomparisionresultIntf.LayerContainsDifferences(argi1);
        return retval_0;
      }

      public static IPCB_LayerSet GetTotalLayerSet(this IPCB_GroupComparisionResult pcb_groupcomparisionresultIntf)
      {
        // The total layer set comes back as IPCB_LayerSet, or null if the object is of another
        // type.
        var impl = pcb_groupcomparisionresultIntf.Internal_GetTotalLayerSet();
        return impl as IPCB_LayerSet;
      }

    }
}
