/*
 * Extension methods give the factory interface typed layer-set creation calls. Each converts its
 * argument into the form the matching Internal_ member takes and calls it. It then casts the
 * returned object to IPCB_LayerSet with as, so a result of another type comes back as null rather
 * than raising an exception. No state is kept between calls.
 */
namespace PCB
{
    public static class IPCB_FactoryHelper
    {

        public static IPCB_LayerSet CreateLayerSet(this IPCB_Factory pcb_factoryIntf )
        {
            return pcb_factoryIntf.Internal_CreateLayerSet (   ) as  IPCB_LayerSet  ;
        }

        public static IPCB_LayerSet CreateLayerSet_1(this IPCB_Factory pcb_factoryIntf , V7_LayerBase argLayer )
        {
            // The explicit cast throws InvalidCastException when argLayer does not implement
            // IV7_Layer; a null layer passes through as null.
            IV7_Layer tmp_Intf_argLayer = (IV7_Layer)(argLayer);
            return pcb_factoryIntf.Internal_CreateLayerSet_1( tmp_Intf_argLayer ) as  IPCB_LayerSet  ;
        }

        public static IPCB_LayerSet AllLayers(this IPCB_Factory pcb_factoryIntf )
        {
            return pcb_factoryIntf.Internal_AllLayers (   ) as  IPCB_LayerSet  ;
        }

        public static IPCB_LayerSet SignalLayers(this IPCB_Factory pcb_factoryIntf )
        {
            return pcb_factoryIntf.Internal_SignalLayers (   ) as  IPCB_LayerSet  ;
        }

        public static IPCB_LayerSet CreateLayerSet_2(this IPCB_Factory pcb_factoryIntf , TLayerPartitionSet argLayerSet )
        {
            // SetHelper reduces the partition set to a mask, which is wrapped in a TransportSet,
            // the set form the internal call accepts.
            DXP.ITransportSet tmp_Intf_argLayerSet = new DXP.TransportSet(DXP.SetHelper<TLayerPartition>.GetSetMask(argLayerSet , 30) );
            return pcb_factoryIntf.Internal_CreateLayerSet_2( tmp_Intf_argLayerSet ) as  IPCB_LayerSet  ;
        }

        public static IPCB_LayerSet CreateLayerSet_3(this IPCB_Factory pcb_factoryIntf , TV6_LayerSet argLayerSet )
        {
            DXP.ITransportSet tmp_Intf_argLayerSet = new DXP.TransportSet(DXP.SetHelper<TV6_Layer>.GetSetMask(argLayerSet , 83) );
            return pcb_factoryIntf.Internal_CreateLayerSet_3( tmp_Intf_argLayerSet ) as  IPCB_LayerSet  ;
        }

    }
}
