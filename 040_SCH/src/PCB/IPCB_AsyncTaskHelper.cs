/*
 * Typed get and set of the completion and progress callbacks on an async task, such as the one
 * returned by GetManufacturingInfoAsync. Getters narrow the stored Internal_ value with as, so a
 * callback of another type reads back as null. Setters upcast to Object so that the call binds to
 * the task's own setter and not back to this extension.
 */
using System;
using EDP;
using DXP;

namespace PCB
{
    public static class IPCB_AsyncTaskHelper
    {
        public static IPCB_AsyncCompleteCallback GetOnComplete(this IPCB_AsyncTask pcb_asynctaskIntf /* this */)
        {
            return pcb_asynctaskIntf.Internal_GetOnComplete() as IPCB_AsyncCompleteCallback;
        }

        public static void SetOnComplete(this IPCB_AsyncTask pcb_asynctaskIntf /* this */, IPCB_AsyncCompleteCallback argCallback)
        {
            var argCallback_Convert = argCallback as Object;
            pcb_asynctaskIntf.SetOnComplete(argCallback_Convert);
        }

        public static IPCB_AsyncProgressCallback GetOnProgress(this IPCB_AsyncTask pcb_asynctaskIntf /* this */)
        {
            return pcb_asynctaskIntf.Internal_GetOnProgress() as IPCB_AsyncProgressCallback;
        }

        public static void SetOnProgress(this IPCB_AsyncTask pcb_asynctaskIntf /* this */, IPCB_AsyncProgressCallback argCallback)
        {
            var argCallback_Convert = argCallback as Object;
            pcb_asynctaskIntf.SetOnProgress(argCallback_Convert);
        }

    }
}
