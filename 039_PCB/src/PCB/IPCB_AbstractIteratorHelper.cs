/*
 * Extension methods that let callers drive an IPCB_AbstractIterator with typed values. Object
 * results are cast to IPCB_Primitive, and typed set or layer-set filters are converted into the
 * forms the interface methods take.
 */
namespace PCB
{
    public static class IPCB_AbstractIteratorHelper
    {
        public static IPCB_Primitive FirstPCBObject(this IPCB_AbstractIterator pcb_abstractiteratorIntf)
        {
            // The as cast turns any result that is not an IPCB_Primitive, including null, into
            // null, so callers cannot tell the two cases apart.
            System.Object retval = pcb_abstractiteratorIntf.Internal_FirstPCBObject();
            return retval as IPCB_Primitive;
        }

        public static IPCB_Primitive NextPCBObject(this IPCB_AbstractIterator pcb_abstractiteratorIntf)
        {
            System.Object retval = pcb_abstractiteratorIntf.Internal_NextPCBObject();
            return retval as IPCB_Primitive;
        }

        public static void AddFilter_ObjectSet(this IPCB_AbstractIterator pcb_abstractiteratorIntf, TObjectSet argObjectSet)
        {
            // SetHelper turns the set into a bit mask using the constant 27, which is then wrapped
            // in a TransportSet. IPCB_GroupHelper uses the same constant for TObjectSet.
            DXP.ITransportSet tmpargObjectSet = new DXP.TransportSet(DXP.SetHelper<TObjectId>.GetSetMask(argObjectSet, 27));
            pcb_abstractiteratorIntf.AddFilter_ObjectSet(tmpargObjectSet);
        }

        public static void AddFilter_LayerSet(this IPCB_AbstractIterator pcb_abstractiteratorIntf, TV6_LayerSet argLayerSet)
        {
            // TV6_LayerSet is converted with 83. TLayerPartitionSet uses 28 here and in
            // IPCB_LayerIteratorHelper.
            DXP.ITransportSet tmpargLayerSet = new DXP.TransportSet(DXP.SetHelper<TV6_Layer>.GetSetMask(argLayerSet, 83));
            pcb_abstractiteratorIntf.AddFilter_LayerSet(tmpargLayerSet);
        }

        public static void AddFilter_LayerSet_1(this IPCB_AbstractIterator pcb_abstractiteratorIntf, IPCB_LayerSet argLayerSet)
        {
            // IPCB_LayerSet needs no conversion and is passed as a plain object.
            System.Object tmpargLayerSet = argLayerSet;
            pcb_abstractiteratorIntf.AddFilter_LayerSet_1(tmpargLayerSet);
        }

        public static void AddFilter_LayerSet_2(this IPCB_AbstractIterator pcb_abstractiteratorIntf, TLayerPartitionSet argLayerSet)
        {
            DXP.ITransportSet tmpargLayerSet = new DXP.TransportSet(DXP.SetHelper<TLayerPartition>.GetSetMask(argLayerSet, 28));
            pcb_abstractiteratorIntf.AddFilter_LayerSet_2(tmpargLayerSet);
        }

        public static void AddFilter_IPCB_LayerSet(this IPCB_AbstractIterator pcb_abstractiteratorIntf, IPCB_LayerSet argLayerSet)
        {
            System.Object tmpargLayerSet = argLayerSet;
            pcb_abstractiteratorIntf.AddFilter_IPCB_LayerSet(tmpargLayerSet);
        }
    }
}
