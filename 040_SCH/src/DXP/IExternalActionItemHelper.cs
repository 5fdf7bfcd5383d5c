/*
 * Gets a nested action item by index from an action item, cast back to IExternalActionItem or
 * null.
 */
namespace DXP;

public static class IExternalActionItemHelper
{
    extension(IExternalActionItem externalactionitemIntf)
    {
        public IExternalActionItem? GetActionItem(int argIndex)
        {
            return externalactionitemIntf.Internal_GetActionItem(argIndex) as IExternalActionItem;
        }
    }
}
