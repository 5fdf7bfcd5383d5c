/*
 * Extension methods put IPCB_LayerSet-typed calls over the object-typed members of the layer-set
 * utilities interface. Each method converts its arguments before the call. A layer is cast to
 * IV7_Layer, and a set value becomes a mask inside a TransportSet. Layer sets and iterators are
 * passed as object. Set results are cast back with as, so anything that is not an IPCB_LayerSet
 * yields null; boolean and string results are returned unchanged. The methods keep no state of
 * their own, so they can be called in any order, and a set returned by one can be passed to
 * another.
 */
namespace PCB
{
    public static class IPCB_LayerSetUtilsHelper
    {

        public static IPCB_LayerSet Factory(this IPCB_LayerSetUtils pcb_layersetutilsIntf , V7_LayerBase argL )
        {
            // Throws InvalidCastException if argL does not implement IV7_Layer; a null layer is
            // forwarded as null.
            IV7_Layer tmp_Intf_argL = (IV7_Layer)(argL);
            return pcb_layersetutilsIntf.Internal_Factory( tmp_Intf_argL ) as  IPCB_LayerSet  ;
        }

        public static IPCB_LayerSet Factory_1(this IPCB_LayerSetUtils pcb_layersetutilsIntf , TLayerPartitionSet argLs )
        {
            // Uses the same conversion as Factory_2, differing only in the element type given to
            // SetHelper and the second GetSetMask argument.
            DXP.ITransportSet tmp_Intf_argLs = new DXP.TransportSet(DXP.SetHelper<TLayerPartition>.GetSetMask(argLs , 30) );
            return pcb_layersetutilsIntf.Internal_Factory_1( tmp_Intf_argLs ) as  IPCB_LayerSet  ;
        }

        public static IPCB_LayerSet Factory_2(this IPCB_LayerSetUtils pcb_layersetutilsIntf , TV6_LayerSet argLayerSet )
        {
            DXP.ITransportSet tmp_Intf_argLayerSet = new DXP.TransportSet(DXP.SetHelper<TV6_Layer>.GetSetMask(argLayerSet , 83) );
            return pcb_layersetutilsIntf.Internal_Factory_2( tmp_Intf_argLayerSet ) as  IPCB_LayerSet  ;
        }

        public static IPCB_LayerSet Factory_3(this IPCB_LayerSetUtils pcb_layersetutilsIntf , IPCB_LayerIterator argL )
        {
            // The iterator is passed on as a plain object without any conversion.
            object tmp_Intf_argL = argL;
            return pcb_layersetutilsIntf.Internal_Factory_3( tmp_Intf_argL ) as  IPCB_LayerSet  ;
        }

        public static IPCB_LayerSet Complement(this IPCB_LayerSetUtils pcb_layersetutilsIntf , IPCB_LayerSet argSetA )
        {
            object tmp_Intf_argSetA = argSetA;
            // The complement comes back as an IPCB_LayerSet or null, so it can be handed straight
            // to Union or Intersection.
            return pcb_layersetutilsIntf.Internal_Complement( tmp_Intf_argSetA ) as  IPCB_LayerSet  ;
        }

        public static IPCB_LayerSet Union(this IPCB_LayerSetUtils pcb_layersetutilsIntf , IPCB_LayerSet argSetA , IPCB_LayerSet argSetB )
        {
            // Both sets are upcast to object for the internal call; a null set stays null and is
            // forwarded as such.
            object tmp_Intf_argSetA = argSetA;
            object tmp_Intf_argSetB = argSetB;
            return pcb_layersetutilsIntf.Internal_Union( tmp_Intf_argSetA , tmp_Intf_argSetB ) as  IPCB_LayerSet  ;
        }

        public static IPCB_LayerSet Intersection(this IPCB_LayerSetUtils pcb_layersetutilsIntf , IPCB_LayerSet argSetA , IPCB_LayerSet argSetB )
        {
            object tmp_Intf_argSetA = argSetA;
            object tmp_Intf_argSetB = argSetB;
            return pcb_layersetutilsIntf.Internal_Intersection( tmp_Intf_argSetA , tmp_Intf_argSetB ) as  IPCB_LayerSet  ;
        }

        public static bool AreDisjoint(this IPCB_LayerSetUtils pcb_layersetutilsIntf , IPCB_LayerSet argSetA , IPCB_LayerSet argSetB )
        {
            // With object-typed arguments the call binds to the interface's own AreDisjoint, not
            // to this extension, whose IPCB_LayerSet parameters cannot take object values.
            object tmp_Intf_argSetA = argSetA;
            object tmp_Intf_argSetB = argSetB;
            return pcb_layersetutilsIntf.AreDisjoint( tmp_Intf_argSetA , tmp_Intf_argSetB ) ;
        }

        public static bool Equal(this IPCB_LayerSetUtils pcb_layersetutilsIntf , IPCB_LayerSet argSetA , IPCB_LayerSet argSetB )
        {
            // The same object upcast makes this call bind to the interface's own Equal, and its
            // result is returned as is.
            object tmp_Intf_argSetA = argSetA;
            object tmp_Intf_argSetB = argSetB;
            return pcb_layersetutilsIntf.Equal( tmp_Intf_argSetA , tmp_Intf_argSetB ) ;
        }

        public static IPCB_LayerSet EmptySet(this IPCB_LayerSetUtils pcb_layersetutilsIntf )
        {
            // This method and the other no-argument helpers below forward straight to their
            // Internal_ counterparts and only narrow the returned object.
            return pcb_layersetutilsIntf.Internal_EmptySet (   ) as  IPCB_LayerSet  ;
        }

        public static IPCB_LayerSet NonEditableLayers(this IPCB_LayerSetUtils pcb_layersetutilsIntf )
        {
            return pcb_layersetutilsIntf.Internal_NonEditableLayers (   ) as  IPCB_LayerSet  ;
        }

        public static IPCB_LayerSet CreateLayerSet(this IPCB_LayerSetUtils pcb_layersetutilsIntf )
        {
            return pcb_layersetutilsIntf.Internal_CreateLayerSet (   ) as  IPCB_LayerSet  ;
        }

        public static IPCB_LayerSet InternalPlaneLayers(this IPCB_LayerSetUtils pcb_layersetutilsIntf )
        {
            return pcb_layersetutilsIntf.Internal_InternalPlaneLayers (   ) as  IPCB_LayerSet  ;
        }

        public static IPCB_LayerSet AllLayers(this IPCB_LayerSetUtils pcb_layersetutilsIntf )
        {
            return pcb_layersetutilsIntf.Internal_AllLayers (   ) as  IPCB_LayerSet  ;
        }

        public static IPCB_LayerSet SignalLayers(this IPCB_LayerSetUtils pcb_layersetutilsIntf )
        {
            return pcb_layersetutilsIntf.Internal_SignalLayers (   ) as  IPCB_LayerSet  ;
        }

        public static IPCB_LayerSet StandardLayers(this IPCB_LayerSetUtils pcb_layersetutilsIntf )
        {
            return pcb_layersetutilsIntf.Internal_StandardLayers (   ) as  IPCB_LayerSet  ;
        }

        public static IPCB_LayerSet MechanicalLayers(this IPCB_LayerSetUtils pcb_layersetutilsIntf )
        {
            return pcb_layersetutilsIntf.Internal_MechanicalLayers (   ) as  IPCB_LayerSet  ;
        }

        public static IPCB_LayerSet SerializeFromString(this IPCB_LayerSetUtils pcb_layersetutilsIntf , string argStr )
        {
            // If the internal parser returns something other than an IPCB_LayerSet for argStr,
            // this method gives null instead of throwing.
            return pcb_layersetutilsIntf.Internal_SerializeFromString( argStr ) as  IPCB_LayerSet  ;
        }

        public static string SerializeToString(this IPCB_LayerSetUtils pcb_layersetutilsIntf , IPCB_LayerSet argLayerSet )
        {
            // Upcasting to object makes the call resolve to the interface's object-typed
            // SerializeToString, whose string is returned unchanged.
            object tmp_Intf_argLayerSet = argLayerSet;
            return pcb_layersetutilsIntf.SerializeToString( tmp_Intf_argLayerSet ) ;
        }

    }
}
