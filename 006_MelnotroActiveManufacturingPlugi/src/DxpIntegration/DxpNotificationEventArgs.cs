// Written for this part (no file held it): the data of AmfDxpModule.NotificationEvent, as ProjectProvider reads it.
namespace Melnotro.ActiveManufacturing.Plugin.DxpIntegration
{
    using System;
    using DXP;

    /// <summary>
    /// A notification the host sent to the module.
    /// </summary>
    public class DxpNotificationEventArgs : EventArgs
    {
        public DxpNotificationEventArgs(INotification notification)
        {
            Notification = notification;
        }

        public INotification Notification { get; }
    }
}
