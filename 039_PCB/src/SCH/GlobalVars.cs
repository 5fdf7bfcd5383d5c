// Moved from SchServerInterface.cs, whose other classes repeat 040 and are left out of the build.
namespace SCH
{
    public static class GlobalVars
    {
        /// <summary>
        /// Drops the cached server so the next SchServer read looks it up again.
        /// </summary>
        public static void CleanUp()
        {
            schServer = null;
        }

        /// <summary>
        /// Resolved on first read from the host client's "SCH" module and cached; while the client
        /// or a matching module is missing it returns null and retries on the next read.
        /// </summary>
        public static ISch_ServerInterface SchServer
        {
            get
            {
                if (schServer == null)
                {
                    if(DXP.GlobalVars.Client != null)
                    {
                        object ifcObj = DXP.IClientHelper.GetServerModuleByName(DXP.GlobalVars.Client, "SCH");

                        if (ifcObj != null)
                        {
                            schServer = ifcObj as ISch_ServerInterface;
                        }
                    }
                }

                return schServer;
            }
        }
        private static ISch_ServerInterface schServer = null;
    }
}
