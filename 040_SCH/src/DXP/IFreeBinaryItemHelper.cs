/*
 * Reads a binary item's type by casting its int to TFreeBinaryItemType, with no range check.
 */
namespace DXP {
    public static class IFreeBinaryItemHelper {
        public static TFreeBinaryItemType GetItemType(this IFreeBinaryItem freebinaryitemIntf) {
        	return (TFreeBinaryItemType)freebinaryitemIntf.Internal_GetItemType();
        }
    }
}
