/*
 * Gets menu items by index and the image list handle. UIntPtrHelper converts the handle from the
 * returned object to an unsigned native integer.
 */
namespace DXP;

public static class IMenuWrapperHelper
{
    extension(IMenuWrapper menuwrapperIntf)
    {
        public IMenuItemWrapper? Item(int argIndex)
        {
            return menuwrapperIntf.Internal_Item(argIndex) as IMenuItemWrapper;
        }

        public nuint ImageListHandle()
        {
            return UIntPtrHelper.FromObject(menuwrapperIntf.Internal_ImageListHandle());
        }
    }
}
