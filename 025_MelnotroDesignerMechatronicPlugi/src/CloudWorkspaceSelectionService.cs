/*
 * Chooses which workspace in a list a cloud connection uses and keeps that choice in
 * ServerConnectionParameters. SelectWorkspaceIndex keeps an in-range index and otherwise falls
 * back to the first default, non-secure workspace or to 0. ResolveRememberedWorkspace maps the
 * stored LastWorkspaceId, via FindWorkspaceIndexById, to WorkspaceIndex.
 * UpdateRememberedCloudTarget copies the index, the personal flag and the selected workspace's id
 * back from ServerConnectionData, and skips custom servers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mechatronic.Plugin.Server
{
    internal static class CloudWorkspaceSelectionService
    {
        public static IWorkspaceDefinition SelectWorkspace(
            List<IWorkspaceDefinition> workspaces,
            int workspaceIndex)
        {
            if (workspaces == null || workspaces.Count == 0)
            {
                return null;
            }

            // SelectWorkspaceIndex always yields an in-range index for a non-empty list, so null
            // comes back only for a null or empty list.
            return workspaces.ElementAtOrDefault(SelectWorkspaceIndex(workspaces, workspaceIndex));
        }

        public static int SelectWorkspaceIndex(
            List<IWorkspaceDefinition> workspaces,
            int workspaceIndex)
        {
            if (workspaces == null || workspaces.Count == 0)
            {
                return -1;
            }

            if (workspaceIndex < 0 || workspaces.Count <= workspaceIndex)
            {
                // With three workspaces and index 5, FindIndex returns the first entry whose
                // IsDefault is true and IsSecure is not true, say 2; if none matches it returns -1
                // and Math.Max makes it 0. Null flags count as false.
                workspaceIndex = Math.Max(
                    0,
                    workspaces.FindIndex(ws =>
                        (ws.IsDefault ?? false) && !(ws.IsSecure ?? false)));
            }

            return workspaceIndex;
        }

        public static int FindWorkspaceIndexById(
            List<IWorkspaceDefinition> workspaces,
            string workspaceId)
        {
            if (workspaces == null || string.IsNullOrWhiteSpace(workspaceId))
            {
                return -1;
            }

            // The SpaceSubscriptionGUID comparison ignores case, and the result is -1 when nothing
            // matches.
            return workspaces.FindIndex(ws =>
                string.Equals(
                    ws.SpaceSubscriptionGUID,
                    workspaceId,
                    StringComparison.OrdinalIgnoreCase));
        }

        public static void ResolveRememberedWorkspace(
            ServerConnectionParameters connectionParameters,
            List<IWorkspaceDefinition> workspaces)
        {
            // Personal connections keep their current WorkspaceIndex.
            if (connectionParameters == null || connectionParameters.IsPersonal)
            {
                return;
            }

            int rememberedIndex = FindWorkspaceIndexById(
                workspaces,
                connectionParameters.LastWorkspaceId);

            if (rememberedIndex == -1)
            {
                // A stored id that is no longer in the list also discards the stored index,
                // because -1 forces the default-workspace fallback. The old WorkspaceIndex is used
                // only when no id is stored.
                int fallbackIndex = string.IsNullOrWhiteSpace(connectionParameters.LastWorkspaceId)
                    ? connectionParameters.WorkspaceIndex
                    : -1;

                rememberedIndex = SelectWorkspaceIndex(workspaces, fallbackIndex);
            }

            connectionParameters.WorkspaceIndex = rememberedIndex;
        }

        public static void UpdateRememberedCloudTarget(
            ServerConnectionParameters connectionParameters,
            ServerConnectionData connectionData)
        {
            if (connectionParameters == null ||
                connectionData == null ||
                connectionParameters.CustomServer)
            {
                return;
            }

            connectionParameters.WorkspaceIndex = connectionData.WorkspaceIndex;
            connectionParameters.IsPersonal = connectionData.IsPersonal;

            if (!connectionData.IsPersonal)
            {
                // A null list or an out-of-range index gives null, which keeps the previous
                // LastWorkspaceId.
                var selectedWorkspace = connectionData.Workspaces?
                    .ElementAtOrDefault(connectionData.WorkspaceIndex);

                connectionParameters.LastWorkspaceId =
                    selectedWorkspace?.SpaceSubscriptionGUID
                    ?? connectionParameters.LastWorkspaceId;
            }
        }
    }
}
