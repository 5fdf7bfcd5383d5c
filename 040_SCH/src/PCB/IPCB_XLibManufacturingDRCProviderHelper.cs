/*
 * DRC run driven by library entities: a fab profile and an options entity go to the provider's
 * Internal_RunDRC as Object, and the report comes back narrowed to
 * IPCB_XLibManufacturingViolationReport. HighlightViolation shows one entry from such a report and
 * passes argZoom through.
 */
using System;
using EDP;
using DXP;

namespace PCB
{
    public static class IPCB_XLibManufacturingDRCProviderHelper
    {
        public static IPCB_XLibManufacturingViolationReport RunDRC(this IPCB_XLibManufacturingDRCProvider pcb_xlibmanufacturingdrcproviderIntf /* this */, EDP.IXLibEntity argFabProfile, EDP.IXLibEntity argOptions)
        {
            var argFabProfile_Convert = argFabProfile as Object;
            var argOptions_Convert = argOptions as Object;
            return pcb_xlibmanufacturingdrcproviderIntf.Internal_RunDRC(argFabProfile_Convert, argOptions_Convert) as IPCB_XLibManufacturingViolationReport;
        }

        public static void HighlightViolation(this IPCB_XLibManufacturingDRCProvider pcb_xlibmanufacturingdrcproviderIntf /* this */, IPCB_XLibManufacturingViolation argViolation, bool argZoom)
        {
            // Passing Object makes the call bind to the provider's own HighlightViolation rather
            // than to this extension.
            var argViolation_Convert = argViolation as Object;
            pcb_xlibmanufacturingdrcproviderIntf.HighlightViolation(argViolation_Convert, argZoom);
        }

    }
}
