/*
 * Index-based access to an IOpenBus_PortCollection: GetPortsSch narrows the port at argIndex with
 * as, and SetPortIndexInSection widens the port to object and forwards the index unchanged, with
 * no range check here.
 */
namespace SCH
{
    using System;

    public static class IOpenBus_PortCollectionHelper
    {
        public static IOpenBus_Port GetPortsSch(this IOpenBus_PortCollection openbus_portcollectionIntf, System.Int32 argIndex)
        {
            return openbus_portcollectionIntf.Internal_GetPortsSch(argIndex) as IOpenBus_Port;
        }// GetPortsSch()
        public static void SetPortIndexInSection(this IOpenBus_PortCollection openbus_portcollectionIntf, IOpenBus_Port argPort, System.Int32 argIndex)
        {
            object port = (object)(argPort);
            openbus_portcollectionIntf.SetPortIndexInSection(port, argIndex);
        }// SetPortIndexInSection()
    }
}
