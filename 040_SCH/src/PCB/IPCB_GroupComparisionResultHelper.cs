/*
 * Lets callers query a group comparison result layer by layer using V7_LayerBase values, each
 * converted to IV7_Layer by assignment before the call. Members that take an index receive
 * argPrimIndex unchanged, with no bounds check here against GetPrimitiveCountForLayer. Results
 * that come back untyped are narrowed with as-casts and become null on a type mismatch. No state
 * is kept between calls.
 */
namespace PCB;

using DXP;

public static class IPCB_GroupComparisionResultHelper
{
    public static int GetPrimitiveCountForLayer(this IPCB_GroupComparisionResult pcb_groupcomparisionresultIntf, V7_LayerBase argLayer)
    {
        IV7_Layer i = argLayer;
        return pcb_groupcomparisionresultIntf.GetPrimitiveCountForLayer(i);
        
    }

    public static string GetPrimitiveDescriptorForLayer(this IPCB_GroupComparisionResult pcb_groupcomparisionresultIntf, V7_LayerBase argLayer, int argPrimIndex)
    {
        IV7_Layer i = argLayer;
        return pcb_groupcomparisionresultIntf.GetPrimitiveDescriptorForLayer(i, argPrimIndex);
        
    }

    /// <summary>
    /// Returns null when the entry at argPrimIndex is missing or is not an IPCB_Primitive.
    /// </summary>
    public static IPCB_Primitive GetPrimitiveForLayer(this IPCB_GroupComparisionResult pcb_groupcomparisionresultIntf, V7_LayerBase argLayer, int argPrimIndex)
    {
        IV7_Layer i = argLayer;
        return pcb_groupcomparisionresultIntf.Internal_GetPrimitiveForLayer(i, argPrimIndex) as IPCB_Primitive;
        
    }

    /// <summary>
    /// The four coordinates are ref ints passed straight through. The caller sees whatever values
    /// the call leaves in them, which are its own originals if the call writes none.
    /// </summary>
    public static bool GetPrimitiveBoundingRectangleForLayer(this IPCB_GroupComparisionResult pcb_groupcomparisionresultIntf, V7_LayerBase argLayer, int argPrimIndex, ref int argLowX, ref int argLowY, ref int argHighX, ref int argHighY)
    {
        IV7_Layer i = argLayer;
        return pcb_groupcomparisionresultIntf.GetPrimitiveBoundingRectangleForLayer(i, argPrimIndex, ref argLowX, ref argLowY, ref argHighX, ref argHighY);
        
    }

    /// <summary>
    /// Only converts the layer. Any highlighting effect comes from the interface call.
    /// </summary>
    public static void SetGroupHighlightLayer(this IPCB_GroupComparisionResult pcb_groupcomparisionresultIntf, V7_LayerBase argLayer)
    {
        IV7_Layer i = argLayer;
        pcb_groupcomparisionresultIntf.SetGroupHighlightLayer(i);
        
    }

    public static bool LayerContainsDifferences(this IPCB_GroupComparisionResult pcb_groupcomparisionresultIntf, V7_LayerBase argLayer)
    {
        IV7_Layer i = argLayer;
        return pcb_groupcomparisionresultIntf.LayerContainsDifferences(i);
        
    }

    /// <summary>
    /// The total layer set comes back untyped and becomes null if it is not an IPCB_LayerSet.
    /// </summary>
    public static IPCB_LayerSet GetTotalLayerSet(this IPCB_GroupComparisionResult pcb_groupcomparisionresultIntf)
    {
        return pcb_groupcomparisionresultIntf.Internal_GetTotalLayerSet() as IPCB_LayerSet;
        
    }

}
