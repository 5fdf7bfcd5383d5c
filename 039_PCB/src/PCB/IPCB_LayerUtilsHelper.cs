/*
 * Extension methods that let IPCB_LayerUtils take and return V7_LayerBase instead of the IV7_Layer
 * and object types its own members use. Layer arguments are converted by assignment to IV7_Layer.
 * Layers coming back, whether from a string lookup, a range search or a mechanical-layer index,
 * are wrapped in a new V7_LayerBase. Iterators are cast with as. The classification checks pass
 * the utility's bool through unchanged, and the class keeps no state.
 */
using DXP;
using Incremental = DXP.Incremental;
using Melnotro.OM;
using Melnotro.AD.Database;
using Melnotro.AD.Database.Scripting;

namespace PCB
{
	public static  class IPCB_LayerUtilsHelper
		{
		public static string AsString(this IPCB_LayerUtils pcb_layerutilsIntf, V7_LayerBase argL)
			{
			IV7_Layer localIntfVar2 = argL;
			string result = pcb_layerutilsIntf.AsString(localIntfVar2);
			return result;
			
		}
		/// <summary>
		/// FromString and AsString are separate calls on the utility, and this wrapper adds nothing
		/// to make them inverses. If the result is not an IV7_Layer, the method still returns a
		/// V7_LayerBase, one that wraps null.
		/// </summary>
		public static V7_LayerBase FromString(this IPCB_LayerUtils pcb_layerutilsIntf, string argS)
			{
			object resultIntf = pcb_layerutilsIntf.Internal_FromString(argS);
			return new V7_LayerBase(resultIntf as IV7_Layer);
			
		}
		public static string AsShortDisplayString(this IPCB_LayerUtils pcb_layerutilsIntf, V7_LayerBase argL)
			{
			IV7_Layer localIntfVar2 = argL;
			string result = pcb_layerutilsIntf.AsShortDisplayString(localIntfVar2);
			return result;
			
		}
		public static V7_LayerBase FromShortDisplayString(this IPCB_LayerUtils pcb_layerutilsIntf, string argS)
			{
			object resultIntf = pcb_layerutilsIntf.Internal_FromShortDisplayString(argS);
			return new V7_LayerBase(resultIntf as IV7_Layer);
			
		}
		public static bool IsElectricalLayer(this IPCB_LayerUtils pcb_layerutilsIntf, V7_LayerBase argL)
			{
			IV7_Layer localIntfVar2 = argL;
			bool result = pcb_layerutilsIntf.IsElectricalLayer(localIntfVar2);
			return result;
			
		}
		public static bool IsMidLayer(this IPCB_LayerUtils pcb_layerutilsIntf, V7_LayerBase argL)
			{
			IV7_Layer localIntfVar2 = argL;
			bool result = pcb_layerutilsIntf.IsMidLayer(localIntfVar2);
			return result;
			
		}
		public static bool IsMechanicalLayer(this IPCB_LayerUtils pcb_layerutilsIntf, V7_LayerBase argL)
			{
			IV7_Layer localIntfVar2 = argL;
			bool result = pcb_layerutilsIntf.IsMechanicalLayer(localIntfVar2);
			return result;
			
		}
		public static bool IsSignalLayer(this IPCB_LayerUtils pcb_layerutilsIntf, V7_LayerBase argL)
			{
			IV7_Layer localIntfVar2 = argL;
			bool result = pcb_layerutilsIntf.IsSignalLayer(localIntfVar2);
			return result;
			
		}
		public static bool IsInternalPlaneLayer(this IPCB_LayerUtils pcb_layerutilsIntf, V7_LayerBase argL)
			{
			IV7_Layer localIntfVar2 = argL;
			bool result = pcb_layerutilsIntf.IsInternalPlaneLayer(localIntfVar2);
			return result;
			
		}
		/// <summary>
		/// The partition enum is sent as its int value, and the unavailable layers as an object, so
		/// a null set arrives at the utility as null. The chosen layer is wrapped whatever the cast
		/// produces.
		/// </summary>
		public static V7_LayerBase FirstLayerInRange(this IPCB_LayerUtils pcb_layerutilsIntf, TLayerPartition argLayerType, IPCB_LayerSet argUnAvaiableLayers)
			{
			int localIntfVar1 = (int)argLayerType;
			object argUnAvaiableLayerscasted = argUnAvaiableLayers;
			object resultIntf = pcb_layerutilsIntf.Internal_FirstLayerInRange(localIntfVar1, argUnAvaiableLayerscasted);
			return new V7_LayerBase(resultIntf as IV7_Layer);
			
		}
		public static IPCB_LayerListIterator LayerIterator_PossibleLayers(this IPCB_LayerUtils pcb_layerutilsIntf)
			{
			object resultIntf = pcb_layerutilsIntf.Internal_LayerIterator_PossibleLayers();
			return resultIntf as IPCB_LayerListIterator;
			
		}
		/// <summary>
		/// Both iterator methods return null when the result is not an IPCB_LayerListIterator.
		/// </summary>
		public static IPCB_LayerListIterator LayerIterator_PossibleSummer09Layers(this IPCB_LayerUtils pcb_layerutilsIntf)
			{
			object resultIntf = pcb_layerutilsIntf.Internal_LayerIterator_PossibleSummer09Layers();
			return resultIntf as IPCB_LayerListIterator;
			
		}
		/// <summary>
		/// The mechanical layer index is a uint, so a negative number cannot be passed. Any upper
		/// bound is left to the utility.
		/// </summary>
		public static V7_LayerBase MechanicalLayer(this IPCB_LayerUtils pcb_layerutilsIntf, uint argI)
			{
			object resultIntf = pcb_layerutilsIntf.Internal_MechanicalLayer(argI);
			return new V7_LayerBase(resultIntf as IV7_Layer);
			
		}
		}
}
