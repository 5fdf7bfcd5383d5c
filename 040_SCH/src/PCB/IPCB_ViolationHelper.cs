/*
 * Reads a violation's rule and its two primitives. All three, including the rule, come back typed
 * as IPCB_Primitive through as, giving null on a mismatch.
 */
namespace PCB;
using System.Windows.Forms;


using DXP;
public static class IPCB_ViolationHelper
{
    public static IPCB_Primitive GetState_Rule (this IPCB_Violation pcb_violationIntf)
    {
        return pcb_violationIntf.Internal_GetState_Rule (  ) as IPCB_Primitive ;
    }

    public static IPCB_Primitive GetState_Primitive1 (this IPCB_Violation pcb_violationIntf)
    {
        // GetState_Primitive1 and GetState_Primitive2 read separate interface calls for the two
        // objects involved in the violation.
        return pcb_violationIntf.Internal_GetState_Primitive1 (  ) as IPCB_Primitive ;
    }

    public static IPCB_Primitive GetState_Primitive2 (this IPCB_Violation pcb_violationIntf)
    {
        return pcb_violationIntf.Internal_GetState_Primitive2 (  ) as IPCB_Primitive ;
    }
}
