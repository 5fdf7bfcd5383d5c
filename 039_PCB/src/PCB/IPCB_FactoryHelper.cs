/*
 * Adds extension methods on IPCB_Factory that call the matching Internal_ member and cast its
 * untyped result to IPCB_LayerSet, so a result that does not implement that interface comes back
 * as null. Overloads that take a layer or an enum set first convert the argument into the form the
 * Internal_ call takes. No state is kept between calls.
 */
namespace PCB
{
	public static class IPCB_FactoryHelper
	{   
		public static IPCB_LayerSet CreateLayerSet(this IPCB_Factory pcb_factoryIntf)
		{
			var tempPropValue = pcb_factoryIntf.Internal_CreateLayerSet();
			return (tempPropValue as IPCB_LayerSet);
		}

		public static IPCB_LayerSet CreateLayerSet_1(this IPCB_Factory pcb_factoryIntf,V7_LayerBase argLayer)
		{
			// If argLayer does not implement IV7_Layer, the as-cast yields null and that null is
			// passed on to Internal_CreateLayerSet_1.
			var argLayerIntf =argLayer as IV7_Layer;
			var tempPropValue = pcb_factoryIntf.Internal_CreateLayerSet_1(argLayerIntf);
			return (tempPropValue as IPCB_LayerSet);
		}

		public static IPCB_LayerSet AllLayers(this IPCB_Factory pcb_factoryIntf)
		{
			var tempPropValue = pcb_factoryIntf.Internal_AllLayers();
			return (tempPropValue as IPCB_LayerSet);
		}

		public static IPCB_LayerSet SignalLayers(this IPCB_Factory pcb_factoryIntf)
		{
			var tempPropValue = pcb_factoryIntf.Internal_SignalLayers();
			return (tempPropValue as IPCB_LayerSet);
		}

		public static IPCB_LayerSet CreateLayerSet_2(this IPCB_Factory pcb_factoryIntf,TLayerPartitionSet argLayerSet)
		{
			// The enum set is turned into a mask by DXP.SetHelper and wrapped in a
			// DXP.TransportSet. CreateLayerSet_3 does the same for TV6_Layer with 83 in place of
			// 28.
			var argLayerSetSet = new DXP.TransportSet(DXP.SetHelper<TLayerPartition>.GetSetMask(argLayerSet,28));
			var tempPropValue = pcb_factoryIntf.Internal_CreateLayerSet_2(argLayerSetSet);
			return (tempPropValue as IPCB_LayerSet);
		}

		public static IPCB_LayerSet CreateLayerSet_3(this IPCB_Factory pcb_factoryIntf,TV6_LayerSet argLayerSet)
		{
			var argLayerSetSet = new DXP.TransportSet(DXP.SetHelper<TV6_Layer>.GetSetMask(argLayerSet,83));
			var tempPropValue = pcb_factoryIntf.Internal_CreateLayerSet_3(argLayerSetSet);
			return (tempPropValue as IPCB_LayerSet);
		}
	}
}
