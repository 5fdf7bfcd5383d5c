/*
 * Area calculation on a board: fetch the copper body list, then pass it back with a layer to get
 * that layer's area as a double. Arguments are loosened to the untyped forms the interface
 * accepts.
 */
using System;
using EDP;
using DXP;

namespace PCB
{
    public static class IPCB_AreaCalculationBoardHelper
    {
        public static IPCB_CopperBodyList GetState_CopperBodyList(this IPCB_AreaCalculationBoard pcb_areacalculationboardIntf /* this */)
        {
            return pcb_areacalculationboardIntf.Internal_GetState_CopperBodyList() as IPCB_CopperBodyList;
        }

        public static double GetState_LayerArea(this IPCB_AreaCalculationBoard pcb_areacalculationboardIntf /* this */, IPCB_CopperBodyList argCopperBodyList, V7_LayerBase argLayer)
        {
            // Passing the list as Object binds the call below to the interface's own
            // GetState_LayerArea. An Object does not convert implicitly to IPCB_CopperBodyList, so
            // the call cannot recurse into this extension.
            var argCopperBodyList_Convert = argCopperBodyList as Object;
            // The V7_LayerBase reaches the interface through an implicit conversion to IV7_Layer.
            IV7_Layer argLayer_Convert = argLayer;
            return pcb_areacalculationboardIntf.GetState_LayerArea(argCopperBodyList_Convert, argLayer_Convert);
        }

    }
}
