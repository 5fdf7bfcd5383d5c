/*
 * Extension getters for a link's two port ends. Each calls the link's Internal_ accessor, which
 * returns a plain object, and narrows it with as, so the result is null when the object is null or
 * not an IOpenBus_Port.
 */
using EDP;
using DXP;



namespace SCH
{
    /// <summary class="shared">
    /// Helper interface on top of IOpenBus_Link.
    /// </summary>
    public static class IOpenBus_LinkHelper
    {
        public static IOpenBus_Port GetState_PortOut(this IOpenBus_Link openbus_linkIntf)
        {
            object Data = openbus_linkIntf.Internal_GetState_PortOut();
            return Data as IOpenBus_Port;
        }
        public static IOpenBus_Port GetState_PortIn(this IOpenBus_Link openbus_linkIntf)
        {
            object Data = openbus_linkIntf.Internal_GetState_PortIn();
            return Data as IOpenBus_Port;
        }
    }
}
