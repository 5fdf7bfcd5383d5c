/*
 * Immutable description of a workspace connection: name, id, connection type and hosting URL,
 * fixed by the constructor and exposed through getters only.
 */
using Melnotro.Galvaria.Contracts.Enums;
using Melnotro.Galvaria.Contracts.Model.Workspaces;

namespace Melnotro.Galvaria.Plugin.Models.Workspaces
{
    public class WorkspaceConnectionInfo : IWorkspaceConnectionInfo
    {
        public WorkspaceConnectionInfo(string name, string id, WorkspaceConnectionType type, string hostingUrl)
        {
            Name = name;
            Id = id;
            Type = type;
            HostingUrl = hostingUrl;
        }

        public string Name { get; }

        public string Id { get; }

        public WorkspaceConnectionType Type { get; }

        public string HostingUrl { get; }
    }
}
