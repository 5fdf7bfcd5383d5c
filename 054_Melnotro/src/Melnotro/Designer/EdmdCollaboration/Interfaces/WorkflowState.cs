/*
 * Tracks the change-exchange workflow; Description attributes hold display text for each state
 * except None, which is zero and so the default value.
 */
using System.ComponentModel;

namespace Melnotro.Designer.EdmdCollaboration.Interfaces
{
    internal enum WorkflowState
    {
        None = 0,

        [Description("Sent proposed changes. Waiting for response.")]
        SentProposedChanges,

        [Description("Received proposed changes.")]
        ReceivedProposedChanges,

        [Description("Ready to send or receive changes.")]
        ReadyToSendOrReceiveChanges
    }
}
