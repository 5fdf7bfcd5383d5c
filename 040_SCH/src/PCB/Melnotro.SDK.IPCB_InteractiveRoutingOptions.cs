using System;
using EDP;
using DXP;

namespace PCB
{
    /// <summary>
    /// The IPCB_InteractiveRoutingOptions interface represents a pcb
    /// interactive routing options.
    ///
    /// </summary>
    public static class IPCB_InteractiveRoutingOptionsHelper
    {
        /// <summary>
        /// Type of track placement.
        /// </summary>
        public static TPlaceTrackMode GetState_PlaceTrackMode(this IPCB_InteractiveRoutingOptions pcb_interactiveroutingoptionsIntf)
        {
            // Out-of-range values come back as undefined enum values.
            return (TPlaceTrackMode)pcb_interactiveroutingoptionsIntf.Internal_GetState_PlaceTrackMode();
        }

        /// <summary>
        /// Layer to be used durring track drawing.
        /// </summary>
        public static TV6_Layer GetState_OldTrackDrawLayer(this IPCB_InteractiveRoutingOptions pcb_interactiveroutingoptionsIntf)
        {
            // The value is read as a V6 layer enum.
            return (TV6_Layer)pcb_interactiveroutingoptionsIntf.Internal_GetState_OldTrackDrawLayer();
        }

        /// <summary>
        /// Type of track placement.
        /// </summary>
        public static void SetState_PlaceTrackMode(this IPCB_InteractiveRoutingOptions pcb_interactiveroutingoptionsIntf, TPlaceTrackMode argValue)
        {
            System.Int32 dummy_argValue;
            dummy_argValue = (System.Int32)argValue;
            // The enum goes out as its underlying Int32.
            pcb_interactiveroutingoptionsIntf.SetState_PlaceTrackMode(dummy_argValue);
        }

        /// <summary>
        /// Layer to be used durring track drawing.
        /// </summary>
        public static void SetState_OldTrackDrawLayer(this IPCB_InteractiveRoutingOptions pcb_interactiveroutingoptionsIntf, TV6_Layer argValue)
        {
            System.Int32 dummy_argValue;
            dummy_argValue = (System.Int32)argValue;
            // The V6 layer value goes out as its Int32.
            pcb_interactiveroutingoptionsIntf.SetState_OldTrackDrawLayer(dummy_argValue);
        }

    }

}
