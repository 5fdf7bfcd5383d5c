using System;
using System.Runtime.InteropServices;
using DXP;

namespace EDP
{
    /// <summary>
    /// Host helpers that plug-ins call as EDP.Utils (no file declared the class): workspace-server
    /// access and connection state, and PCB coordinate units. Internal coordinates are 1/10000 mil.
    /// </summary>
    public static class Utils
    {
        private const double CoordsPerMil = 10000.0;
        private const double MMsPerMil = 0.0254;

        public static int MilsToCoord(double argMils)
        {
            return (int)Math.Round(argMils * CoordsPerMil);
        }

        public static double CoordToMils(int argCoord)
        {
            return argCoord / CoordsPerMil;
        }

        public static int MMsToCoord(double argMMs)
        {
            return (int)Math.Round(argMMs / MMsPerMil * CoordsPerMil);
        }

        public static double CoordToMMs(int argCoord)
        {
            return argCoord / CoordsPerMil * MMsPerMil;
        }

        /// <summary>
        /// The host library is loaded once and its handle kept for the life of the process; if it
        /// cannot be loaded the next call tries again.
        /// </summary>
        private static IntPtr edmsInterfaceLibraryHandle = IntPtr.Zero;

        private delegate int InterfaceEntry(out IntPtr ptr);

        /// <summary>
        /// Workspace-server manager of the host (EDMSInterface.dll, entry API_GetEDMS_DXPServerManager);
        /// null when the library or entry is not there or the entry reports failure.
        /// </summary>
        public static IEDMS_DXPServerManager GetDXPServerManager()
        {
            if (edmsInterfaceLibraryHandle == IntPtr.Zero)
                edmsInterfaceLibraryHandle = WindowsAPI.LoadLibrary("EDMSInterface.dll");
            if (edmsInterfaceLibraryHandle == IntPtr.Zero)
                return null;
            InterfaceEntry proc = (InterfaceEntry)WindowsAPI.GetFunctionAddress(edmsInterfaceLibraryHandle, "API_GetEDMS_DXPServerManager", typeof(InterfaceEntry));
            if (proc == null || proc(out IntPtr unknown) != 0 || unknown == IntPtr.Zero)
                return null;
            return Marshal.GetObjectForIUnknown(unknown) as IEDMS_DXPServerManager;
        }

        /// <summary>
        /// New, empty raw search options for a vault search (IEDMS_VaultHelper.RawSearchVault; 024's component search),
        /// made by the host library (EDMSInterface.dll, entry API_CreateEDMS_RawSearchOptions, the way
        /// API_GetEDMS_DXPServerManager hands out the server manager; the entry's name is read from this member's);
        /// null when the library or entry is not there or the entry reports failure.
        /// </summary>
        public static IEDM_RawSearchOptions CreateEDMS_RawSearchOptions()
        {
            if (edmsInterfaceLibraryHandle == IntPtr.Zero)
                edmsInterfaceLibraryHandle = WindowsAPI.LoadLibrary("EDMSInterface.dll");
            if (edmsInterfaceLibraryHandle == IntPtr.Zero)
                return null;
            InterfaceEntry proc = (InterfaceEntry)WindowsAPI.GetFunctionAddress(edmsInterfaceLibraryHandle, "API_CreateEDMS_RawSearchOptions", typeof(InterfaceEntry));
            if (proc == null || proc(out IntPtr unknown) != 0 || unknown == IntPtr.Zero)
                return null;
            return Marshal.GetObjectForIUnknown(unknown) as IEDM_RawSearchOptions;
        }

        public static bool IsConnectedToServer()
        {
            IEDMS_DXPServerManager manager = GetDXPServerManager();
            return manager != null && manager.IsConnected();
        }

        /// <summary>
        /// Connected, and the server is a cloud workspace host (Hosts.IsA365Host) rather than an
        /// on-premises vault server.
        /// </summary>
        public static bool IsConnectedToWorkspace()
        {
            IEDMS_DXPServerManager manager = GetDXPServerManager();
            if (manager == null || !manager.IsConnected())
                return false;
            manager.LoadConnectionOptions(out string address, out _, out _, out _, out _);
            if (string.IsNullOrEmpty(address))
                return false;
            string host = Uri.TryCreate(address, UriKind.Absolute, out Uri uri) ? uri.Host : address;
            return Hosts.IsA365Host(host);
        }

        /// <summary>
        /// Release manager of the host workspace; null without a workspace.
        /// </summary>
        public static IReleaseManager GetReleaseManager()
        {
            IWorkspace workspace = GlobalVars.DXPWorkSpace as IWorkspace;
            return workspace?.DM_GetReleaseManager();
        }
            /// <summary>
        /// The host's BOM manager factory: the server module that offers the "BomManagerFactory" service
        /// (007's design data reads the active BOM through it); null when no module offers it.
        /// </summary>
        public static IBomManagerFactory GetBomManagerFactory()
        {
            IClient client = GlobalVars.Client;
            if (client == null)
                return null;
            for (int i = 0; i < client.GetCount(); i++)
            {
                IServerModule module = client.GetServerModule(i);
                if (module is ISupportService service && service.SupportsService(ServiceNames.BomManagerFactoryServiceName) && module is IBomManagerFactory factory)
                    return factory;
            }
            return null;
        }

        /// <summary>
        /// The host's vault file cache: the server module that offers the "EDMS_VaultFileCache" service
        /// (029's vault templates fetch their files through it); null when no module offers it.
        /// </summary>
        public static IEDMS_VaultFileCache GetEDMS_VaultFileCache()
        {
            IClient client = GlobalVars.Client;
            if (client == null)
                return null;
            for (int i = 0; i < client.GetCount(); i++)
            {
                IServerModule module = client.GetServerModule(i);
                if (module is ISupportService service && service.SupportsService(DXP.ServiceNames.EDMSVaultFileCacheServiceName) && module is IEDMS_VaultFileCache cache)
                    return cache;
            }
            return null;
        }

        /// <summary>
        /// Signs in to the cloud workspace with the given id through the host's workspace manager
        /// (the "EDMSInterface" module's AFS manager; 007's panel connects a project's workspace).
        /// </summary>
        public static void LoginToWorkspace(string workspaceGuid)
        {
            (GlobalVars.Client?.GetServerModuleByName("EDMSInterface") as IEDMS_AFSManager)?.LoginWorkspace_Async(workspaceGuid);
        }

        /// <summary>
        /// The host's workspace manager (the "EDMSInterface" module's AFS manager); null when the module is not there.
        /// </summary>
        public static IEDMS_AFSManager GetAFSManager()
        {
            return GlobalVars.Client?.GetServerModuleByName("EDMSInterface") as IEDMS_AFSManager;
        }

        /// <summary>
        /// The host licence lets harness designs be viewed but not edited: the host's server security
        /// supports the "Melnotro_Designer_Harness_ViewOnly" technology set (named like the panel's
        /// other technology sets); false without a host.
        /// </summary>
        public static bool IsHarnessDesignViewOnly()
        {
            return (GlobalVars.Server as IServerSecurity)?.IsTechnologySetSupported("Melnotro_Designer_Harness_ViewOnly") == true;
        }

        /// <summary>
        /// The host licence lets system-level (multi-board) designs be viewed but not edited, told as
        /// for IsHarnessDesignViewOnly by the "Melnotro_Designer_SystemLevelDesign_ViewOnly" technology set.
        /// </summary>
        public static bool IsSystemLevelDesignViewOnly()
        {
            return (GlobalVars.Server as IServerSecurity)?.IsTechnologySetSupported("Melnotro_Designer_SystemLevelDesign_ViewOnly") == true;
        }
    }
}
