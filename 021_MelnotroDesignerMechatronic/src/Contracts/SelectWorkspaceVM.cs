/*
 * Wraps each workspace definition in a WorkspaceSelectionItem, keeping input order, in a fixed
 * list; a null sequence gives an empty list.
 */
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    public sealed class SelectWorkspaceVM
    {
        public SelectWorkspaceVM(IEnumerable<IWorkspaceDefinition> workspaces)
        {
            Workspaces = (workspaces ?? Enumerable.Empty<IWorkspaceDefinition>())
                .Select(workspace => new WorkspaceSelectionItem(workspace))
                .ToList();
        }

        public IReadOnlyList<WorkspaceSelectionItem> Workspaces { get; }
    }
}
