/*
 * Typed access to an OpenBus component's kind, interface type, designator, ports and internal pin
 * containers. Setters send enum values as integers, and getters cast the reported integers back;
 * object results are cast with as and are null on a mismatch. Ports created with CreatePort can be
 * linked with Connect, unlinked with Disconnect, and released through DestroyPort, which writes
 * the updated reference back to the caller.
 */
using DXP;
using Point = DXP.Point;

namespace SCH;

public static class IOpenBus_ComponentHelper
{
    public static void SetState_Kind(this IOpenBus_Component openbus_componentIntf, TOpenBusComponentKind argValue)
    {
        int i = (int)argValue;
        openbus_componentIntf.SetState_Kind(i);
    }

    public static TOpenBusComponentKind GetState_Kind(this IOpenBus_Component openbus_componentIntf)
    {
        return (TOpenBusComponentKind)openbus_componentIntf.Internal_GetState_Kind();
    }

    public static ISch_Designator GetState_Designator(this IOpenBus_Component openbus_componentIntf)
    {
        return openbus_componentIntf.Internal_GetState_Designator() as ISch_Designator;
    }

    public static IOpenBus_PortCollection GetState_SchPorts(this IOpenBus_Component openbus_componentIntf)
    {
        return openbus_componentIntf.Internal_GetState_SchPorts() as IOpenBus_PortCollection;
    }

    public static void Connect(this IOpenBus_Component openbus_componentIntf, IOpenBus_Port argPort1, IOpenBus_Port argPort2)
    {
        object i = argPort1;
        object j = argPort2;
        openbus_componentIntf.Connect(i, j);
    }

    public static void Disconnect(this IOpenBus_Component openbus_componentIntf, IOpenBus_Port argPort)
    {
        object i = argPort;
        openbus_componentIntf.Disconnect(i);
    }

    public static ISch_BasicContainer GetContainer_InternalPins(this IOpenBus_Component openbus_componentIntf, TOpenBusInternalPinType argPinType)
    {
        // The pin type picks which internal pin container is returned, and it is sent as its
        // integer value.
        int i = (int)argPinType;
        return openbus_componentIntf.Internal_GetContainer_InternalPins(i) as ISch_BasicContainer;
    }

    public static IOpenBus_Port CreatePort(this IOpenBus_Component openbus_componentIntf, string argSide)
    {
        return openbus_componentIntf.Internal_CreatePort(argSide) as IOpenBus_Port;
    }

    public static void SetState_InterfaceType(this IOpenBus_Component openbus_componentIntf, TOpenBusComponentInterfaceType argValue)
    {
        int i = (int)argValue;
        openbus_componentIntf.SetState_InterfaceType(i);
    }

    public static TOpenBusComponentInterfaceType GetState_InterfaceType(this IOpenBus_Component openbus_componentIntf)
    {
        return (TOpenBusComponentInterfaceType)openbus_componentIntf.Internal_GetState_InterfaceType();
    }

    public static void DestroyPort(this IOpenBus_Component openbus_componentIntf, ref IOpenBus_Port argPort)
    {
        object i = argPort;
        // The component may change the reference it is given, so the local is passed by reference
        // and read back afterwards.
        openbus_componentIntf.DestroyPort(ref i);
        // The returned reference is cast again: if the component clears it or leaves something
        // that is not a port, the caller's variable becomes null.
        argPort = i as IOpenBus_Port;
    }
}
