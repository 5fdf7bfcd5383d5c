/*
 * Exposes a workspace's name, its location name, and its SpaceSubscriptionGUID as the id; each
 * returns null when the wrapped workspace is null.
 */
namespace Melnotro.Designer.Mechatronic.Contracts
{
    public sealed class WorkspaceSelectionItem
    {
        public WorkspaceSelectionItem(IWorkspaceDefinition workspace)
        {
            Workspace = workspace;
        }

        public IWorkspaceDefinition Workspace { get; }

        public string Name => Workspace?.Name;

        public string LocationName => Workspace?.LocationName;

        public string WorkspaceId => Workspace?.SpaceSubscriptionGUID;
    }
}
