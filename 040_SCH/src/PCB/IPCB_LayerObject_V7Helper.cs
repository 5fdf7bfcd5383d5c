/*
 * Gives typed access to a V7 layer object: its dielectric, its layer id as a TV6_Layer, and its
 * displayed flag. The displayed flag is read and set per board, and the board is passed on as a
 * plain object.
 */
namespace PCB
{
    public static class IPCB_LayerObject_V7Helper
    {
        public static IPCB_DielectricObject Dielectric(this IPCB_LayerObject_V7 pcb_layerobject_v7Intf)
        {
            object retValue = pcb_layerobject_v7Intf.Internal_Dielectric();

            return (retValue as IPCB_DielectricObject);
        }
        public static bool GetState_IsDisplayed(this IPCB_LayerObject_V7 pcb_layerobject_v7Intf, IPCB_Board argBoard)
        {
            object argBoard_Ignored = argBoard;

            return pcb_layerobject_v7Intf.GetState_IsDisplayed(argBoard_Ignored);
        }
        public static TV6_Layer LayerId(this IPCB_LayerObject_V7 pcb_layerobject_v7Intf)
        {
            // The id is cast from int unchecked, so it may name no TV6_Layer member.
            int retValue = pcb_layerobject_v7Intf.Internal_LayerId();

            return (TV6_Layer)retValue;
        }
        public static void SetState_IsDisplayed(this IPCB_LayerObject_V7 pcb_layerobject_v7Intf, IPCB_Board argBoard, bool argValue)
        {
            object argBoard_Ignored = argBoard;

            pcb_layerobject_v7Intf.SetState_IsDisplayed(argBoard_Ignored, argValue);
        }
    }
}
