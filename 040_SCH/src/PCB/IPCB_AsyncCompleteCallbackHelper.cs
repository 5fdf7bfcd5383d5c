/*
 * Lets a completion callback be invoked with a typed IPCB_ManufacturingInfo. The info is upcast to
 * Object so that the call binds to the callback's own AsyncComplete member.
 */
using System;
using EDP;
using DXP;

namespace PCB
{
    public static class IPCB_AsyncCompleteCallbackHelper
    {
        public static void AsyncComplete(this IPCB_AsyncCompleteCallback pcb_asynccompletecallbackIntf /* this */, IPCB_ManufacturingInfo argManufacturingInfo)
        {
            var argManufacturingInfo_Convert = argManufacturingInfo as Object;
            pcb_asynccompletecallbackIntf.AsyncComplete(argManufacturingInfo_Convert);
        }

    }
}
