/*
 * Indexed access to a port collection's ports, plus a way to move a port to a given index within
 * its section; the port is passed as an object.
 */
using DXP;
using Point = DXP.Point;

namespace SCH;

public static class IOpenBus_PortCollectionHelper
{
    public static IOpenBus_Port GetPortsSch(this IOpenBus_PortCollection openbus_portcollectionIntf, int argIndex)
    {
        return openbus_portcollectionIntf.Internal_GetPortsSch(argIndex) as IOpenBus_Port;
    }

    public static void SetPortIndexInSection(this IOpenBus_PortCollection openbus_portcollectionIntf, IOpenBus_Port argPort, int argIndex)
    {
        object i = argPort;
        openbus_portcollectionIntf.SetPortIndexInSection(i, argIndex);
    }
}
