/*
 * Typed wrappers over a drill layer pair. Low and high layers move as TV6_Layer values converted
 * to and from int. Start and stop layers, the board and the pair type come from separate interface
 * calls and are downcast or cast to typed results. IsSimilarTo compares against another pair
 * passed as object.
 */
namespace PCB;
using System.Windows.Forms;


using DXP;
public static class IPCB_DrillLayerPairHelper
{
    public static TV6_Layer GetState_LowLayer (this IPCB_DrillLayerPair pcb_drilllayerpairIntf)
    {
        // The int from the interface is cast to TV6_Layer without validation, so an out-of-range
        // value becomes an undefined enum value rather than an error.
        return (TV6_Layer) pcb_drilllayerpairIntf.Internal_GetState_LowLayer (  );
    }

    public static TV6_Layer GetState_HighLayer (this IPCB_DrillLayerPair pcb_drilllayerpairIntf)
    {
        return (TV6_Layer) pcb_drilllayerpairIntf.Internal_GetState_HighLayer (  );
    }

    public static IPCB_LayerObject GetState_StartLayer(this IPCB_DrillLayerPair pcb_drilllayerpairIntf)
    {
        // Start and stop layers come back as IPCB_LayerObject instances, unlike the low and high
        // layers, which are plain TV6_Layer values.
        return pcb_drilllayerpairIntf.Internal_GetState_StartLayer() as IPCB_LayerObject;
    }

    public static IPCB_LayerObject GetState_StopLayer(this IPCB_DrillLayerPair pcb_drilllayerpairIntf)
    {
        return pcb_drilllayerpairIntf.Internal_GetState_StopLayer() as IPCB_LayerObject;
    }

    public static IPCB_Board GetState_Board (this IPCB_DrillLayerPair pcb_drilllayerpairIntf)
    {
        return pcb_drilllayerpairIntf.Internal_GetState_Board (  ) as IPCB_Board ;
    }

    public static void SetState_LowLayer (this IPCB_DrillLayerPair pcb_drilllayerpairIntf, TV6_Layer argL)
    {
        int i = (int) argL;
        pcb_drilllayerpairIntf.SetState_LowLayer ( i) ;
    }

    public static void SetState_HighLayer (this IPCB_DrillLayerPair pcb_drilllayerpairIntf, TV6_Layer argL)
    {
        int i = (int) argL;
        pcb_drilllayerpairIntf.SetState_HighLayer ( i) ;
    }

    public static bool IsSimilarTo (this IPCB_DrillLayerPair pcb_drilllayerpairIntf, IPCB_DrillLayerPair argDLP)
    {
        // The other pair is upcast to object, so the interface receives it untyped.
        object i = argDLP;
        return pcb_drilllayerpairIntf.IsSimilarTo ( i) ;
    }

    public static TDrillLayerPairType GetState_DrillLayerPairType(this IPCB_DrillLayerPair pcb_drilllayerpairIntf)
    {
        // The pair type is cast from the interface result with no range check.
        return (TDrillLayerPairType)pcb_drilllayerpairIntf.Internal_GetState_DrillLayerPairType();
    }
}
