using System.Windows.Forms;

namespace PCB
{
    /// <summary>
    /// Helper functions for internal use
    /// </summary>
    public static class IPCB_DrillTableHelper
    {
        public static IPCB_DrillLayerPair GetState_LayerPair(this IPCB_DrillTable pcb_drilltableIntf)
        {
            // A null result means no layer pair, or a host object of another type.
            var impl = pcb_drilltableIntf.Internal_GetState_LayerPair();
            return impl as IPCB_DrillLayerPair;
        }

        public static TUnit GetState_DrillTableUnits(this IPCB_DrillTable pcb_drilltableIntf)
        {
            // The host's raw integer is cast to TUnit without range checking.
            int value = pcb_drilltableIntf.Internal_GetState_DrillTableUnits();
            return (TUnit)value;
        }

        ///  <summary>
        /// The drill pairs/Layer pairs for the drills
        ///  </summary>
        ///  <param name="pcb_drilltableIntf"></param>
        ///  <param name="argLayerPair"></param>
        public static void SetState_LayerPair(this IPCB_DrillTable pcb_drilltableIntf, IPCB_DrillLayerPair argLayerPair)
        {
            // The layer pair is passed as a loose object, so null reaches the host unchanged.
            var argi1 = (object) argLayerPair;
            pcb_drilltableIntf.SetState_LayerPair(argi1);
        }

        ///  <summary>
        ///The measurement units used for the drilltable
        ///  </summary>
        ///  <param name="pcb_drilltableIntf"></param>
        ///  <param name="argValue"></param>
        public static void SetState_DrillTableUnits(this IPCB_DrillTable pcb_drilltableIntf, TUnit argValue)
        {
            // TUnit goes to the host as its integer value, so its numbering must match the host's.
            var argi1 = (int) argValue;
            pcb_drilltableIntf.SetState_DrillTableUnits(argi1);
        }

        public static IPCB_DrillTableGraphicIterator GetDrillTableGraphicIterator(this IPCB_DrillTable pcb_drilltableIntf)
        {
          // The result becomes null if it is not a graphic iterator.
          var impl = pcb_drilltableIntf.Internal_GetDrillTableGraphicIterator();
          return impl as IPCB_DrillTableGraphicIterator;
        }

    }
}
