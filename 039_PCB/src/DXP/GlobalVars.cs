/*
 * Process-wide holder for host interfaces. Client, Server and the workspace preferences are
 * assigned from outside. GUIManager, DXPWorkSpace and EDesignData are fetched from Client on first
 * read and cached, so Client must be set before they are read. A null result is tried again on the
 * next read. CleanUp sets the client, server, GUI manager, workspace, preferences and analytics
 * monitor back to null.
 */
namespace DXP
{
    public static class GlobalVars
    {
        private static IGUIManager guiManager = null;
        private static IClient client = null;
        private static IServerModule server = null;
        private static IDXPWorkSpace dxpWorkSpace = null;
        private static IDXPWorkspacePreferences workspacePreferences = null;
        private static IEDesignDataInterface eDesignData = null;
        private static IAnalyticsMonitor analyticsMonitor = null;

        public static void CleanUp()
        {
            client = null;
            guiManager = null;
            server = null;
            dxpWorkSpace = null;
            workspacePreferences = null;
            analyticsMonitor = null;
        }

        public static IGUIManager GUIManager
        {
            get
            {
                // The cached manager stays in place until CleanUp, even if Client is later
                // replaced.
                if (guiManager == null)
                {
                    if (Client != null)
                    {
                        guiManager = IClientHelper.GetGUIManager(Client);
                    }
                }
                return guiManager;
            }
        }

        public static IClient Client
        {
            get
            {
                return client;
            }
            set
            {
                client = value;
            }
        }

        public static IServerModule Server
        {
            get
            {
                return server;
            }
            set
            {
                server = value;
            }
        }

        public static IDXPWorkSpace DXPWorkSpace
        {
            get
            {
                // The workspace is cached the same way as the GUI manager and needs Client to be
                // set first.
                if (dxpWorkSpace == null)
                {
                    if (Client != null)
                    {
                        dxpWorkSpace = IClientHelper.GetDXPWorkspace(Client);
                    }
                }
                return dxpWorkSpace;
            }
        }

        public static IDXPWorkspacePreferences DXPWorkspacePreferences
        {
            get
            {
                return workspacePreferences;
            }
            set
            {
                workspacePreferences = value;
            }
        }

        public static IEDesignDataInterface EDesignData
        {
            get
            {
                if (eDesignData == null)
                {
                    if (Client != null)
                    {
                        // The module is found by name and kept only if it implements
                        // IEDesignDataInterface; otherwise the field stays null and the next read
                        // looks again.
                        object eDesignDataInterface = IClientHelper.GetServerModuleByName(Client, "EDesignData");
                        if (eDesignDataInterface != null)
                        {
                            eDesignData = eDesignDataInterface as IEDesignDataInterface;
                        }
                    }
                }
                return eDesignData;
            }
        }

        public static IAnalyticsMonitor AnalyticsMonitor
        {
            get
            {
                return analyticsMonitor;
            }
        }
    }
}
