/*
 * Gets and sets a drill table's layer pair and units and hands out its graphics iterator,
 * narrowing object results with as and round-tripping TUnit through its int value.
 */
namespace PCB
{
    public static class IPCB_DrillTableHelper
    {
        public static IPCB_DrillLayerPair GetState_LayerPair(this IPCB_DrillTable pcb_drilltableIntf)
        {
            return pcb_drilltableIntf.Internal_GetState_LayerPair() as IPCB_DrillLayerPair;
        }

        public static TUnit GetState_DrillTableUnits(this IPCB_DrillTable pcb_drilltableIntf)
        {
            // The int is cast straight to TUnit without validation, so a value outside the named
            // members yields an unnamed TUnit value rather than an error.
            return (TUnit)pcb_drilltableIntf.Internal_GetState_DrillTableUnits();
        }
        public static void SetState_LayerPair(this IPCB_DrillTable pcb_drilltableIntf, IPCB_DrillLayerPair argLayerPair)
        {
            object argLayerPairAsIntf = (object)argLayerPair;
            pcb_drilltableIntf.SetState_LayerPair(argLayerPairAsIntf);
        }
        public static void SetState_DrillTableUnits(this IPCB_DrillTable pcb_drilltableIntf, TUnit argValue)
        {
            int argValueAsInt = (int)argValue;
            pcb_drilltableIntf.SetState_DrillTableUnits(argValueAsInt);
        }
        /// <summary>
        /// The iterator returned here is walked with the First and Next helpers; null comes back if
        /// the result is not an IPCB_DrillTableGraphicIterator.
        /// </summary>
        public static IPCB_DrillTableGraphicIterator GetDrillTableGraphicIterator(this IPCB_DrillTable pcb_drilltableIntf)
        {
            return pcb_drilltableIntf.Internal_GetDrillTableGraphicIterator() as IPCB_DrillTableGraphicIterator;
        }
    }
}
