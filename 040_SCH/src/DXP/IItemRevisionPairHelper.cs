/*
 * Splits an item/revision pair into its typed parts. Each part is read through an untyped internal
 * getter and cast with as, so either may be null.
 */
namespace DXP;

public static class IItemRevisionPairHelper
{
    extension(IItemRevisionPair itemrevisionpairIntf)
    {
        public IULB_Item? Item()
        {
            return itemrevisionpairIntf.Internal_Item() as IULB_Item;
        }

        public IULB_ItemRevision? Revision()
        {
            return itemrevisionpairIntf.Internal_Revision() as IULB_ItemRevision;
        }
    }
}
