/*
 * Wraps the layer utilities for callers using V7_LayerBase. Layers are converted to and from
 * strings, classified as electrical, mid, mechanical, signal or internal plane, found as the first
 * layer of a partition, and listed through iterators. Incoming layers are assigned to IV7_Layer
 * before the call. Outgoing layers come from an Internal_ member, are cast with as and are wrapped
 * in a new V7_LayerBase. Nothing is cached between calls.
 */
using DXP;
using System;

namespace PCB {
    public static class IPCB_LayerUtilsHelper
    {
        // methods
        public static System.String AsString(this PCB.IPCB_LayerUtils pcb_layerutilsIntf, PCB.V7_LayerBase argL)
        {
            PCB.IV7_Layer NrOfArgL = argL;
            return pcb_layerutilsIntf.AsString(NrOfArgL);
        }
        
        public static PCB.V7_LayerBase FromString(this PCB.IPCB_LayerUtils pcb_layerutilsIntf, System.String argS)
        {
            // The string is passed straight through; if Internal_FromString returns something that
            // is not an IV7_Layer, the wrapper is built around null and no exception is raised
            // here. FromShortDisplayString below follows the same path.
            return new PCB.V7_LayerBase(pcb_layerutilsIntf.Internal_FromString(argS) as PCB.IV7_Layer);
        }
        
        public static System.String AsShortDisplayString(this PCB.IPCB_LayerUtils pcb_layerutilsIntf, PCB.V7_LayerBase argL)
        {
            PCB.IV7_Layer NrOfArgL = argL;
            return pcb_layerutilsIntf.AsShortDisplayString(NrOfArgL);
        }
        
        public static PCB.V7_LayerBase FromShortDisplayString(this PCB.IPCB_LayerUtils pcb_layerutilsIntf, System.String argS)
        {
            return new PCB.V7_LayerBase(pcb_layerutilsIntf.Internal_FromShortDisplayString(argS) as PCB.IV7_Layer);
        }
        
        /*
         *  PCB.IV7_Layer is a stackup layer
         */
        public static System.Boolean IsElectricalLayer(this PCB.IPCB_LayerUtils pcb_layerutilsIntf, PCB.V7_LayerBase argL)
        {
            // Each classifier below converts the layer the same way and returns the utilities'
            // Boolean unchanged.
            PCB.IV7_Layer NrOfArgL = argL;
            return pcb_layerutilsIntf.IsElectricalLayer(NrOfArgL);
        }
        
        public static System.Boolean IsMidLayer(this PCB.IPCB_LayerUtils pcb_layerutilsIntf, PCB.V7_LayerBase argL)
        {
            PCB.IV7_Layer NrOfArgL = argL;
            return pcb_layerutilsIntf.IsMidLayer(NrOfArgL);
        }
        
        public static System.Boolean IsMechanicalLayer(this PCB.IPCB_LayerUtils pcb_layerutilsIntf, PCB.V7_LayerBase argL)
        {
            PCB.IV7_Layer NrOfArgL = argL;
            return pcb_layerutilsIntf.IsMechanicalLayer(NrOfArgL);
        }
        
        public static System.Boolean IsSignalLayer(this PCB.IPCB_LayerUtils pcb_layerutilsIntf, PCB.V7_LayerBase argL)
        {
            PCB.IV7_Layer NrOfArgL = argL;
            return pcb_layerutilsIntf.IsSignalLayer(NrOfArgL);
        }
        
        public static System.Boolean IsInternalPlaneLayer(this PCB.IPCB_LayerUtils pcb_layerutilsIntf, PCB.V7_LayerBase argL)
        {
            PCB.IV7_Layer NrOfArgL = argL;
            return pcb_layerutilsIntf.IsInternalPlaneLayer(NrOfArgL);
        }        
        
        public static PCB.V7_LayerBase FirstLayerInRange(this PCB.IPCB_LayerUtils pcb_layerutilsIntf, PCB.TLayerPartition argLayerType, PCB.IPCB_LayerSet argUnAvaiableLayers)
        {
            // The partition is sent as its Int32 value and the unavailable-layer set as a plain
            // object reference. The result is wrapped as in FromString, so a non-layer result
            // yields a V7_LayerBase built on null.
            System.Int32 NrOfArgLayerType = (System.Int32)argLayerType;
            System.Object NrOfArgUnAvaiableLayers = argUnAvaiableLayers;
            return new PCB.V7_LayerBase(pcb_layerutilsIntf.Internal_FirstLayerInRange(NrOfArgLayerType, NrOfArgUnAvaiableLayers) as PCB.IV7_Layer);
        }
        
        public static PCB.IPCB_LayerListIterator LayerIterator_PossibleLayers(this PCB.IPCB_LayerUtils pcb_layerutilsIntf)
        {
            // Cast with as, so the caller gets null if the iterator is not an
            // IPCB_LayerListIterator.
            return pcb_layerutilsIntf.Internal_LayerIterator_PossibleLayers() as PCB.IPCB_LayerListIterator;
        }
        
        public static PCB.IPCB_LayerListIterator LayerIterator_PossibleSummer09Layers(this PCB.IPCB_LayerUtils pcb_layerutilsIntf)
        {
            return pcb_layerutilsIntf.Internal_LayerIterator_PossibleSummer09Layers() as PCB.IPCB_LayerListIterator;
        }
        
        public static PCB.V7_LayerBase MechanicalLayer(this PCB.IPCB_LayerUtils pcb_layerutilsIntf, System.UInt32 argI)
        {
            // argI is an unsigned index passed unchanged; no range check happens here.
            return new PCB.V7_LayerBase(pcb_layerutilsIntf.Internal_MechanicalLayer(argI) as PCB.IV7_Layer);
        }        
    }
}
