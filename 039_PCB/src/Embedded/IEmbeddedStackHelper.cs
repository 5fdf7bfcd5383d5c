/*
 * Narrows the result of Internal_GetEmbeddedStackSyncInterface to IEmbeddedStackSync, returning
 * null when the stack gives an object of another type.
 */
namespace Embedded
{
    public static class IEmbeddedStackHelper
    {
        public static IEmbeddedStackSync GetEmbeddedStackSyncInterface(this IEmbeddedStack embeddedstackIntf)
        {
            var __wrappedRetVal = embeddedstackIntf.Internal_GetEmbeddedStackSyncInterface();
            return __wrappedRetVal as IEmbeddedStackSync;
        }
    }
}
