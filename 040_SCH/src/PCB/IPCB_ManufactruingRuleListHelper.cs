/*
 * Adds rules to a manufacturing rule list, either as an existing IPCB_Rule passed as Object or as
 * a rule built from a kind, a layer set and an integer value. The list comes from CreateRuleList
 * and is then handed to RunDRC.
 */
using System;
using EDP;
using DXP;

namespace PCB
{
    public static class IPCB_ManufactruingRuleListHelper
    {
        public static void AddPCBRule(this IPCB_ManufactruingRuleList pcb_manufactruingrulelistIntf /* this */, IPCB_Rule argPCBRule)
        {
            var argPCBRule_Convert = argPCBRule as Object;
            pcb_manufactruingrulelistIntf.AddPCBRule(argPCBRule_Convert);
        }

        public static void AddManufacturingRule(this IPCB_ManufactruingRuleList pcb_manufactruingrulelistIntf /* this */, TPCB_ManufacturingRuleKind argKind, IPCB_LayerSet argLayerSet, int argValue)
        {
            // The kind enum is sent as its underlying integer, and argValue is passed through with
            // no unit conversion.
            var argKind_Convert = (int)argKind;
            var argLayerSet_Convert = argLayerSet as Object;
            pcb_manufactruingrulelistIntf.AddManufacturingRule(argKind_Convert, argLayerSet_Convert, argValue);
        }

    }
}
