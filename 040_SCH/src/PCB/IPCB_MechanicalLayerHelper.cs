/*
 * Adapts IPCB_MechanicalLayer for typed callers. The layer kind travels as an int, and
 * MirroredLayer turns the interface's IV7_Layer out value into a V7_LayerBase.
 */
namespace PCB;


public static class IPCB_MechanicalLayerHelper
{
    public static bool MirroredLayer(this IPCB_MechanicalLayer pcb_mechanicallayerIntf, out V7_LayerBase argMirrorLayer, IPCB_Board argBoard)
    {
        IV7_Layer i = new V7_LayerBase();
        object j = argBoard;
        bool q = pcb_mechanicallayerIntf.MirroredLayer(out i, j);
        // An IV7_Layer that is not already a V7_LayerBase, including null, is wrapped in a new
        // V7_LayerBase, so the cast below cannot fail.
        if (!(i is V7_LayerBase))
            i = new V7_LayerBase(i);
        argMirrorLayer = (V7_LayerBase)i;
        return q;
        
    }

    public static void SetState_Kind(this IPCB_MechanicalLayer pcb_mechanicallayerIntf, TMechanicalLayerKind argValue)
    {
        int i = (int)argValue;
        pcb_mechanicallayerIntf.SetState_Kind(i);
        
    }

    public static TMechanicalLayerKind GetState_Kind(this IPCB_MechanicalLayer pcb_mechanicallayerIntf)
    {
        return (TMechanicalLayerKind)(pcb_mechanicallayerIntf.Internal_GetState_Kind());
        
    }

}
