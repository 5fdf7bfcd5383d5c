/*
 * Manufacturing DRC flow: CreateRuleList yields a list to fill, RunDRC checks the board against
 * that list and returns a violation report, and HighlightViolation shows one violation from the
 * report, optionally zooming. Arguments go down as Object, and results come back narrowed with as.
 */
using System;
using EDP;
using DXP;

namespace PCB
{
    public static class IPCB_ManufacturingDRCProviderHelper
    {
        public static IPCB_ManufactruingRuleList CreateRuleList(this IPCB_ManufacturingDRCProvider pcb_manufacturingdrcproviderIntf /* this */)
        {
            return pcb_manufacturingdrcproviderIntf.Internal_CreateRuleList() as IPCB_ManufactruingRuleList;
        }

        public static IPCB_ManufacturingViolationReport RunDRC(this IPCB_ManufacturingDRCProvider pcb_manufacturingdrcproviderIntf /* this */, IPCB_ManufactruingRuleList argRuleList)
        {
            var argRuleList_Convert = argRuleList as Object;
            // If the provider returns anything other than an IPCB_ManufacturingViolationReport,
            // the caller receives null.
            return pcb_manufacturingdrcproviderIntf.Internal_RunDRC(argRuleList_Convert) as IPCB_ManufacturingViolationReport;
        }

        public static void HighlightViolation(this IPCB_ManufacturingDRCProvider pcb_manufacturingdrcproviderIntf /* this */, IPCB_ManufacturingViolation argViolation, bool argZoom)
        {
            var argViolation_Convert = argViolation as Object;
            pcb_manufacturingdrcproviderIntf.HighlightViolation(argViolation_Convert, argZoom);
        }

    }
}
