/*
 * Reaches a menu item's children by index and reads its invoke handler. Each untyped result is
 * cast with as, so a mismatch gives null.
 */
namespace DXP;

public static class IMenuItemWrapperHelper
{
    extension(IMenuItemWrapper menuitemwrapperIntf)
    {
        public IMenuItemWrapper? Item(int argIndex)
        {
            return menuitemwrapperIntf.Internal_Item(argIndex) as IMenuItemWrapper;
        }

        public IMenuItemInvoke? GetOnInvoke()
        {
            return menuitemwrapperIntf.Internal_GetOnInvoke() as IMenuItemInvoke;
        }
    }
}
