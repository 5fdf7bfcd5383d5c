/*
 * Converts the interactive routing options' place-track mode and old track draw layer between
 * their int form on the options object and the TPlaceTrackMode and TV6_Layer enums, for both
 * reading and writing.
 */
namespace PCB {
    public static class IPCB_InteractiveRoutingOptionsHelper {
        public static TPlaceTrackMode GetState_PlaceTrackMode(this IPCB_InteractiveRoutingOptions pcb_interactiveroutingoptionsIntf) {
            int vPlaceTrackMode = pcb_interactiveroutingoptionsIntf.Internal_GetState_PlaceTrackMode();
            return (TPlaceTrackMode)vPlaceTrackMode;
        }
        /// <summary>
        /// The int is cast straight to TV6_Layer. C# does not check that it names a defined layer.
        /// </summary>
        public static TV6_Layer GetState_OldTrackDrawLayer(this IPCB_InteractiveRoutingOptions pcb_interactiveroutingoptionsIntf) {
            int vOldTrackDrawLayer = pcb_interactiveroutingoptionsIntf.Internal_GetState_OldTrackDrawLayer();
            return (TV6_Layer)vOldTrackDrawLayer;
        }
        public static void SetState_PlaceTrackMode(this IPCB_InteractiveRoutingOptions pcb_interactiveroutingoptionsIntf, TPlaceTrackMode argValue) {
            int vargValue = (int)(argValue);
            pcb_interactiveroutingoptionsIntf.SetState_PlaceTrackMode(vargValue);
        }
        /// <summary>
        /// Setting sends the enum's underlying int, so any TV6_Layer value, named or not, reaches
        /// the options object.
        /// </summary>
        public static void SetState_OldTrackDrawLayer(this IPCB_InteractiveRoutingOptions pcb_interactiveroutingoptionsIntf, TV6_Layer argValue) {
            int vargValue = (int)(argValue);
            pcb_interactiveroutingoptionsIntf.SetState_OldTrackDrawLayer(vargValue);
        }
    } // IPCB_InteractiveRoutingOptionsHelper
} // namespace
