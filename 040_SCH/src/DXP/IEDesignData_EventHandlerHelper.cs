/*
 * Passes a typed IEDM_Object to an event handler by widening it to object before calling
 * HandleEvent.
 */
namespace DXP
{
    public static class IEDesignData_EventHandlerHelper
    {
        public static void HandleEvent(this IEDesignData_EventHandler edesigndata_eventhandlerIntf, IEDM_Object argObject)
        {
            object i = argObject;
            edesigndata_eventhandlerIntf.HandleEvent(i);
        }
    }
}
