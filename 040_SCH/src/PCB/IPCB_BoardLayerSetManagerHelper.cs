/*
 * Typed wrappers over a board layer-set manager. Each method turns its typed arguments into the
 * forms the interface calls take and casts results back with as. The V6 overloads pack a
 * TV6_LayerSet into a TransportSet mask and pass the active layer as an int. The V7 overloads pass
 * an IPCB_LayerSet as object and a V7_LayerBase as IV7_Layer. Lookups by name or index return null
 * when the interface result is not an IPCB_BoardLayerSet.
 */
namespace PCB;
using System.Windows.Forms;


using DXP;
public static class IPCB_BoardLayerSetManagerHelper
{
    public static IPCB_BoardLayerSet GetState_LayerSetByName (this IPCB_BoardLayerSetManager pcb_boardlayersetmanagerIntf, string argSetName)
    {
        return pcb_boardlayersetmanagerIntf.Internal_GetState_LayerSetByName ( argSetName) as IPCB_BoardLayerSet ;
    }

    public static int NewLayerSet (this IPCB_BoardLayerSetManager pcb_boardlayersetmanagerIntf, string argSetName, TV6_LayerSet argLayers, TV6_Layer argActive, bool argLocked, bool argCurrent, int argPosition)
    {
        // The layer set becomes a mask through SetHelper<TV6_Layer>.GetSetMask, with 83 as its
        // second argument, and is wrapped in a TransportSet. UpdateLayerSet builds its mask the
        // same way, so a change here should be mirrored there.
        ITransportSet i = new TransportSet(SetHelper<TV6_Layer>.GetSetMask(argLayers, 83 )) ;
        int j = (int) argActive;
        return pcb_boardlayersetmanagerIntf.NewLayerSet ( argSetName, i, j, argLocked, argCurrent, argPosition) ;
    }

    public static int NewLayerSetV7 (this IPCB_BoardLayerSetManager pcb_boardlayersetmanagerIntf, string argSetName, IPCB_LayerSet argLayers, V7_LayerBase argActive, bool argLocked, bool argCurrent, int argPosition)
    {
        // The layer set goes to the interface typed only as object, so the compiler does not check
        // what the interface receives.
        object i = argLayers;
        IV7_Layer j = argActive;
        return pcb_boardlayersetmanagerIntf.NewLayerSetV7 ( argSetName, i, j, argLocked, argCurrent, argPosition) ;
    }

    public static bool UpdateLayerSet (this IPCB_BoardLayerSetManager pcb_boardlayersetmanagerIntf, string argSetName, TV6_Layer argActive, TV6_LayerSet argLayers, bool argFromBot)
    {
        // Argument order differs from NewLayerSet: the active layer comes before the layer set
        // here, and after it there.
        int i = (int) argActive;
        ITransportSet j = new TransportSet(SetHelper<TV6_Layer>.GetSetMask(argLayers, 83 )) ;
        return pcb_boardlayersetmanagerIntf.UpdateLayerSet ( argSetName, i, j, argFromBot) ;
    }

    public static bool UpdateLayerSetV7 (this IPCB_BoardLayerSetManager pcb_boardlayersetmanagerIntf, string argSetName, V7_LayerBase argActive, IPCB_LayerSet argLayers, bool argFromBot)
    {
        IV7_Layer i = argActive;
        object j = argLayers;
        return pcb_boardlayersetmanagerIntf.UpdateLayerSetV7 ( argSetName, i, j, argFromBot) ;
    }

    public static IPCB_BoardLayerSet GetState_LayerSetByIndex (this IPCB_BoardLayerSetManager pcb_boardlayersetmanagerIntf, int argIndex)
    {
        return pcb_boardlayersetmanagerIntf.Internal_GetState_LayerSetByIndex ( argIndex) as IPCB_BoardLayerSet ;
    }
}
