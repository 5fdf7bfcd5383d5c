/*
 * Creates an options page by name and narrows the raw result to IOptionsPage, giving null on a
 * mismatch.
 */
namespace DXP;

public static class IServerOptionsHelper
{
    public static IOptionsPage CreateOptionsPageByName(this IServerOptions serveroptionsIntf, string argOptionsPageName)
    {
        return serveroptionsIntf.Internal_CreateOptionsPageByName(argOptionsPageName) as IOptionsPage;
    }
} // IServerOptionsHelper
