/*
 * Gets a board layer set's layers and downcasts the untyped interface result with as, so a
 * mismatched result comes back as null.
 */
namespace PCB;
using System.Windows.Forms;


using DXP;
public static class IPCB_BoardLayerSetHelper
{
    public static IPCB_LayerSet GetLayers (this IPCB_BoardLayerSet pcb_boardlayersetIntf)
    {
        return pcb_boardlayersetIntf.Internal_GetLayers (  ) as IPCB_LayerSet ;
    }
}
