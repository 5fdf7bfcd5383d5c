/*
 * Queries on IOpenBus_Document returning DXP.IInterfaceList: all processors, and the peripherals
 * or memories connected to a given component. The component is widened to object and every result
 * is narrowed with as, so a null or mismatched result gives null.
 */
namespace SCH
{
    using DXP;

    public static class IOpenBus_DocumentHelper
    {
        public static IInterfaceList GetAllProcessors(this IOpenBus_Document openbus_documentIntf)
        {
            return openbus_documentIntf.Internal_GetAllProcessors() as IInterfaceList;
        }// GetAllProcessors()
        public static IInterfaceList GetAllConnectedPeripherals(this IOpenBus_Document openbus_documentIntf, IOpenBus_Component argComp)
        {
            object comp = (object)(argComp);
            object result = openbus_documentIntf.Internal_GetAllConnectedPeripherals(comp);
            return result as IInterfaceList;
        }// GetAllConnectedPeripherals()
        /// <summary>
        /// Identical in shape to GetAllConnectedPeripherals; only the interface member differs.
        /// </summary>
        public static IInterfaceList GetAllConnectedMemories(this IOpenBus_Document openbus_documentIntf, IOpenBus_Component argComp)
        {
            object comp = (object)(argComp);
            object result = openbus_documentIntf.Internal_GetAllConnectedMemories(comp);
            return result as IInterfaceList;
        }// GetAllConnectedMemories()
    }
}
