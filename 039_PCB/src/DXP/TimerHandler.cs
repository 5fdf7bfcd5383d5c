/*
 * Bridges a host timer to a managed callback. The constructor asks the client's timer manager to
 * add this handler and keeps the returned ID, the host calls HandleTimerEvent with an ID, and
 * Dispose removes the handler.
 */
using System;
using System.ComponentModel;

namespace DXP
{
    /// <summary>
    /// Wraps a callback as a host timer, which is registered on creation and removed by Dispose (the
    /// host holds a reference, so the finalizer cannot run before that).
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDispatch)]
    public class TimerHandler : SupportService, ITimerHandler, IDisposable
    {
        /// <summary>
        /// ID issued by the timer manager, or 0 when no client existed at construction; 0 also
        /// marks a handler that Dispose has already removed.
        /// </summary>
        private UInt32 timerID;
        private HandleTimerEventCallback handler = null;
        //========================================
        public TimerHandler(HandleTimerEventCallback argCallback, UInt32 argInterval, Boolean argEnabled)
        {
            handler = argCallback;
            if (GlobalVars.Client != null)
            {
                timerID = IClientHelper.GetTimerManager(GlobalVars.Client).AddHandler(this, argInterval, argEnabled);
            }
            else
            {
                timerID = 0;
            }
        }
        //========================================
        ~TimerHandler()
        {
            if (GlobalVars.Client != null)
            {
                IClientHelper.GetTimerManager(GlobalVars.Client).RemoveHandler(timerID);
            }
        }
        //========================================
        public void Dispose()
        {
            if ((timerID != 0) && (GlobalVars.Client != null))
                IClientHelper.GetTimerManager(GlobalVars.Client).RemoveHandler(timerID);
            // Reset so a second Dispose skips removal, and SuppressFinalize keeps the finalizer
            // from removing the handler again.
            timerID = 0;
            GC.SuppressFinalize(this);
        }
        //========================================
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never), System.Runtime.InteropServices.DispId(267)]
        public void HandleTimerEvent(UInt32 argID)
        {
            // The ID is passed on, so one callback shared by several timers can tell them apart; a
            // null callback makes the event a no-op.
            if (handler != null) handler(argID);
        }
        //========================================
        protected override Boolean SupportsServiceImpl(String argServiceName)
        {
            // Adds "TimerHandler" to the accepted service names.
            return base.SupportsServiceImpl(argServiceName) || (argServiceName == "TimerHandler");
        }
    }
}
