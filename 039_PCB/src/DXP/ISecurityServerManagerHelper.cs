using System;

namespace DXP
{
    // TSecurityServerManagerHelper is a static class with all the methods with special marshalling 
    // in the ISecurityServerManager interface
    public static class ISecurityServerManagerHelper
    {
        public static DXP.IServerLicense AddLicenseFile(this ISecurityServerManager securityservermanagerIntf, bool argReplaceExisting)
        {
            // argReplaceExisting is forwarded unchanged, and the result converts to null if it is
            // not an IServerLicense.
            object Result = (Object)securityservermanagerIntf.Internal_AddLicenseFile(argReplaceExisting);
            return Result as DXP.IServerLicense;
        }

    }

}
