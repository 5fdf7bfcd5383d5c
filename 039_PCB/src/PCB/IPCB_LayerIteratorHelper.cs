/*
 * Typed wrappers over IPCB_LayerIterator. The AddFilter methods return the iterator the interface
 * hands back, cast to IPCB_LayerIterator, so calls can be chained, for example
 * it.AddFilter_SignalLayers().AddFilter_MechanicalLayers(). Layer wraps the current layer object
 * in a V7_LayerBase.
 */
namespace PCB
{
    public static class IPCB_LayerIteratorHelper
    {
        public static V7_LayerBase Layer(this IPCB_LayerIterator pcb_layeriteratorIntf)
        {
            System.Object retval = pcb_layeriteratorIntf.Internal_Layer();
            // A V7_LayerBase is constructed even when the result is null or not an IV7_Layer, so
            // this method never returns null itself.
            return new V7_LayerBase(retval as IV7_Layer);
        }

        public static IPCB_LayerIterator AddFilter_SignalLayers(this IPCB_LayerIterator pcb_layeriteratorIntf)
        {
            // If the interface returns null or an object that is not an iterator, the cast gives
            // null. The next chained AddFilter call then throws NullReferenceException when it
            // calls through that null receiver.
            System.Object retval = pcb_layeriteratorIntf.Internal_AddFilter_SignalLayers();
            return retval as IPCB_LayerIterator;
        }

        public static IPCB_LayerIterator AddFilter_ElectricalLayers(this IPCB_LayerIterator pcb_layeriteratorIntf)
        {
            System.Object retval = pcb_layeriteratorIntf.Internal_AddFilter_ElectricalLayers();
            return retval as IPCB_LayerIterator;
        }

        public static IPCB_LayerIterator AddFilter_InternalPlaneLayers(this IPCB_LayerIterator pcb_layeriteratorIntf)
        {
            System.Object retval = pcb_layeriteratorIntf.Internal_AddFilter_InternalPlaneLayers();
            return retval as IPCB_LayerIterator;
        }

        public static IPCB_LayerIterator AddFilter_MechanicalLayers(this IPCB_LayerIterator pcb_layeriteratorIntf)
        {
            System.Object retval = pcb_layeriteratorIntf.Internal_AddFilter_MechanicalLayers();
            return retval as IPCB_LayerIterator;
        }

        public static IPCB_LayerIterator AddFilter_MiscLayers(this IPCB_LayerIterator pcb_layeriteratorIntf)
        {
            System.Object retval = pcb_layeriteratorIntf.Internal_AddFilter_MiscLayers();
            return retval as IPCB_LayerIterator;
        }

        public static IPCB_LayerIterator AddFilter_LayerSet(this IPCB_LayerIterator pcb_layeriteratorIntf, IPCB_LayerSet argLayerSet)
        {
            System.Object tmpargLayerSet = argLayerSet;
            // Unlike the partition-set overload below, IPCB_LayerSet is passed as an object
            // without conversion.
            System.Object retval = pcb_layeriteratorIntf.Internal_AddFilter_LayerSet(tmpargLayerSet);
            return retval as IPCB_LayerIterator;
        }

        public static IPCB_LayerIterator AddFilter_LayerSet_1(this IPCB_LayerIterator pcb_layeriteratorIntf, TLayerPartitionSet argLayerSet)
        {
            // TLayerPartitionSet is converted with the constant 28, the same as
            // AddFilter_LayerSet_2 in IPCB_AbstractIteratorHelper.
            DXP.ITransportSet tmpargLayerSet = new DXP.TransportSet(DXP.SetHelper<TLayerPartition>.GetSetMask(argLayerSet, 28));
            System.Object retval = pcb_layeriteratorIntf.Internal_AddFilter_LayerSet_1(tmpargLayerSet);
            return retval as IPCB_LayerIterator;
        }
    }
}
