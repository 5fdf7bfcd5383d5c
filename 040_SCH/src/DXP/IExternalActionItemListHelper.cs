/*
 * Indexes into the external action item list and casts the untyped entry to IExternalActionItem; a
 * failed cast gives null.
 */
namespace DXP;

public static class IExternalActionItemListHelper
{
    extension(IExternalActionItemList externalactionitemlistIntf)
    {
        public IExternalActionItem? GetActionItem(int argIndex)
        {
            return externalactionitemlistIntf.Internal_GetActionItem(argIndex) as IExternalActionItem;
        }
    }
}
