using System;

using DXP;

namespace PCB
{
    /// <summary>
    /// Back-drilling accessors that wrap raw layers in V7_LayerBase.
    /// </summary>
    public static class IPCB_BackDrillingHelper
    {
		/// <returns>
		/// 
		/// Type <see cref="PCB.V7_LayerBase"/>
		/// </returns>
		public static V7_LayerBase GetState_TopBackDrillStopLayer(this IPCB_BackDrilling pcb_backdrillingIntf)
		{
		    // A fresh V7_LayerBase wrapper is made on every call, around a value that is null when
		    // the raw result is not IV7_Layer.
		    return new V7_LayerBase(pcb_backdrillingIntf.Internal_GetState_TopBackDrillStopLayer() as IV7_Layer);
		}

		/// <returns>
		/// 
		/// Type <see cref="PCB.V7_LayerBase"/>
		/// </returns>
		public static V7_LayerBase GetState_BottomBackDrillStopLayer(this IPCB_BackDrilling pcb_backdrillingIntf)
		{
		    // Same wrapping as the top stop layer, so a null inner layer is possible here too.
		    return new V7_LayerBase(pcb_backdrillingIntf.Internal_GetState_BottomBackDrillStopLayer() as IV7_Layer);
		}

		/// <returns>
		/// 
		/// Type <see cref="PCB.IPCB_Primitive"/>
		/// </returns>
		public static PCB.IPCB_Primitive GetState_SourceObject(this IPCB_BackDrilling pcb_backdrillingIntf)
		{
			// Null comes back when the source object is not an IPCB_Primitive.
			return pcb_backdrillingIntf.Internal_GetState_SourceObject() as IPCB_Primitive;
		}

		/// <param name="argLayer">
		/// 
		/// Look at enum TV6_Layer for accepted values.</param>
		public static bool GetState_IsBackDrillLayer(this IPCB_BackDrilling pcb_backdrillingIntf, TV6_Layer argLayer)
		{
		    // The layer goes over as its underlying int.
		    int i = (int)argLayer;
            return pcb_backdrillingIntf.GetState_IsBackDrillLayer(i);
		}
    }
}
