/*
 * Acts as a typed front for IPCB_PrimitiveComparator. Boards or groups are passed as object
 * references, and CompareGroup returns its result narrowed to IPCB_GroupComparisionResult.
 */
namespace PCB;


public static class IPCB_PrimitiveComparatorHelper
{
    /// <summary>
    /// argTolerance is forwarded unchanged as a double.
    /// </summary>
    public static bool Compare(this IPCB_PrimitiveComparator pcb_primitivecomparatorIntf, IPCB_Board argBoardA, IPCB_Board argBoardB, double argTolerance)
    {
        object i = argBoardA;
        object j = argBoardB;
        return pcb_primitivecomparatorIntf.Compare(i, j, argTolerance);
        
    }

    public static IPCB_GroupComparisionResult CompareGroup(this IPCB_PrimitiveComparator pcb_primitivecomparatorIntf, IPCB_Group argGroupA, IPCB_Group argGroupB, ref IPCB_LayerSet argLayers, object argPCBViewA, int argNumberOfCells, bool argBShowStatus, string argGroupADescription, string argGroupBDescription)
    {
        object i = argGroupA;
        object j = argGroupB;
        object q = argLayers;
        object r = argPCBViewA;
        // argLayers goes through the untyped local q by reference and is written back only after
        // the call. The caller then sees the comparator's layer set, or null if what comes back is
        // not an IPCB_LayerSet.
        object s = pcb_primitivecomparatorIntf.Internal_CompareGroup(i, j, ref q, r, argNumberOfCells, argBShowStatus, argGroupADescription, argGroupBDescription);
        argLayers = q as IPCB_LayerSet;
        return s as IPCB_GroupComparisionResult;
        
    }

}
