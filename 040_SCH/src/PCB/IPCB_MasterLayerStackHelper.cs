/*
 * Gives typed access to a master layer stack: its substacks, its stacking style and its board,
 * plus the editing of its layers. Layers can be created from a V7 layer, inserted at the top, at
 * the bottom, or above or below a reference layer, removed, or enabled and disabled within a given
 * substack. Substacks are created, removed, and found by index, by ID string, or by a layer set
 * with a layer class. Object arguments go in as plain objects and results are cast back with as,
 * so an unexpected type comes out null.
 */
namespace PCB
{
    public static class IPCB_MasterLayerStackHelper
    {
        public static IPCB_LayerStack GetState_Substacks(this IPCB_MasterLayerStack pcb_masterlayerstackIntf, int argIndex)
        {
            // The substack index goes through unchecked; its range belongs to the stack.
            object retValue = pcb_masterlayerstackIntf.Internal_GetState_Substacks(argIndex);

            return (retValue as IPCB_LayerStack);
        }
        public static TLayerStackStyle GetState_LayerStackStyle(this IPCB_MasterLayerStack pcb_masterlayerstackIntf)
        {
            int retValue = pcb_masterlayerstackIntf.Internal_GetState_LayerStackStyle();

            // The style int is cast unchecked to TLayerStackStyle.
            return (TLayerStackStyle)retValue;
        }
        public static void SetState_LayerStackStyle(this IPCB_MasterLayerStack pcb_masterlayerstackIntf, TLayerStackStyle argStackStyle)
        {
            int argStackStyle_I = (int)argStackStyle;

            pcb_masterlayerstackIntf.SetState_LayerStackStyle(argStackStyle_I);
        }
        public static IPCB_Board Board(this IPCB_MasterLayerStack pcb_masterlayerstackIntf)
        {
            object retValue = pcb_masterlayerstackIntf.Internal_Board();

            return (retValue as IPCB_Board);
        }
        public static IPCB_LayerObject CreateLayer(this IPCB_MasterLayerStack pcb_masterlayerstackIntf, V7_LayerBase argLayer)
        {
            IV7_Layer argLayer_I = argLayer;

            object retValue = pcb_masterlayerstackIntf.Internal_CreateLayer(argLayer_I);

            return (retValue as IPCB_LayerObject);
        }
        public static bool RemoveLayer(this IPCB_MasterLayerStack pcb_masterlayerstackIntf, IPCB_LayerObject argLayer)
        {
            object argLayer_Ignored = argLayer;

            // The bool comes straight from the stack; what false signals is left to it.
            return pcb_masterlayerstackIntf.RemoveLayer(argLayer_Ignored);
        }
        public static IPCB_LayerObject InsertOnTop(this IPCB_MasterLayerStack pcb_masterlayerstackIntf, IPCB_LayerObject argLayer)
        {
            object argLayer_Ignored = argLayer;

            // The caller gets the stack's returned object, not argLayer, cast to IPCB_LayerObject.
            object retValue = pcb_masterlayerstackIntf.Internal_InsertOnTop(argLayer_Ignored);

            return (retValue as IPCB_LayerObject);
        }
        public static IPCB_LayerObject InsertOnBottom(this IPCB_MasterLayerStack pcb_masterlayerstackIntf, IPCB_LayerObject argLayer)
        {
            object argLayer_Ignored = argLayer;

            object retValue = pcb_masterlayerstackIntf.Internal_InsertOnBottom(argLayer_Ignored);

            return (retValue as IPCB_LayerObject);
        }
        /// <summary>
        /// The reference layer comes first, then the layer to insert; InsertAbove keeps the same
        /// order.
        /// </summary>
        public static IPCB_LayerObject InsertBelow(this IPCB_MasterLayerStack pcb_masterlayerstackIntf, IPCB_LayerObject argRefLayer, IPCB_LayerObject argLayer)
        {
            object argRefLayer_Ignored = argRefLayer;
            object argLayer_Ignored = argLayer;

            object retValue = pcb_masterlayerstackIntf.Internal_InsertBelow(argRefLayer_Ignored, argLayer_Ignored);

            return (retValue as IPCB_LayerObject);
        }
        public static IPCB_LayerObject InsertAbove(this IPCB_MasterLayerStack pcb_masterlayerstackIntf, IPCB_LayerObject argRefLayer, IPCB_LayerObject argLayer)
        {
            object argRefLayer_Ignored = argRefLayer;
            object argLayer_Ignored = argLayer;

            object retValue = pcb_masterlayerstackIntf.Internal_InsertAbove(argRefLayer_Ignored, argLayer_Ignored);

            return (retValue as IPCB_LayerObject);
        }
        /// <summary>
        /// DisableLayer and EnableLayer both name a substack and then a layer, passed in that order
        /// as plain objects.
        /// </summary>
        public static void DisableLayer(this IPCB_MasterLayerStack pcb_masterlayerstackIntf, IPCB_LayerStack argSubstack, IPCB_LayerObject argLayer)
        {
            object argSubstack_Ignored = argSubstack;
            object argLayer_Ignored = argLayer;

            pcb_masterlayerstackIntf.DisableLayer(argSubstack_Ignored, argLayer_Ignored);
        }
        public static void EnableLayer(this IPCB_MasterLayerStack pcb_masterlayerstackIntf, IPCB_LayerStack argSubstack, IPCB_LayerObject argLayer)
        {
            object argSubstack_Ignored = argSubstack;
            object argLayer_Ignored = argLayer;

            pcb_masterlayerstackIntf.EnableLayer(argSubstack_Ignored, argLayer_Ignored);
        }
        public static IPCB_LayerStack CreateSubstack(this IPCB_MasterLayerStack pcb_masterlayerstackIntf)
        {
            // The new substack is cast with as, so it comes back null if the stack returns another
            // type.
            object retValue = pcb_masterlayerstackIntf.Internal_CreateSubstack();

            return (retValue as IPCB_LayerStack);
        }
        public static bool RemoveSubstack(this IPCB_MasterLayerStack pcb_masterlayerstackIntf, IPCB_LayerStack argSubstack)
        {
            // As with RemoveLayer, the removal result is the stack's bool, passed back unchanged.
            object argSubstack_Ignored = argSubstack;

            return pcb_masterlayerstackIntf.RemoveSubstack(argSubstack_Ignored);
        }
        /// <summary>
        /// GetSubstack finds a substack by ID string; GetSubstack_1 finds one by layer set and
        /// layer class, and returns the same substack type.
        /// </summary>
        public static IPCB_LayerStack GetSubstack(this IPCB_MasterLayerStack pcb_masterlayerstackIntf, string argSubstackID)
        {
            object retValue = pcb_masterlayerstackIntf.Internal_GetSubstack(argSubstackID);

            return (retValue as IPCB_LayerStack);
        }
        public static IPCB_LayerStack GetSubstack_1(this IPCB_MasterLayerStack pcb_masterlayerstackIntf, IPCB_LayerSet argSet, TLayerClassID argT)
        {
            object argSet_Ignored = argSet;
            // The layer class is handed on as its int value.
            int argT_I = (int)argT;

            object retValue = pcb_masterlayerstackIntf.Internal_GetSubstack_1(argSet_Ignored, argT_I);

            return (retValue as IPCB_LayerStack);
        }
    }
}
