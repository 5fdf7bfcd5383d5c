/*
 * Compares two boards within a tolerance, or two groups layer by layer. The group comparison
 * returns an IPCB_GroupComparisionResult and can hand back a new layer set through its ref
 * argument.
 */
using System.Windows.Forms;

namespace PCB
{
    /// <summary>
    /// Helper functions for internal use
    /// </summary>
    public static class IPCB_PrimitiveComparatorHelper
    {
      public static bool Compare(this IPCB_PrimitiveComparator pcb_primitivecomparatorIntf, IPCB_Board argBoardA, IPCB_Board argBoardB, double argTolerance)
      {
        var argi1 = (object) argBoardA;
        var argi2 = (object) argBoardB;
        // Both boards and the tolerance are forwarded unchanged, and the comparator's bool is
        // returned as is.
        bool retval_0 = pcb_primitivecomparatorIntf.Compare(argi1, argi2, argTolerance);
        return retval_0;
      }

      public static IPCB_GroupComparisionResult CompareGroup(this IPCB_PrimitiveComparator pcb_primitivecomparatorIntf,  IPCB_Group argGroupA, IPCB_Group argGroupB,  ref IPCB_LayerSet argLayers,  object argPCBViewA, int argNumberOfCells, bool argBShowStatus, string argGroupADescription, string argGroupBDescription)
      {
        var argi1 = (object) argGroupA;
        var argi2 = (object) argGroupB;
        // argLayers goes in as an object by ref. After the call it is copied back with as, so the
        // caller sees any layer set the comparator assigns, or null if the object is of another
        // type.
        var argi3 = (object) argLayers;
        // The view argument is already untyped and is passed on as given.
        var argi4 = (object) argPCBViewA;
        var impl = pcb_primitivecomparatorIntf.Internal_CompareGroup(argi1, argi2, ref argi3, argi4, argNumberOfCells, argBShowStatus, argGroupADescription, argGroupBDescription);
        argLayers = argi3 as IPCB_LayerSet;
        return impl as IPCB_GroupComparisionResult;
      }
    }
}
