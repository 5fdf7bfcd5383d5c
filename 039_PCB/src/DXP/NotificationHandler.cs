using System;
using System.ComponentModel;

namespace DXP
{
    /// <summary>
    /// Wraps a callback as a host notification handler, registered when created and unregistered on
    /// finalization.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDispatch)]
    public class NotificationHandler : SupportService, INotificationHandler
    {
        private NotificationHandlerCallback handler;
        //==============================================
        public NotificationHandler(NotificationHandlerCallback argCallback)
        {
            handler = argCallback;
            // With no client at construction, the handler is never registered and gets no
            // notifications.
            if (GlobalVars.Client != null)
            {
                GlobalVars.Client.RegisterNotificationHandler(this);
            }
        }
        //==============================================
        ~NotificationHandler()
        {
            if (GlobalVars.Client != null)
            {
                // Unregistering happens on the finalizer thread, at a time the garbage collector
                // chooses.
                GlobalVars.Client.UnregisterNotificationHandler(this);
            }
        }
        //==============================================
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never), System.Runtime.InteropServices.DispId(266)]
        public void HandleNotification(System.Object argNotification)
        {
            // A notification that is not an INotification reaches the callback as null.
            if (handler != null) handler(argNotification as INotification);
        }
        //==============================================
        protected override Boolean SupportsServiceImpl(String argServiceName)
        {
            return base.SupportsServiceImpl(argServiceName) || (argServiceName == "NotificationHandler");
        }
    }
}
