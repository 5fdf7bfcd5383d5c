/*
 * Typed layer for IOpenBus_Component. The kind and interface-type enums travel to and from the
 * interface as ints, object results such as the designator, port collection, internal pin
 * container and new ports are narrowed with as, and port arguments are widened to object.
 * CreatePort, Connect, Disconnect and DestroyPort together handle the component's ports.
 */
namespace SCH
{
    using System;

    public static class IOpenBus_ComponentHelper
    {
        public static void SetState_Kind(this IOpenBus_Component openbus_componentIntf, TOpenBusComponentKind argValue)
        {
            // The setter sends the enum's underlying int; GetState_Kind casts back without
            // validation, so an unnamed value round-trips as a bare number.
            int value = (int)(argValue);
            openbus_componentIntf.SetState_Kind(value);
        }// SetState_Kind()
        public static TOpenBusComponentKind GetState_Kind(this IOpenBus_Component openbus_componentIntf)
        {
            int result = openbus_componentIntf.Internal_GetState_Kind();
            return (TOpenBusComponentKind)(result);
        }// GetState_Kind()
        public static ISch_Designator GetState_Designator(this IOpenBus_Component openbus_componentIntf)
        {
            return openbus_componentIntf.Internal_GetState_Designator() as ISch_Designator;
        }// GetState_Designator()
        public static IOpenBus_PortCollection GetState_SchPorts(this IOpenBus_Component openbus_componentIntf)
        {
            return openbus_componentIntf.Internal_GetState_SchPorts() as IOpenBus_PortCollection;
        }// GetState_SchPorts()
        /// <summary>
        /// Both ports are widened and forwarded in the order given, so the pairing is kept.
        /// </summary>
        public static void Connect(this IOpenBus_Component openbus_componentIntf, IOpenBus_Port argPort1, IOpenBus_Port argPort2)
        {
            object port1 = (object)(argPort1);
            object port2 = (object)(argPort2);
            openbus_componentIntf.Connect(port1, port2);
        }// Connect()
        public static void Disconnect(this IOpenBus_Component openbus_componentIntf, IOpenBus_Port argPort)
        {
            object port = (object)(argPort);
            openbus_componentIntf.Disconnect(port);
        }// Disconnect()
        public static ISch_BasicContainer GetContainer_InternalPins(this IOpenBus_Component openbus_componentIntf, TOpenBusInternalPinType argPinType)
        {
            // The pin type enum goes over as an int; the container result is held as object and
            // then narrowed, null if it is not an ISch_BasicContainer.
            int pinType = (int)(argPinType);
            object result = openbus_componentIntf.Internal_GetContainer_InternalPins(pinType);
            return result as ISch_BasicContainer;
        }// GetContainer_InternalPins()
        public static IOpenBus_Port CreatePort(this IOpenBus_Component openbus_componentIntf, System.String argSide)
        {
            return openbus_componentIntf.Internal_CreatePort(argSide) as IOpenBus_Port;
        }// CreatePort()
        public static void SetState_InterfaceType(this IOpenBus_Component openbus_componentIntf, TOpenBusComponentInterfaceType argValue)
        {
            int value = (int)(argValue);
            openbus_componentIntf.SetState_InterfaceType(value);
        }// SetState_InterfaceType()
        public static TOpenBusComponentInterfaceType GetState_InterfaceType(this IOpenBus_Component openbus_componentIntf)
        {
            int result = openbus_componentIntf.Internal_GetState_InterfaceType();
            return (TOpenBusComponentInterfaceType)(result);
        }// GetState_InterfaceType()
        /// <summary>
        /// The port goes by ref through an object local, then the value the interface leaves there
        /// is narrowed back into argPort; if that value is null or not an IOpenBus_Port, the
        /// caller's variable becomes null.
        /// </summary>
        public static void DestroyPort(this IOpenBus_Component openbus_componentIntf, ref IOpenBus_Port argPort)
        {
            object port = (object)(argPort);
            openbus_componentIntf.DestroyPort(ref port);
            argPort = port as IOpenBus_Port;
        }// DestroyPort()
    }
}
