/*
 * Looks up the PCB server module from the DXP client the first time it is needed, keeps it in a
 * static field, and lets CleanUp clear that field.
 */
namespace PCB
{
    public static class GlobalVars
    {
        public static void CleanUp()
        {
            pcbServer = null;
        }

        public static IPCB_ServerInterface PCBServer
        {
            get
            {
                // A lookup that fails leaves the field null, so the next access tries again.
                if (pcbServer == null)
                {
                    if (DXP.GlobalVars.Client != null)
                    {
                        System.Object pcbInterface = DXP.IClientHelper.GetServerModuleByName(DXP.GlobalVars.Client, "PCB");

                        if (pcbInterface != null)
                        {
                            pcbServer = pcbInterface as IPCB_ServerInterface;
                        }
                    }
                }

                return pcbServer;
            }
        }

        private static IPCB_ServerInterface pcbServer = null;
    }
}
