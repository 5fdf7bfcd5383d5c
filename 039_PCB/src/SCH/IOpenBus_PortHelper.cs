/*
 * Typed wrappers over an OpenBus port. Setters turn enum or link arguments into the int or object
 * the port member takes, and getters narrow the Internal_ results back to enums or interfaces. No
 * state is kept here; every call goes straight to the port.
 */
using EDP;
using DXP;



namespace SCH
{
    /// <summary class="shared">
    /// Helper interface on top of IOpenBus_Port.
    /// </summary>
    public static class IOpenBus_PortHelper
    {
        public static void SetState_PortType(this IOpenBus_Port openbus_portIntf, TOpenBusPortType argValue)
        {
            // Converting to int first makes the call bind to the port's int-taking member, because
            // an enum argument has no implicit conversion to int.
            int arg1 = (int)argValue;
            
            openbus_portIntf.SetState_PortType(arg1);
        }
        public static void SetState_Rotation(this IOpenBus_Port openbus_portIntf, TRotationBy90 argValue)
        {
            int arg1 = (int)argValue;
            
            openbus_portIntf.SetState_Rotation(arg1);
        }
        public static void SetState_SchLink(this IOpenBus_Port openbus_portIntf, IOpenBus_Link argValue)
        {
            // Widening to object lets the call reach the object-typed port member; a null link is
            // passed on as null.
            object arg1 = argValue;

            openbus_portIntf.SetState_SchLink(arg1);
        }
        public static ISch_GraphicalObject GetState_SchOwner(this IOpenBus_Port openbus_portIntf)
        {
            object Data = openbus_portIntf.Internal_GetState_SchOwner();
            return Data as ISch_GraphicalObject;
        }
        public static TOpenBusPortType GetState_PortType(this IOpenBus_Port openbus_portIntf)
        {
            int Data = openbus_portIntf.Internal_GetState_PortType();
            return (TOpenBusPortType)Data;
        }
        public static IOpenBus_Link GetState_SchLink(this IOpenBus_Port openbus_portIntf)
        {
            object Data = openbus_portIntf.Internal_GetState_SchLink();
            return Data as IOpenBus_Link;
        }
        public static IOpenBus_Port Duplicate(this IOpenBus_Port openbus_portIntf)
        {
            // A result that is null or not an IOpenBus_Port comes back as null.
            object Data = openbus_portIntf.Internal_Duplicate();
            return Data as IOpenBus_Port;
        }
    }
}
