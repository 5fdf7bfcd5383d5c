/*
 * Typed getters for the two ports a link joins, one in each direction; each is null when the link
 * reports no port.
 */
using DXP;
using Point = DXP.Point;

namespace SCH;

public static class IOpenBus_LinkHelper
{
    public static IOpenBus_Port GetState_PortOut(this IOpenBus_Link openbus_linkIntf)
    {
        return openbus_linkIntf.Internal_GetState_PortOut() as IOpenBus_Port;
    }

    public static IOpenBus_Port GetState_PortIn(this IOpenBus_Link openbus_linkIntf)
    {
        return openbus_linkIntf.Internal_GetState_PortIn() as IOpenBus_Port;
    }
}
