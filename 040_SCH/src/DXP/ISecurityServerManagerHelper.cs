/*
 * Typed AddLicenseFile that forwards the replace flag and narrows the result to IServerLicense, or
 * null.
 */
namespace DXP;

public static class ISecurityServerManagerHelper
{
    public static IServerLicense AddLicenseFile(this ISecurityServerManager securityservermanagerIntf, bool argReplaceExisting)
    {
        return securityservermanagerIntf.Internal_AddLicenseFile(argReplaceExisting) as IServerLicense;
    }
} // ISecurityServerManagerHelper
