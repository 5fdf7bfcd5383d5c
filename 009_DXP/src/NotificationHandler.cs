/*
 * Adapts delegate callbacks to the host's timer and notification interfaces. Each constructor
 * registers the new object with the host only when GlobalVars.Client is set. It records that
 * registration, as a nonzero timer ID or as the registered flag, so Dispose removes it once.
 * HandleTimerEvent and HandleNotification pass whatever the host sends on to the stored delegate.
 */
namespace DXP
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class TimerHandler : SupportService, ITimerHandler, IDisposable
    {
        private HandleTimerEventCallback handler;
        /// <summary>
        /// Identifier returned by the timer manager; 0 means not registered, either because no
        /// client existed at construction or because Dispose has already run.
        /// </summary>
        private uint timerID;

        public TimerHandler(HandleTimerEventCallback argCallback, uint argInterval, bool argEnabled)
        {
            this.handler = null;
            this.timerID = 0;
            this.handler = argCallback;
            if (GlobalVars.Client != null)
            {
                // The returned identifier is the only handle this object keeps for removing the
                // timer later.
                this.timerID = IClientHelper.GetTimerManager(GlobalVars.Client).AddHandler(this, argInterval, argEnabled);
            }
            else
            {
                this.timerID = 0;
            }
        }

        /// <summary>
        /// The host holds a reference while the timer is registered, so this cannot run before
        /// Dispose removes the timer; Dispose is how the timer is removed.
        /// </summary>
        ~TimerHandler()
        {
            if (GlobalVars.Client != null)
            {
                IClientHelper.GetTimerManager(GlobalVars.Client).RemoveHandler(this.timerID);
            }
        }

        public void Dispose()
        {
            if ((this.timerID != 0) && (GlobalVars.Client != null))
            {
                IClientHelper.GetTimerManager(GlobalVars.Client).RemoveHandler(this.timerID);
            }
            // Cleared so a second Dispose skips removal; suppressing finalization keeps the
            // finalizer from removing the handler again.
            this.timerID = 0;
            GC.SuppressFinalize(this);
        }

        [EditorBrowsable(EditorBrowsableState.Never), DispId(0x10b)]
        public void HandleTimerEvent(uint argID)
        {
            // With a null callback, timer events are ignored.
            if (this.handler != null)
            {
                this.handler(argID);
            }
        }

        protected override bool SupportsServiceImpl(string argServiceName)
        {
            return (base.SupportsServiceImpl(argServiceName) || (argServiceName == "TimerHandler"));
        }
    }

    /// <summary>
    /// Registers itself for host notifications while a client exists; Dispose unregisters it (the
    /// host holds a reference, so the finalizer cannot run before that).
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class NotificationHandler : SupportService, INotificationHandler, IDisposable
    {
        private NotificationHandlerCallback handler;
        /// <summary>
        /// True only when the constructor found a client and registered; Dispose unregisters only
        /// in that case.
        /// </summary>
        private bool registered;

        public NotificationHandler(NotificationHandlerCallback argCallback)
        {
            this.handler = null;
            this.handler = argCallback;
            if (GlobalVars.Client != null)
            {
                GlobalVars.Client.RegisterNotificationHandler(this);
                this.registered = true;
            }
        }

        public void Dispose()
        {
            if (this.registered && (GlobalVars.Client != null))
            {
                GlobalVars.Client.UnregisterNotificationHandler(this);
            }
            // Cleared so a repeated Dispose does nothing.
            this.registered = false;
            GC.SuppressFinalize(this);
        }

        ~NotificationHandler()
        {
            if (GlobalVars.Client != null)
            {
                GlobalVars.Client.UnregisterNotificationHandler(this);
            }
        }

        [DispId(0x10a), EditorBrowsable(EditorBrowsableState.Never)]
        public void HandleNotification(object argNotification)
        {
            if (this.handler != null)
            {
                // The as cast turns any argument that is not an INotification into null, so the
                // callback must accept null.
                this.handler(argNotification as INotification);
            }
        }

        protected override bool SupportsServiceImpl(string argServiceName)
        {
            return (base.SupportsServiceImpl(argServiceName) || (argServiceName == "NotificationHandler"));
        }
    }
}
