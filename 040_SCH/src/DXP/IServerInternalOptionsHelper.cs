/*
 * Casts Internal_GetOptionsManager's result to IServerInternalOptionsManager with as.
 */
using System.Runtime.Versioning;

namespace DXP
{
public static class IServerInternalOptionsHelper
{
    public static IServerInternalOptionsManager GetOptionsManager(this IServerInternalOptions serverinternaloptionsIntf)
    {
        return serverinternaloptionsIntf.Internal_GetOptionsManager() as IServerInternalOptionsManager;
    }
}
}
