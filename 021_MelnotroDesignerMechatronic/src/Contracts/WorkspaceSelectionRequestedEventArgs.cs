/*
 * Lets the requesting thread block until a handler answers. The constructor copies the workspace
 * list. WaitForSelection waits on a manual-reset event until SelectWorkspace or Cancel sets it,
 * then returns the chosen id, or null after Cancel.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    public sealed class WorkspaceSelectionRequestedEventArgs : EventArgs
    {
        private readonly ManualResetEventSlim selectionCompleted = new ManualResetEventSlim(false);
        private string selectedWorkspaceId;

        public WorkspaceSelectionRequestedEventArgs(IEnumerable<IWorkspaceDefinition> workspaces)
        {
            Workspaces = new List<IWorkspaceDefinition>(workspaces ?? new IWorkspaceDefinition[0]);
        }

        public IReadOnlyList<IWorkspaceDefinition> Workspaces { get; }

        public void SelectWorkspace(string workspaceId)
        {
            selectedWorkspaceId = workspaceId;
            selectionCompleted.Set();
        }

        public void Cancel()
        {
            selectedWorkspaceId = null;
            selectionCompleted.Set();
        }

        public string WaitForSelection(CancellationToken cancellationToken)
        {
            // If the token is cancelled first, Wait throws OperationCanceledException. Because the
            // event is never reset, later waits return at once with the last stored id.
            selectionCompleted.Wait(cancellationToken);
            return selectedWorkspaceId;
        }
    }
}
