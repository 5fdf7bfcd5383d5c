/*
 * Registers a typed idle handler with the registrator, which takes the handler as an object.
 */
namespace DXP;

public static class IIdleHandlerRegistratorHelper
{
    extension(IIdleHandlerRegistrator idlehandlerregistratorIntf)
    {
        public void RegisterHandler(IIdleHandler argHandler)
        {
            object i = argHandler;
            idlehandlerregistratorIntf.RegisterHandler(i);
        }
    }
}
