/*
 * Typed wrappers over a mechanical layer pair table. Pairs are named by two V7_LayerBase values
 * passed as IV7_Layer, or addressed by the int index argI. FlipLayer and FlipLayerV7 are in-out
 * calls: each converts the caller's layer, lets the interface overwrite it through ref, and writes
 * the converted result back to the caller's variable. Pair kinds move as TMechanicalLayerPairKind
 * values cast to and from int.
 */
namespace PCB;
using System.Windows.Forms;


using DXP;
public static class IPCB_MechanicalLayerPairsHelper
{
    public static MechanicalLayerPair GetState_LayerPair (this IPCB_MechanicalLayerPairs pcb_mechanicallayerpairsIntf, int argI)
    {
        // Each call wraps the as-cast IMechanicalLayerPair in a new MechanicalLayerPair.
        return new MechanicalLayerPair((object)pcb_mechanicallayerpairsIntf.Internal_GetState_LayerPair ( argI)as IMechanicalLayerPair );
    }

    public static int AddPair (this IPCB_MechanicalLayerPairs pcb_mechanicallayerpairsIntf, V7_LayerBase argLayer1, V7_LayerBase argLayer2)
    {
        IV7_Layer i = argLayer1;
        IV7_Layer j = argLayer2;
        // Returns the interface's int result unchanged.
        return pcb_mechanicallayerpairsIntf.AddPair ( i, j) ;
    }

    public static bool RemovePair (this IPCB_MechanicalLayerPairs pcb_mechanicallayerpairsIntf, V7_LayerBase argLayer1, V7_LayerBase argLayer2)
    {
        IV7_Layer i = argLayer1;
        IV7_Layer j = argLayer2;
        return pcb_mechanicallayerpairsIntf.RemovePair ( i, j) ;
    }

    public static bool PairDefined (this IPCB_MechanicalLayerPairs pcb_mechanicallayerpairsIntf, V7_LayerBase argLayer1, V7_LayerBase argLayer2)
    {
        IV7_Layer i = argLayer1;
        IV7_Layer j = argLayer2;
        return pcb_mechanicallayerpairsIntf.PairDefined ( i, j) ;
    }

    public static bool LayerUsed (this IPCB_MechanicalLayerPairs pcb_mechanicallayerpairsIntf, V7_LayerBase argLayer)
    {
        IV7_Layer i = argLayer;
        return pcb_mechanicallayerpairsIntf.LayerUsed ( i) ;
    }

    public static bool FlipLayer (this IPCB_MechanicalLayerPairs pcb_mechanicallayerpairsIntf, ref TV6_Layer argL)
    {
        // The layer makes an int round trip: cast to int, possibly changed by the interface, then
        // cast back to TV6_Layer with no range check. The bool result is returned separately from
        // the layer.
        int i = (int) argL;
        bool j = pcb_mechanicallayerpairsIntf.FlipLayer ( ref i) ;
        argL = (TV6_Layer) i;
        return j;
    }

    public static bool FlipLayerV7 (this IPCB_MechanicalLayerPairs pcb_mechanicallayerpairsIntf, ref V7_LayerBase argL)
    {
        IV7_Layer i = argL;
        // The interface may replace i with any IV7_Layer, not necessarily the V7_LayerBase passed
        // in.
        bool j = pcb_mechanicallayerpairsIntf.FlipLayerV7 ( ref i) ;
        // A returned layer that is not already a V7_LayerBase, null included, is wrapped in a new
        // one so the cast below is safe to perform on a non-null object.
        if (!(i is V7_LayerBase))
        {
            i = new V7_LayerBase(i );
        }
        // Overwrites the caller's variable, so after the call it can refer to a different object
        // than before.
        argL = (V7_LayerBase) i;
        return j;
    }

    public static void SetState_LayerPairKind (this IPCB_MechanicalLayerPairs pcb_mechanicallayerpairsIntf, int argI, TMechanicalLayerPairKind argKind)
    {
        int i = (int) argKind;
        pcb_mechanicallayerpairsIntf.SetState_LayerPairKind ( argI, i) ;
    }

    public static TMechanicalLayerPairKind GetState_LayerPairKind (this IPCB_MechanicalLayerPairs pcb_mechanicallayerpairsIntf, int argI)
    {
        return (TMechanicalLayerPairKind) pcb_mechanicallayerpairsIntf.Internal_GetState_LayerPairKind ( argI);
    }

    /// <summary>
    /// The kind goes in as its int value, and the interface's int result is returned unchanged.
    /// </summary>
    public static int CreatePairByKind (this IPCB_MechanicalLayerPairs pcb_mechanicallayerpairsIntf, TMechanicalLayerPairKind argKind)
    {
        int i = (int) argKind;
        return pcb_mechanicallayerpairsIntf.CreatePairByKind ( i) ;
    }
}
