/*
 * Contract for pushing one document kind, returning the notification messages that push produced.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using System.Collections.Generic;

namespace Melnotro.CollaborationPanel.Business.PushActions
{
    internal interface IPushAction
    {
        string DocumentKind { get; } 

        IEnumerable<NotificationMessage> Push(PushData pushData);
    }
}
