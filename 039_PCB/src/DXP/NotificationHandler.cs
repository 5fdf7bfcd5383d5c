/*
 * Bridges host notifications to a managed callback. Construction registers the object with the
 * global client when one exists, the host then calls HandleNotification for each notification, and
 * Dispose unregisters it.
 */
using System;
using System.ComponentModel;

namespace DXP
{
    /// <summary>
    /// Wraps a callback as a host notification handler, registered when created and unregistered by
    /// Dispose (the host holds a reference, so the finalizer cannot run before that).
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDispatch)]
    public class NotificationHandler : SupportService, INotificationHandler, IDisposable
    {
        private NotificationHandlerCallback handler;
        /// <summary>
        /// True only if the constructor found a client and registered; Dispose checks it so a
        /// handler that was never registered is not unregistered.
        /// </summary>
        private bool registered;
        //==============================================
        public NotificationHandler(NotificationHandlerCallback argCallback)
        {
            handler = argCallback;
            if (GlobalVars.Client != null)
            {
                GlobalVars.Client.RegisterNotificationHandler(this);
                registered = true;
            }
        }
        //==============================================
        public void Dispose()
        {
            if (registered && (GlobalVars.Client != null))
                GlobalVars.Client.UnregisterNotificationHandler(this);
            // Cleared so a second Dispose does nothing, and SuppressFinalize stops the finalizer
            // from unregistering a second time.
            registered = false;
            GC.SuppressFinalize(this);
        }
        //==============================================
        ~NotificationHandler()
        {
            if (GlobalVars.Client != null)
            {
                GlobalVars.Client.UnregisterNotificationHandler(this);
            }
        }
        //==============================================
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never), System.Runtime.InteropServices.DispId(266)]
        public void HandleNotification(System.Object argNotification)
        {
            // Notifications that are not INotification reach the callback as null; with a null
            // callback this call does nothing.
            if (handler != null) handler(argNotification as INotification);
        }
        //==============================================
        protected override Boolean SupportsServiceImpl(String argServiceName)
        {
            // Adds "NotificationHandler" to the accepted service names.
            return base.SupportsServiceImpl(argServiceName) || (argServiceName == "NotificationHandler");
        }
    }
}
