/*
 * Event arguments wrapping one INotification. Only code in this assembly can replace it after
 * construction.
 */
using DXP;
using System;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public class DxpNotificationEventArgs : EventArgs
    {
        public DxpNotificationEventArgs(INotification notification)
        {
            this.Notification = notification;
        }

        public INotification Notification { get; internal set; }
    }
}
