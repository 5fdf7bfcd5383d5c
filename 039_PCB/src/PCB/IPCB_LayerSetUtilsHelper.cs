/*
 * Wraps IPCB_LayerSetUtils in typed extension methods for building, combining, comparing and
 * serializing layer sets. Each method converts its typed arguments into what the underlying member
 * takes (Object, IV7_Layer or a DXP.TransportSet mask), calls that member, and casts any returned
 * object to IPCB_LayerSet, which yields null when the cast fails. Nothing is cached or shared, so
 * each call goes straight through to the interface and the methods can be called in any order.
 */
using System;

namespace PCB
{
	public static class IPCB_LayerSetUtilsHelper
	{   
		public static IPCB_LayerSet Factory(this IPCB_LayerSetUtils pcb_layersetutilsIntf,V7_LayerBase argL)
		{
			// An argL that does not implement IV7_Layer becomes null before Internal_Factory is
			// called.
			var argLIntf =argL as IV7_Layer;
			var tempPropValue = pcb_layersetutilsIntf.Internal_Factory(argLIntf);
			return (tempPropValue as IPCB_LayerSet);
		}

		public static IPCB_LayerSet Factory_1(this IPCB_LayerSetUtils pcb_layersetutilsIntf,TLayerPartitionSet argLs)
		{
			// The partition set becomes a mask through DXP.SetHelper and is wrapped in a
			// DXP.TransportSet for the call. Factory_2 follows the same steps for TV6_Layer, using
			// 83 in place of 28.
			var argLsSet = new DXP.TransportSet(DXP.SetHelper<TLayerPartition>.GetSetMask(argLs,28));
			var tempPropValue = pcb_layersetutilsIntf.Internal_Factory_1(argLsSet);
			return (tempPropValue as IPCB_LayerSet);
		}

		public static IPCB_LayerSet Factory_2(this IPCB_LayerSetUtils pcb_layersetutilsIntf,TV6_LayerSet argLayerSet)
		{
			var argLayerSetSet = new DXP.TransportSet(DXP.SetHelper<TV6_Layer>.GetSetMask(argLayerSet,83));
			var tempPropValue = pcb_layersetutilsIntf.Internal_Factory_2(argLayerSetSet);
			return (tempPropValue as IPCB_LayerSet);
		}

		public static IPCB_LayerSet Factory_3(this IPCB_LayerSetUtils pcb_layersetutilsIntf,IPCB_LayerIterator argL)
		{
			// Upcasting an interface reference to Object never fails, so null reaches
			// Internal_Factory_3 only when argL itself is null.
			var argLObj = argL as Object;
			var tempPropValue = pcb_layersetutilsIntf.Internal_Factory_3(argLObj);
			return (tempPropValue as IPCB_LayerSet);
		}

		public static IPCB_LayerSet Complement(this IPCB_LayerSetUtils pcb_layersetutilsIntf,IPCB_LayerSet argSetA)
		{
			var argSetAObj = argSetA as Object;
			var tempPropValue = pcb_layersetutilsIntf.Internal_Complement(argSetAObj);
			return (tempPropValue as IPCB_LayerSet);
		}

		public static IPCB_LayerSet Union(this IPCB_LayerSetUtils pcb_layersetutilsIntf,IPCB_LayerSet argSetA,IPCB_LayerSet argSetB)
		{
			var argSetAObj = argSetA as Object;
			var argSetBObj = argSetB as Object;
			// Both sets are upcast to Object, and null arguments are handed on unchanged.
			var tempPropValue = pcb_layersetutilsIntf.Internal_Union(argSetAObj,argSetBObj);
			return (tempPropValue as IPCB_LayerSet);
		}

		public static IPCB_LayerSet Intersection(this IPCB_LayerSetUtils pcb_layersetutilsIntf,IPCB_LayerSet argSetA,IPCB_LayerSet argSetB)
		{
			var argSetAObj = argSetA as Object;
			var argSetBObj = argSetB as Object;
			var tempPropValue = pcb_layersetutilsIntf.Internal_Intersection(argSetAObj,argSetBObj);
			return (tempPropValue as IPCB_LayerSet);
		}

		public static bool AreDisjoint(this IPCB_LayerSetUtils pcb_layersetutilsIntf,IPCB_LayerSet argSetA,IPCB_LayerSet argSetB)
		{
			var argSetAObj = argSetA as Object;
			var argSetBObj = argSetB as Object;
			// Because both arguments are typed Object, this call binds to the interface's own
			// AreDisjoint member and not back to this extension, which needs IPCB_LayerSet
			// arguments.
			var tempPropValue = pcb_layersetutilsIntf.AreDisjoint(argSetAObj,argSetBObj);
			return tempPropValue;
		}

		public static bool Equal(this IPCB_LayerSetUtils pcb_layersetutilsIntf,IPCB_LayerSet argSetA,IPCB_LayerSet argSetB)
		{
			var argSetAObj = argSetA as Object;
			var argSetBObj = argSetB as Object;
			// The binding works as in AreDisjoint: the Object-typed arguments select the interface
			// member, and its bool is returned unchanged.
			var tempPropValue = pcb_layersetutilsIntf.Equal(argSetAObj,argSetBObj);
			return tempPropValue;
		}

		/// <summary>
		/// The preset sets from here on share one shape: a parameterless Internal_ call whose
		/// result is cast to IPCB_LayerSet.
		/// </summary>
		public static IPCB_LayerSet EmptySet(this IPCB_LayerSetUtils pcb_layersetutilsIntf)
		{
			var tempPropValue = pcb_layersetutilsIntf.Internal_EmptySet();
			return (tempPropValue as IPCB_LayerSet);
		}

		public static IPCB_LayerSet NonEditableLayers(this IPCB_LayerSetUtils pcb_layersetutilsIntf)
		{
			var tempPropValue = pcb_layersetutilsIntf.Internal_NonEditableLayers();
			return (tempPropValue as IPCB_LayerSet);
		}

		public static IPCB_LayerSet CreateLayerSet(this IPCB_LayerSetUtils pcb_layersetutilsIntf)
		{
			var tempPropValue = pcb_layersetutilsIntf.Internal_CreateLayerSet();
			return (tempPropValue as IPCB_LayerSet);
		}

		public static IPCB_LayerSet InternalPlaneLayers(this IPCB_LayerSetUtils pcb_layersetutilsIntf)
		{
			var tempPropValue = pcb_layersetutilsIntf.Internal_InternalPlaneLayers();
			return (tempPropValue as IPCB_LayerSet);
		}

		public static IPCB_LayerSet AllLayers(this IPCB_LayerSetUtils pcb_layersetutilsIntf)
		{
			var tempPropValue = pcb_layersetutilsIntf.Internal_AllLayers();
			return (tempPropValue as IPCB_LayerSet);
		}

		public static IPCB_LayerSet SignalLayers(this IPCB_LayerSetUtils pcb_layersetutilsIntf)
		{
			var tempPropValue = pcb_layersetutilsIntf.Internal_SignalLayers();
			return (tempPropValue as IPCB_LayerSet);
		}

		public static IPCB_LayerSet StandardLayers(this IPCB_LayerSetUtils pcb_layersetutilsIntf)
		{
			var tempPropValue = pcb_layersetutilsIntf.Internal_StandardLayers();
			return (tempPropValue as IPCB_LayerSet);
		}

		public static IPCB_LayerSet MechanicalLayers(this IPCB_LayerSetUtils pcb_layersetutilsIntf)
		{
			var tempPropValue = pcb_layersetutilsIntf.Internal_MechanicalLayers();
			return (tempPropValue as IPCB_LayerSet);
		}

		public static IPCB_LayerSet SerializeFromString(this IPCB_LayerSetUtils pcb_layersetutilsIntf,string argStr)
		{
			// argStr is passed through as is. A null result, or one that does not implement
			// IPCB_LayerSet, comes back as null.
			var tempPropValue = pcb_layersetutilsIntf.Internal_SerializeFromString(argStr);
			return (tempPropValue as IPCB_LayerSet);
		}

		public static string SerializeToString(this IPCB_LayerSetUtils pcb_layersetutilsIntf,IPCB_LayerSet argLayerSet)
		{
			var argLayerSetObj = argLayerSet as Object;
			// The Object-typed argument makes this call bind to the interface's SerializeToString,
			// and the string it returns is passed through unchanged.
			var tempPropValue = pcb_layersetutilsIntf.SerializeToString(argLayerSetObj);
			return tempPropValue;
		}
	}
}
