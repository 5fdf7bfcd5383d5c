using System;
using Melnotro.Designer.Mechatronic.Controls.Enums;

namespace Melnotro.Designer.Mechatronic.UI2.Controls
{
    /// <summary>How the post panel was closed: Result is its own button (Control, post) or its close button.</summary>
    public class PanelClosedEvent : EventArgs
    {
        public PanelClosedEvent(PanelClosedResult result)
        {
            Result = result;
        }

        public PanelClosedResult Result { get; }

        /// <summary>The results under MainPanel's names: Approve is the panel's own button, Cancel its close button.</summary>
        public static class CloseEventArgs
        {
            public const PanelClosedResult Approve = PanelClosedResult.Control;
            public const PanelClosedResult Cancel = PanelClosedResult.Close;
        }
    }

    /// <summary>How the notification panel was closed: its own button (Control, view the changes) or its close button.</summary>
    public class NotificationPanelClosedEvent : EventArgs
    {
        public NotificationPanelClosedEvent(NotificationPanelClosedResult result)
        {
            Result = result;
        }

        public NotificationPanelClosedResult Result { get; }

        /// <summary>The results under MainPanel's names: Approve is the panel's own button, Cancel its close button.</summary>
        public static class CloseEventArgs
        {
            public const NotificationPanelClosedResult Approve = NotificationPanelClosedResult.Control;
            public const NotificationPanelClosedResult Cancel = NotificationPanelClosedResult.Close;
        }
    }
}
