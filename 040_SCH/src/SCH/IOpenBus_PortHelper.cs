/*
 * Typed getters and setters for an OpenBus port's type, rotation, link and owner, plus a duplicate
 * call. Enum values are sent to the port as integers and come back through a cast; object results
 * are cast with as and are null when absent or of another type.
 */
using DXP;
using Point = DXP.Point;

namespace SCH;

public static class IOpenBus_PortHelper
{
    public static void SetState_PortType(this IOpenBus_Port openbus_portIntf, TOpenBusPortType argValue)
    {
        int i = (int)argValue;
        openbus_portIntf.SetState_PortType(i);
    }

    public static void SetState_Rotation(this IOpenBus_Port openbus_portIntf, TRotationBy90 argValue)
    {
        int i = (int)argValue;
        openbus_portIntf.SetState_Rotation(i);
    }

    /// <summary>
    /// The link is upcast to object for the port's setter.
    /// </summary>
    public static void SetState_SchLink(this IOpenBus_Port openbus_portIntf, IOpenBus_Link argValue)
    {
        object i = argValue;
        openbus_portIntf.SetState_SchLink(i);
    }

    public static ISch_GraphicalObject GetState_SchOwner(this IOpenBus_Port openbus_portIntf)
    {
        return openbus_portIntf.Internal_GetState_SchOwner() as ISch_GraphicalObject;
    }

    public static TOpenBusPortType GetState_PortType(this IOpenBus_Port openbus_portIntf)
    {
        return (TOpenBusPortType)openbus_portIntf.Internal_GetState_PortType();
    }

    public static IOpenBus_Link GetState_SchLink(this IOpenBus_Port openbus_portIntf)
    {
        return openbus_portIntf.Internal_GetState_SchLink() as IOpenBus_Link;
    }

    /// <summary>
    /// Null if the copy the port returns is not itself a port.
    /// </summary>
    public static IOpenBus_Port Duplicate(this IOpenBus_Port openbus_portIntf)
    {
        return openbus_portIntf.Internal_Duplicate() as IOpenBus_Port;
    }
}
