/*
 * Picks which workspace in a list a connection should use, and keeps the remembered choice on
 * ServerConnectionParameters in step with it. ResolveRememberedWorkspace maps the stored workspace
 * id back to an index and falls back to the index rules of SelectWorkspaceIndex.
 * UpdateRememberedCloudTarget copies the chosen index, the personal flag and the workspace id back
 * after a connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mechatronic.Plugin.Server
{
	internal static class CloudWorkspaceSelectionService
	{
		public static IWorkspaceDefinition SelectWorkspace(List<IWorkspaceDefinition> workspaces, int workspaceIndex)
		{
			if (workspaces == null || workspaces.Count == 0)
				return null;

			var resolvedWorkspaceIndex = SelectWorkspaceIndex(workspaces, workspaceIndex);
			return workspaces.ElementAtOrDefault(resolvedWorkspaceIndex);
		}

		public static int SelectWorkspaceIndex(List<IWorkspaceDefinition> workspaces, int workspaceIndex)
		{
			if (workspaces == null || workspaces.Count == 0)
				return -1;

			// An out-of-range index falls back to the first workspace whose IsDefault is true and
			// whose IsSecure is not true, or to 0 if there is none. For example, index 5 on three
			// workspaces with no such default gives 0.
			if (workspaceIndex < 0 || workspaces.Count <= workspaceIndex)
			{
				workspaceIndex = Math.Max(
					0,
					workspaces.FindIndex(ws => ws.IsDefault == true && ws.IsSecure != true));
			}

			return workspaceIndex;
		}

		public static int FindWorkspaceIndexById(List<IWorkspaceDefinition> workspaces, string workspaceId)
		{
			if (workspaces == null || string.IsNullOrWhiteSpace(workspaceId))
				return -1;

			return workspaces.FindIndex(ws =>
				string.Equals(ws.SpaceSubscriptionGUID, workspaceId, StringComparison.OrdinalIgnoreCase));
		}

		public static void ResolveRememberedWorkspace(ServerConnectionParameters connectionParameters, List<IWorkspaceDefinition> workspaces)
		{
			if (connectionParameters == null || connectionParameters.IsPersonal)
				return;

			var remembered = FindWorkspaceIndexById(workspaces, connectionParameters.LastWorkspaceId);
			if (remembered == -1)
			{
				// If a stored id no longer matches any workspace, the stored index is discarded
				// too and selection goes to the default. The old index is tried only when no id
				// was stored.
				var fallbackIndex = string.IsNullOrWhiteSpace(connectionParameters.LastWorkspaceId)
					? connectionParameters.WorkspaceIndex
					: -1;

				remembered = SelectWorkspaceIndex(workspaces, fallbackIndex);
			}

			connectionParameters.WorkspaceIndex = remembered;
		}

		public static void UpdateRememberedCloudTarget(ServerConnectionParameters connectionParameters, ServerConnectionData connectionData)
		{
			if (connectionParameters == null || connectionData == null || connectionParameters.CustomServer)
				return;

			connectionParameters.WorkspaceIndex = connectionData.WorkspaceIndex;
			connectionParameters.IsPersonal = connectionData.IsPersonal;

			if (!connectionData.IsPersonal)
			{
				var connectionDataWorkspace = connectionData.Workspaces?.ElementAtOrDefault(connectionData.WorkspaceIndex);
				// The previous id is kept when the chosen index has no workspace.
				connectionParameters.LastWorkspaceId = connectionDataWorkspace?.SpaceSubscriptionGUID ?? connectionParameters.LastWorkspaceId;
			}
		}
	}
}
