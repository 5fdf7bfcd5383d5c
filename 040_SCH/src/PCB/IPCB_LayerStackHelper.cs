/*
 * Typed access to a layer stack. Board and layer-object lookups are downcast with as, giving null
 * on a mismatch. The dielectric top and bottom come back as IPCB_SolderMaskLayer. Top and bottom
 * signal layers are wrapped in new V7_LayerBase objects.
 */
namespace PCB;
using System.Windows.Forms;


using DXP;
public static class IPCB_LayerStackHelper
{
    public static IPCB_Board Board (this IPCB_LayerStack pcb_layerstackIntf)
    {
        return pcb_layerstackIntf.Internal_Board (  ) as IPCB_Board ;
    }

    public static IPCB_LayerObject LayerObject (this IPCB_LayerStack pcb_layerstackIntf, TV6_Layer argLayer)
    {
        // This overload takes a TV6_Layer as an int; LayerObject_1 takes the same kind of request
        // as a V7_LayerBase passed as IV7_Layer.
        int i = (int) argLayer;
        return pcb_layerstackIntf.Internal_LayerObject ( i) as IPCB_LayerObject ;
    }

    public static IPCB_LayerObject LayerObject_1 (this IPCB_LayerStack pcb_layerstackIntf, V7_LayerBase argLayer)
    {
        IV7_Layer i = argLayer;
        return pcb_layerstackIntf.Internal_LayerObject_1 ( i) as IPCB_LayerObject ;
    }

    public static IPCB_SolderMaskLayer DielectricTop (this IPCB_LayerStack pcb_layerstackIntf)
    {
        // The result is downcast to IPCB_SolderMaskLayer, so any other type from the interface
        // becomes null.
        return pcb_layerstackIntf.Internal_DielectricTop (  ) as IPCB_SolderMaskLayer ;
    }

    public static IPCB_SolderMaskLayer DielectricBottom (this IPCB_LayerStack pcb_layerstackIntf)
    {
        return pcb_layerstackIntf.Internal_DielectricBottom (  ) as IPCB_SolderMaskLayer ;
    }

    public static V7_LayerBase GetState_TopSignalLayer (this IPCB_LayerStack pcb_layerstackIntf)
    {
        // A new V7_LayerBase is built on each call around the as-cast result, even when that cast
        // yields null.
        return new V7_LayerBase((object)pcb_layerstackIntf.Internal_GetState_TopSignalLayer ()as IV7_Layer );
    }

    public static V7_LayerBase GetState_BottomSignalLayer (this IPCB_LayerStack pcb_layerstackIntf)
    {
        return new V7_LayerBase((object)pcb_layerstackIntf.Internal_GetState_BottomSignalLayer ()as IV7_Layer );
    }
}
