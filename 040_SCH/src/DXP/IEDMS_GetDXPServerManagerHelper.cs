/*
 * Fetches the server manager interface through an untyped internal getter and narrows it to
 * IEDMS_DXPServerManager, or null on a mismatch.
 */
namespace DXP;

public static class IEDMS_GetDXPServerManagerHelper
{
    extension(IEDMS_GetDXPServerManager edms_getdxpservermanagerIntf)
    {
        public IEDMS_DXPServerManager? GetDXPServerManagerInterface()
        {
            return edms_getdxpservermanagerIntf.Internal_GetDXPServerManagerInterface() as IEDMS_DXPServerManager;
        }
    }
}
