/*
 * Queries on an OpenBus document that return interface lists: all processors, or the peripherals
 * or memories connected to a given component. The component is passed as a plain object, and any
 * result that is not an interface list comes back as null.
 */
using DXP;
using Point = DXP.Point;

namespace SCH;

public static class IOpenBus_DocumentHelper
{
    public static DXP.IInterfaceList GetAllProcessors(this IOpenBus_Document openbus_documentIntf)
    {
        return openbus_documentIntf.Internal_GetAllProcessors() as DXP.IInterfaceList;
    }

    public static DXP.IInterfaceList GetAllConnectedPeripherals(this IOpenBus_Document openbus_documentIntf, IOpenBus_Component argComp)
    {
        object i = argComp;
        return openbus_documentIntf.Internal_GetAllConnectedPeripherals(i) as DXP.IInterfaceList;
    }

    public static DXP.IInterfaceList GetAllConnectedMemories(this IOpenBus_Document openbus_documentIntf, IOpenBus_Component argComp)
    {
        object i = argComp;
        return openbus_documentIntf.Internal_GetAllConnectedMemories(i) as DXP.IInterfaceList;
    }
}
