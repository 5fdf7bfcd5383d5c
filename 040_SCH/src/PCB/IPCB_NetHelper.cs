/*
 * Typed wrappers over a net. Pad lookups by name or pin description return IPCB_Primitive,
 * downcast with as, giving null on a mismatch. The live highlight mode converts between the
 * TLiveHighlightMode enum and int. Pads are registered with or removed from the group warehouse by
 * passing them as object. The logical net and the subnets both come back typed as IPCB_Group.
 */
namespace PCB;
using System.Windows.Forms;


using DXP;
public static class IPCB_NetHelper
{
    public static IPCB_Primitive Getstate_PadByName (this IPCB_Net pcb_netIntf, string argPadName)
    {
        // The name string passes through unchanged; an unmatched or mistyped result yields null.
        return pcb_netIntf.Internal_Getstate_PadByName ( argPadName) as IPCB_Primitive ;
    }

    public static IPCB_Primitive Getstate_PadByPinDescription (this IPCB_Net pcb_netIntf, string argPinDes)
    {
        return pcb_netIntf.Internal_Getstate_PadByPinDescription ( argPinDes) as IPCB_Primitive ;
    }

    public static TLiveHighlightMode GetState_LiveHighlightMode (this IPCB_Net pcb_netIntf)
    {
        // The int is cast to TLiveHighlightMode without a range check.
        return (TLiveHighlightMode) pcb_netIntf.Internal_GetState_LiveHighlightMode (  );
    }

    public static void SetState_LiveHighlightMode (this IPCB_Net pcb_netIntf, TLiveHighlightMode argValue)
    {
        int i = (int) argValue;
        pcb_netIntf.SetState_LiveHighlightMode ( i) ;
    }

    public static void CancelGroupWarehouseRegistration (this IPCB_Net pcb_netIntf, IPCB_Pad argiPad)
    {
        // CancelGroupWarehouseRegistration and RegisterWithGroupWarehouse take the same pad
        // argument, passed as object.
        object i = argiPad;
        pcb_netIntf.CancelGroupWarehouseRegistration ( i) ;
    }

    public static void RegisterWithGroupWarehouse (this IPCB_Net pcb_netIntf, IPCB_Pad argiPad)
    {
        object i = argiPad;
        pcb_netIntf.RegisterWithGroupWarehouse ( i) ;
    }

    public static IPCB_Group GetLogicalNet (this IPCB_Net pcb_netIntf)
    {
        // GetLogicalNet and GetSubnets both return IPCB_Group, so the caller must tell them apart
        // by which method it called.
        return pcb_netIntf.Internal_GetLogicalNet (  ) as IPCB_Group ;
    }

    public static IPCB_Group GetSubnets (this IPCB_Net pcb_netIntf)
    {
        return pcb_netIntf.Internal_GetSubnets (  ) as IPCB_Group ;
    }
}
