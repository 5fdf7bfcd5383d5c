/*
 * Lets callers work on a PCB layer set with typed arguments and results: single layers arrive as
 * V7_LayerBase, partition sets as TLayerPartitionSet, and other layer sets as IPCB_LayerSet.
 * Arguments are converted, the matching member on the set is called (mostly an Internal_ one), and
 * untyped results are cast back with as, so a result of another type becomes null. Most methods
 * return an IPCB_LayerSet, which allows chaining such as
 * set.ExcludeAllLayers().IncludeSignalLayers(). Whether that result is the same set or a new one
 * is decided by the set, not here.
 */
using DXP;
using System;

namespace PCB {
    public static class IPCB_LayerSetHelper
    {
        // Methods
        public static System.Boolean Contains(this PCB.IPCB_LayerSet pcb_layersetIntf, PCB.V7_LayerBase argL)
        {
            // The layer is handed over as IV7_Layer, and the Boolean answer comes from the set
            // unchanged.
            PCB.IV7_Layer NrOfArgL = argL;
            return pcb_layersetIntf.Contains(NrOfArgL);
        }
        
        /**
         *  PCB.IV7_Layer manipulation
         */
        public static PCB.IPCB_LayerSet Include(this PCB.IPCB_LayerSet pcb_layersetIntf, PCB.V7_LayerBase argL)
        {
            PCB.IV7_Layer NrOfArgL = argL;
            // Include and Exclude go through the Internal_ members and cast the result back; if it
            // is not an IPCB_LayerSet, the caller gets null, not the original set.
            return pcb_layersetIntf.Internal_Include(NrOfArgL) as PCB.IPCB_LayerSet;
        }
        
        public static PCB.IPCB_LayerSet Exclude(this PCB.IPCB_LayerSet pcb_layersetIntf, PCB.V7_LayerBase argL)
        {
            PCB.IV7_Layer NrOfArgL = argL;
            return pcb_layersetIntf.Internal_Exclude(NrOfArgL) as PCB.IPCB_LayerSet;
        }
        
        /*
         * Set manipulation routines
         */
        public static PCB.IPCB_LayerSet Exclude_1(this PCB.IPCB_LayerSet pcb_layersetIntf, PCB.TLayerPartitionSet argLayerSet)
        {
            // The partition set cannot be passed as is. SetHelper first turns it into a mask,
            // using the same literal 30 that EqualTo_1 passes. TransportSet then wraps that mask
            // in the DXP.ITransportSet form that Internal_Exclude_1 takes.
            DXP.ITransportSet NrOfArgLayerSet = new DXP.TransportSet(DXP.SetHelper<PCB.TLayerPartition>.GetSetMask(argLayerSet, 30));
            return pcb_layersetIntf.Internal_Exclude_1(NrOfArgLayerSet) as PCB.IPCB_LayerSet;
        }        
        
        public static PCB.IPCB_LayerSet ExcludeAllLayers(this PCB.IPCB_LayerSet pcb_layersetIntf)
        {
            return pcb_layersetIntf.Internal_ExcludeAllLayers() as PCB.IPCB_LayerSet;
        }
        
        public static PCB.IPCB_LayerIterator LayerIterator(this PCB.IPCB_LayerSet pcb_layersetIntf)
        {
            // Returns null when the set's iterator is not an IPCB_LayerIterator.
            return pcb_layersetIntf.Internal_LayerIterator() as PCB.IPCB_LayerIterator;
        }
        
        public static PCB.V7_LayerBase GetFirstLayer(this PCB.IPCB_LayerSet pcb_layersetIntf)
        {
            // The first layer is wrapped in a new V7_LayerBase; when the set gives back something
            // other than an IV7_Layer, the constructor receives null.
            return new PCB.V7_LayerBase(pcb_layersetIntf.Internal_GetFirstLayer() as PCB.IV7_Layer);
        }        
        
        public static PCB.IPCB_LayerSet ExcludeSignalLayers(this PCB.IPCB_LayerSet pcb_layersetIntf)
        {
            return pcb_layersetIntf.Internal_ExcludeSignalLayers() as PCB.IPCB_LayerSet;
        }
        
        public static PCB.IPCB_LayerSet ExcludeMechanicalLayers(this PCB.IPCB_LayerSet pcb_layersetIntf)
        {
            return pcb_layersetIntf.Internal_ExcludeMechanicalLayers() as PCB.IPCB_LayerSet;
        }
        
        public static PCB.IPCB_LayerSet ExcludeInternalPlaneLayers(this PCB.IPCB_LayerSet pcb_layersetIntf)
        {
            return pcb_layersetIntf.Internal_ExcludeInternalPlaneLayers() as PCB.IPCB_LayerSet;
        }        
        
        public static PCB.IPCB_LayerSet IncludeSignalLayers(this PCB.IPCB_LayerSet pcb_layersetIntf)
        {
            return pcb_layersetIntf.Internal_IncludeSignalLayers() as PCB.IPCB_LayerSet;
        }
        
        public static PCB.IPCB_LayerSet IncludeMiscLayers(this PCB.IPCB_LayerSet pcb_layersetIntf)
        {
            return pcb_layersetIntf.Internal_IncludeMiscLayers() as PCB.IPCB_LayerSet;
        }
        
        public static PCB.IPCB_LayerSet IncludeMechanicalLayers(this PCB.IPCB_LayerSet pcb_layersetIntf)
        {
            return pcb_layersetIntf.Internal_IncludeMechanicalLayers() as PCB.IPCB_LayerSet;
        }
        
        public static PCB.IPCB_LayerSet IncludeInternalPlaneLayers(this PCB.IPCB_LayerSet pcb_layersetIntf)
        {
            return pcb_layersetIntf.Internal_IncludeInternalPlaneLayers() as PCB.IPCB_LayerSet;
        }
        
        public static PCB.IPCB_LayerSet IncludeStandardLayers(this PCB.IPCB_LayerSet pcb_layersetIntf)
        {
            return pcb_layersetIntf.Internal_IncludeStandardLayers() as PCB.IPCB_LayerSet;
        }
        
        public static PCB.IPCB_LayerSet IncludeAllLayers(this PCB.IPCB_LayerSet pcb_layersetIntf)
        {
            return pcb_layersetIntf.Internal_IncludeAllLayers() as PCB.IPCB_LayerSet;
        }
        
        public static PCB.IPCB_LayerSet Complement(this PCB.IPCB_LayerSet pcb_layersetIntf)
        {
            return pcb_layersetIntf.Internal_Complement() as PCB.IPCB_LayerSet;
        }
        
        /*
         * Set manipulation across both sets
         */
        public static PCB.IPCB_LayerSet Intersection(this PCB.IPCB_LayerSet pcb_layersetIntf, PCB.IPCB_LayerSet argLayerSet)
        {
            // The other set is passed as a plain object reference so the call reaches the member
            // that takes object; Union and EqualTo pass their argument the same way.
            System.Object NrOfArgLayerSet = argLayerSet;
            return pcb_layersetIntf.Internal_Intersection(NrOfArgLayerSet) as PCB.IPCB_LayerSet;
        }
        
        public static PCB.IPCB_LayerSet Union(this PCB.IPCB_LayerSet pcb_layersetIntf, PCB.IPCB_LayerSet argLayerSet)
        {
            System.Object NrOfArgLayerSet = argLayerSet;
            return pcb_layersetIntf.Internal_Union(NrOfArgLayerSet) as PCB.IPCB_LayerSet;
        }        
        
        /*
         * Utility Methods for convenience
         */
        public static PCB.IPCB_LayerSet Replicate(this PCB.IPCB_LayerSet pcb_layersetIntf)
        {
            // Only forwards and casts; whether the result shares state with this set is up to the
            // set's own implementation.
            return pcb_layersetIntf.Internal_Replicate() as PCB.IPCB_LayerSet;
        }
        
        public static System.Boolean EqualTo(this PCB.IPCB_LayerSet pcb_layersetIntf, PCB.IPCB_LayerSet argLayerSet)
        {
            System.Object NrOfArgLayerSet = argLayerSet;
            return pcb_layersetIntf.EqualTo(NrOfArgLayerSet);
        }
        
        public static System.Boolean EqualTo_1(this PCB.IPCB_LayerSet pcb_layersetIntf, PCB.TLayerPartitionSet argLayerSet)
        {
            // Builds the partition mask exactly as Exclude_1 does, so the two methods agree on how
            // a TLayerPartitionSet maps to a transport set; the Boolean is returned as the set
            // gives it.
            DXP.ITransportSet NrOfArgLayerSet = new DXP.TransportSet(DXP.SetHelper<PCB.TLayerPartition>.GetSetMask(argLayerSet, 30));
            return pcb_layersetIntf.EqualTo_1(NrOfArgLayerSet);
        }     
    }
}
