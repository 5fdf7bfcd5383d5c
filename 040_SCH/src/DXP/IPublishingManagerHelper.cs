/*
 * Gets a publishing destination by index, narrowing the untyped result to IPublishingDestination,
 * or null.
 */
namespace DXP;

public static class IPublishingManagerHelper
{
    extension(IPublishingManager publishingmanagerIntf)
    {
        public IPublishingDestination? GetDestination(int argIndex)
        {
            return publishingmanagerIntf.Internal_GetDestination(argIndex) as IPublishingDestination;
        }
    }
}
